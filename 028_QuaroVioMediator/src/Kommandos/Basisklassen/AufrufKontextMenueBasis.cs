using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Eigenschaften;
using QuaroVio.Client.Allgemein.Styles.Vorlagen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using QuaroVio.Daten.Funktionen;
using System.Runtime.Serialization;
using QuaroVio.Daten.Allgemein.BasisKlassen;




namespace QuaroVio.Mediator.Kommandos.Basisklassen
{
    using Kontextmenue = QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue;
    using CheckBox = System.Windows.Controls.CheckBox;

    /// <summary>
    /// Base for context menu calls on an input control: the constructor resolves type, property,
    /// label, database name attribute and table through the menu's label object, and
    /// setzeBisherigeEingabe reads the control's current value as a string.
    /// </summary>
    public abstract class AufrufKontextMenueBasis
    {
        private delegate String bisherigenWertSetzenHandler();

		private Nullable<DateTime> _untersuchungsdatum;
        protected Kontextmenue _kontextMenue;
        protected UIElement _eingabeElement;

        protected PropertyInfo _eigenschaft;

		protected string _beschriftungMerkmal;

		protected AuswahlOption _optionAuswahlListe;
		protected DataMemberAttribute _datenbankNameAttribut;
		
        private Type _typ;
        public Type typ
        {
            set { _typ = value; }
            get { return _typ; }
        }
		
		public AufrufKontextMenueBasis(Kontextmenue kontextmenue, UIElement uiElement) : this(kontextmenue, uiElement, String.Empty, null, null)
		{			
		}

        public AufrufKontextMenueBasis(Kontextmenue kontextmenue, UIElement uiElement, Stamm stamm) : this(kontextmenue, uiElement, String.Empty, null, stamm)
        {
        }

		private String _einheitErnaehrung = String.Empty;

        protected string _tabelle;
		protected Stamm _stamm;
        protected string _eingegebenerWert = "";
        protected string _anzeigePfad = "";

		public AufrufKontextMenueBasis(Kontextmenue kontextmenue, UIElement uiElement, String einheit, Nullable<DateTime> datum, Stamm stamm)
		{
			_kontextMenue = kontextmenue;
            _eingabeElement = uiElement;
			_einheitErnaehrung = einheit;
			_untersuchungsdatum = datum;
			_stamm = stamm;

            initialisiere();
		}

        #region Eingabewerte sichern
        
        /// <summary>
        /// setzt den bisherigen Wert
        /// </summary>
        /// <returns></returns>
        private String setzeBisherigenWertDefault()
        {
            return String.Empty;
        }
        
        /// <summary>
        /// setzt den bisherigen Wert bei einer TextBoxBasis
        /// </summary>
        /// <returns></returns>
        private String setzeBisherigenWertTextBoxBasis()
        {
			return ((TextBox)(TextBoxBasis)_eingabeElement).Text;
        }
        
        /// <summary>
        /// setzt den bisherigen Wert bei einem DatePicker
        /// </summary>
        /// <returns></returns>
        private String setzeBisherigenWertDatePicker()
        {
            String ergebnis = String.Empty;
            if (((DatePicker)_eingabeElement).SelectedDate != null)
            {
                // The date goes through a short date string and back, so the result always has the
                // short date format of the current culture.
                _eingegebenerWert = ((DatePicker)_eingabeElement).SelectedDate.Value.ToShortDateString();
                DateTime ergebnisDateTime = DateTime.MinValue;
                DateTime.TryParse(_eingegebenerWert, out ergebnisDateTime);
                ergebnis = ergebnisDateTime.ToShortDateString();
            }
            return ergebnis;
        }

        /// <summary>
        /// setzt den bisherigen Wert bei einer CheckBox
        /// </summary>
        /// <returns></returns>
        private String setzeBisherigenWertCheckBox()
        {
            return ((CheckBox)_eingabeElement).IsChecked.ToString();
        }

        /// <summary>
        /// setzt den bisherigen Wert bei einem DatePickerTextBox
        /// </summary>
        /// <returns></returns>
        private String setzeBisherigenWertDatePickerTextBox()
        {
            String wert = ((DatePickerTextBox)_eingabeElement).Text;

            DateTime ergebnisDateTime = DateTime.MinValue;
            // If the text cannot be parsed, TryParse leaves DateTime.MinValue, so an empty or
            // invalid entry yields the short date form of MinValue, not an empty string.
            DateTime.TryParse(wert, out ergebnisDateTime);
            return ergebnisDateTime.ToShortDateString();
        }

