/*
 * Shows the patient's history table for the field behind the context menu, passing the unit to the
 * base class. It returns the loaded list together with the flag from rufeFensterAuf, and writes no
 * value back into the input element. Errors are shown to the user and logged rather than rethrown.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.DialogFenster.Fenster.Kontextmenue;
using QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using QuaroVio.Mediator.Kommandos.Basisklassen;
using System;
using System.Windows;
using QuaroVio.Allgemein.Funktionen.Meldungen;

namespace QuaroVio.Mediator.Kommandos.Kontextmenue {
	using Kontextmenue = QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue;
	
	public class AufrufKontextmenueVerlaufTabelle : AufrufKontextMenueTabelleBasis
	{

		public AufrufKontextmenueVerlaufTabelle(Kontextmenue kontextmenue, UIElement uiElement, string einheit, Stamm stamm) : base(kontextmenue, uiElement, einheit, stamm)
		{}
	
		public Tuple<VerlaufTabelleListe, bool> aufrufVerlaufTabelle(BasisUntersuchungsdatenPatientListe listeDatenGeladen) 
		{
			bool abbruch = false;
		
			try
			{
				setzeBisherigeEingabe();
	
				erstelleVerlaufTabelleListe(listeDatenGeladen);
	
				// No window opens when no list was built, for example when the field has no
				// database name attribute.
				if (_listeVerlauf != null) 
				{
					_vmKontextmenuTabellarisch = new VmKontextMenueVerlaufTabelle(_stamm, _listeVerlauf);
					abbruch = rufeFensterAuf(new FnstrKontextMenueVerlaufTabelle());
				}
			}
			catch (Exception ex)
            {
				// After an error, the returned tuple still carries the list and the flag as they
				// stood when the exception occurred.
				MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerKontextmenueAufruf"));
				Fehlermeldungen.meldungNormal(ex);
			}
			return new Tuple<VerlaufTabelleListe, bool>(_listeVerlauf, abbruch);
        }
	}
}
