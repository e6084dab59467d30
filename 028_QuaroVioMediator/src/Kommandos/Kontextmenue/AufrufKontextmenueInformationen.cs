/*
 * Shows an information window for the field behind the context menu. The window receives the
 * database field name, the table, the label, and the dictionary entry taken from the property's
 * annotation attribute. The attribute is read fresh on each call before the view model is built.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Client.DialogFenster.Fenster.Kontextmenue;
using QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using QuaroVio.Mediator.Kommandos.Basisklassen;
using System;
using System.Reflection;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos.Kontextmenue
{
	using Kontextmenue = QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue;

	public class AufrufKontextmenueInformationen : AufrufKontextMenueBasis
	{
		
		/// <summary>
		/// Filled by setzeAnmerkungenAttribut on each call to aufrufInformationenFeld; null when
		/// the property has no such attribute.
		/// </summary>
		private AnmerkungenWoerterbucheintragAttribute _anmerkungenAttribut;
	
		public AufrufKontextmenueInformationen(Kontextmenue kontextmenue, UIElement uiElement) : base(kontextmenue, uiElement)
        {}
	
		public AufrufKontextmenueInformationen(Kontextmenue kontextmenue, UIElement uiElement, string einheit, DateTime? datum, Stamm stamm) : base(kontextmenue, uiElement, einheit, datum, stamm)
		{}
	
		public void aufrufInformationenFeld()
		{
			setzeAnmerkungenAttribut();

			// The window receives an empty string rather than null when the field has no database
			// name attribute.
			string datenbankName = string.Empty;
			if (_datenbankNameAttribut != null) 
			{
				datenbankName = _datenbankNameAttribut.Name;
			}
		
			// The attribute is passed to holeEintragWoerterbuch exactly as read, null included.
			VmKontextmenueInformationen vmKontextmenu = new VmKontextmenueInformationen(datenbankName, _tabelle, _beschriftungMerkmal, AnmerkungenWoerterbucheintragAttribute.holeEintragWoerterbuch(_anmerkungenAttribut));
			FnstrKontextMenueInformationen fnstr = new FnstrKontextMenueInformationen();
		
			fnstr.DataContext = vmKontextmenu;
			fnstr.ShowDialog();		
		}
	
		private void setzeAnmerkungenAttribut()
		{
			// Inherited attributes are ignored by this lookup.
			_anmerkungenAttribut = _eigenschaft.GetCustomAttribute<AnmerkungenWoerterbucheintragAttribute>(false);
		}
	}
}