        /// <summary>
        /// setzt den bisherigen Wert bei einer ComboBox
        /// </summary>
        /// <returns></returns>
        private String setzeBisherigenWertComboBox()
        {
            ComboBox aktuelleBox = (ComboBox)_eingabeElement;
            // Option items also store the selection and display path in fields so derived classes
            // can reuse them after this call.
            if (aktuelleBox.SelectedItem is AuswahlOption)
            {
				_optionAuswahlListe = (AuswahlOption)aktuelleBox.SelectedItem;
				_anzeigePfad = aktuelleBox.DisplayMemberPath;
				return AuswahlOption.holeAnzeigeAenderungshistorie(_optionAuswahlListe, _anzeigePfad);
            }
            else if (aktuelleBox.SelectedItem is BetreuenderArzt)
            {
                return ((BetreuenderArzt)aktuelleBox.SelectedItem).idBetreuenderArzt.ToString();
            }
            // Returns an empty string when nothing is selected, because SelectedItem is then null.
            return aktuelleBox.SelectedItem != null ? aktuelleBox.SelectedItem.ToString() : String.Empty;
        }

        /// <summary>
        /// setzt den bisherigen Wert bei einem CntRadioGruppe
        /// </summary>
        /// <returns></returns>
        private String setzeBisherigenWertCntRadioGruppe()
        {
            CntRadioGruppe cntRadioGruppe = (CntRadioGruppe)_eingabeElement;
			_optionAuswahlListe = (AuswahlOption)cntRadioGruppe.gruppenWert;
			_anzeigePfad = cntRadioGruppe.bezeichnung;
			// With no display path set on the group, the long label is used.
			if (String.IsNullOrEmpty(_anzeigePfad))
			{
				_anzeigePfad = "bezeichnungLang";
			}
			// The label is read before the fallback below, so an empty group value still produces
			// the history text for null, not for the first source entry.
			String neuerWert = AuswahlOption.holeAnzeigeAenderungshistorie(_optionAuswahlListe, _anzeigePfad);
			if (_optionAuswahlListe == null)
            {
				 // Requires a non-empty source list; with no entries this index throws.
				 _optionAuswahlListe = (AuswahlOption)cntRadioGruppe.quelle[0];
            }
			return neuerWert;
        }

        /// <summary>
        /// setzt den bisherigen Wert bei einem DatumsAuswahl
        /// </summary>
        /// <returns></returns>
        private String setzeBisherigenWertDatumsAuswahl()
        {
            String ergebnis = "";
            if (((DatumAuswahl)_eingabeElement).GewaehltesFuzzyDatum != null)
            {
                ergebnis = ((DatumAuswahl)_eingabeElement).GewaehltesFuzzyDatum.textAusgabe;
            }
            return ergebnis;
        }

        
        /// <summary>
        /// setzt die bisherigen Eingabe, getrennt nach Art des Eingabeelements (abhängig vom Typ)
        /// </summary>
        protected void setzeBisherigeEingabe()
        {
			// Falls back to an empty string when no type below matches, so an unknown control
			// never throws here.
			AufrufKontextMenueBasis.bisherigenWertSetzenHandler bisherigenWertSetzenFunktion = setzeBisherigenWertDefault;

			// Equals on the exact runtime type, not "is": a subclass of any listed control (for
			// example a TextBox) matches none of these tests and gets the default empty string.
			if (_eingabeElement.GetType().Equals(typeof(TextBoxBasis)))
			{
				bisherigenWertSetzenFunktion = setzeBisherigenWertTextBoxBasis;
			}
			
			if (_eingabeElement.GetType().Equals(typeof(DatePicker)))
			{
				bisherigenWertSetzenFunktion = setzeBisherigenWertDatePicker;
			}
			
			if (_eingabeElement.GetType().Equals(typeof(CheckBox)))
			{
				bisherigenWertSetzenFunktion = setzeBisherigenWertCheckBox;
			}
			
			if (_eingabeElement.GetType().Equals(typeof(DatePickerTextBox)))
			{
				bisherigenWertSetzenFunktion = setzeBisherigenWertDatePickerTextBox;
			}
			
			if (_eingabeElement.GetType().Equals(typeof(ComboBox)))
			{
				bisherigenWertSetzenFunktion = setzeBisherigenWertComboBox;
			}
			
			if (_eingabeElement.GetType().Equals(typeof(CntRadioGruppe)))
			{
				bisherigenWertSetzenFunktion = setzeBisherigenWertCntRadioGruppe;
			}
			
			if (_eingabeElement.GetType().Equals(typeof(DatumAuswahl)))
			{
				bisherigenWertSetzenFunktion = setzeBisherigenWertDatumsAuswahl;
			}
			
            // The date picker reader also writes _eingegebenerWert itself, but this assignment
            // overwrites it with the returned value.
            _eingegebenerWert = bisherigenWertSetzenFunktion();
        }
        #endregion

