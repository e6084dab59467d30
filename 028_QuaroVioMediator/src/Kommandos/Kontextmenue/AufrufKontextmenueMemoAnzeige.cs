/*
 * Shows a patient's earlier memo texts for the field and can copy a chosen text into the input
 * element. It follows the base class order: read the current input, build the history list, assign
 * the view model, then open the window. The result pairs the history list with the flag returned
 * by rufeFensterAuf. Any exception is reported to the user and logged, and whatever list exists at
 * that point is still returned.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster.Kontextmenue;
using QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using QuaroVio.Mediator.Kommandos.Basisklassen;
using System;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen.Meldungen;

namespace QuaroVio.Mediator.Kommandos.Kontextmenue {
	using Kontextmenue = QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue;
	
	public class AufrufKontextmenueMemoAnzeige : AufrufKontextMenueTabelleBasis
	{
	
		public AufrufKontextmenueMemoAnzeige(Kontextmenue kontextmenue, UIElement uiElement, Stamm stamm) : base(kontextmenue, uiElement, stamm)
		{}
	
		public Tuple<VerlaufTabelleListe, bool> aufrufMemoAnzeige(BasisUntersuchungsdatenPatientListe listeDatenGeladen)
		{
			// Holds druckauftrag from the window; while it is true, nothing is written back or
			// copied into the input element.
			bool abbruch = false;

			try
			{
				setzeBisherigeEingabe();
	
				erstelleVerlaufTabelleListe(listeDatenGeladen);
		
				if (_listeVerlauf != null) 
				{
					VmKontextMenueMemoWerte vmKontextmenue = new VmKontextMenueMemoWerte(_stamm, _listeVerlauf);
					// Must be assigned before rufeFensterAuf, which binds and reads this view
					// model.
					_vmKontextmenuTabellarisch = vmKontextmenue;
					abbruch = rufeFensterAuf(new FnstrKontextMenueMemoWerte());
					if (!abbruch) 
					{
						setzeWertIntern(vmKontextmenue.dialogErgebnis, vmKontextmenue.textFuerUebernahme);
						if (vmKontextmenue.dialogErgebnis.HasValue)
						{
							// The text is copied only on confirmation, only when it is non-empty,
							// and only into an element whose type is exactly TextBoxBasis; the
							// element is focused before its text is replaced.
							if (vmKontextmenue.dialogErgebnis.Value && !string.IsNullOrEmpty(vmKontextmenue.textFuerUebernahme) && _eingabeElement.GetType().Equals(typeof(TextBoxBasis))) 
							{
								_eingabeElement.Focus();
								((TextBoxBasis) _eingabeElement).Text = vmKontextmenue.textFuerUebernahme;
							}
						}
					}
				}
			}
			catch (Exception ex)
            {
				// The error is shown to the user and also logged; the method then returns normally
				// instead of rethrowing.
				MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerKontextmenueAufruf"));
				Fehlermeldungen.meldungNormal(ex);
			}
		
			// The list is null when the field has no database name attribute; the flag stays false
			// unless the window ran and reported druckauftrag.
			return new Tuple<VerlaufTabelleListe, bool>(_listeVerlauf, abbruch);
        }
	}
}
