/*
 * Abstract base for context menu commands that show a patient's history as a table. Derived
 * classes follow a fixed order: call erstelleVerlaufTabelleListe to fill _listeVerlauf, assign
 * _vmKontextmenuTabellarisch, then call rufeFensterAuf with their window. These two protected
 * fields carry the state between those steps. The history itself is loaded through
 * VerlaufTabelle.ladeDaten, using the field, table, unit and selection-list settings held by the
 * base class.
 */
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using System.Windows;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Mediator.Kommandos.Basisklassen {
    using Kontextmenue = QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue;

    public abstract class AufrufKontextMenueTabelleBasis : AufrufKontextMenueBasis
    {
		protected VerlaufTabelleListe _listeVerlauf;
		
		protected VmKontextmenueTabellarischBasis _vmKontextmenuTabellarisch;

		/// <summary>
		/// Passes null as the date argument to the base constructor.
		/// </summary>
		public AufrufKontextMenueTabelleBasis(Kontextmenue kontextmenue, UIElement uiElement, string einheit, Stamm stamm) : base(kontextmenue, uiElement, einheit, null, stamm)
		{}			

		public AufrufKontextMenueTabelleBasis(Kontextmenue kontextmenue, UIElement uiElement, Stamm stamm) : base(kontextmenue, uiElement, stamm)
		{}			
	
		protected void erstelleVerlaufTabelleListe(BasisUntersuchungsdatenPatientListe listeDatenGeladen)
		{
			// Reset first, so a list from an earlier call is not left behind when the field has no
			// database name attribute; callers then see null and show no window.
			_listeVerlauf = null;
			string ladefunktion = "ladeverlauftabellarisch";	
		
			string feldnameAlt = _datenbankNameAttribut != null ? _datenbankNameAttribut.Name : null;
			if (_datenbankNameAttribut != null) 
			{			
				// The list keeps the field label from _beschriftungMerkmal, set only when loading
				// returned a list.
				_listeVerlauf = VerlaufTabelle.ladeDaten(_stamm, feldnameAlt, _tabelle, false, _kontextMenue.einheitFest, _kontextMenue.einheit, _kontextMenue.nullValid, _optionAuswahlListe, _anzeigePfad, listeDatenGeladen, _eigenschaft, ladefunktion);
				if (_listeVerlauf != null) 
				{
					_listeVerlauf.BeschriftungMerkmal = _beschriftungMerkmal;
				}			
			}
		}
	
		/// <summary>
		/// _vmKontextmenuTabellarisch must be assigned before this call, because its druckauftrag
		/// is read after the window closes; derived classes use that value as their cancel flag.
		/// </summary>
		protected bool rufeFensterAuf(DialogFensterBasis fnstrKontextmenue)
		{
			fnstrKontextmenue.DataContext = _vmKontextmenuTabellarisch;
			fnstrKontextmenue.ShowDialog();
			return _vmKontextmenuTabellarisch.druckauftrag;
		}
	}
}