        #region Eingabewerte setzen
		/// <summary>
		/// setzt den Wert des zurück gekommenen Wertes, abhängig von welcher Art des Eingabelemntes
		/// </summary>
		/// <param name="ergebnisDialog"></param>
		/// <param name="wert"></param>
        protected void setzeWertIntern(Boolean? ergebnisDialog, string wert)
        {
	        // Only an exact TextBoxBasis receives the returned value, and only when the dialog
	        // result is true; null or false leaves the control unchanged.
	        if ((ergebnisDialog.GetValueOrDefault()) && (_eingabeElement.GetType().Equals(typeof(TextBoxBasis))))
			{
				((UIElement)(TextBoxBasis)_eingabeElement).Focus();
				((TextBox)(TextBoxBasis)_eingabeElement).Text = wert;	
			}
        }
        #endregion
		
		#region Laden der Daten fuer KontextMenueBeschriftung
		/// <summary>
		/// Order matters: the label object must exist before the setters read from it, and the
		/// database name attribute needs _eigenschaft set first.
		/// </summary>
		private void initialisiere()
		{
			_kontextMenue.kontextmenueBeschriftung = new KontextmenueBeschriftung(_kontextMenue, _stamm, _einheitErnaehrung, _untersuchungsdatum);
			
			setzeTyp();
			setzeEigenschaft();
			setzeBeschriftung();
            setzeDatenbankNameAttribut();
            setzeTabelle();
		}
        /// <summary>
        /// setzt die Tabelle aus dem Kontextmenue, wird fall einer vorhanden ist anders benannt
        /// </summary>
		private void setzeTabelle()
		{
			// Looks up a public static field by name via reflection; GetValue(null) works only
			// because the field is static.
			FieldInfo infoTabelle = typ.GetField("_bezeichnungTabelle");
			if (infoTabelle != null)
			{
				_tabelle = (string)infoTabelle.GetValue(null);
			}
			
			DependencyObject objEingebe = _eingabeElement as DependencyObject;
			if (objEingebe != null)
			{
				// Die angehängte Eigenschaft für spezielle Eingabenfeldnamen
				// die nicht über das Kontextmenue beschrieben werden
				string tabelleAnhaengung = (string)objEingebe.GetValue(KontextMenue.tabelleKontextmenueEigenschaft);
				// A non-empty attached table name on the control overrides the table from the
				// type's static field.
				if (!string.IsNullOrEmpty(tabelleAnhaengung))
				{
					_tabelle = tabelleAnhaengung;
				}
			}
		}
		
		/// <summary>
		/// setzt den Typ aus den Daten des Kontextmenueobjektes
		/// </summary>
		private void setzeTyp()
		{
			_typ = _kontextMenue.kontextmenueBeschriftung.typ;
		}
		
		/// <summary>
		/// setzt die Eigenschaft aus den Daten des Kontextmenueobjektes
		/// </summary>
		private void setzeEigenschaft()
		{
			_eigenschaft = _kontextMenue.kontextmenueBeschriftung.eigenschaft;
		}
		
		/// <summary>
		/// setzt die Beschriftung aus den Daten des Kontextmenueobjektes
		/// </summary>
		private void setzeBeschriftung()
		{
			_beschriftungMerkmal = _kontextMenue.kontextmenueBeschriftung.beschriftungMerkmal;
		}

        /// <summary>
        /// setzt das DatabankNameAttribut aus den Daten des Kontextmenueobjektes
        /// </summary>
        private void setzeDatenbankNameAttribut()
        {
            // Throws if the label object supplies no property; the result is null when the
            // property carries no DataMember attribute.
            _datenbankNameAttribut = _eigenschaft.GetCustomAttribute<DataMemberAttribute>(false);
        }
		#endregion
    }
}
