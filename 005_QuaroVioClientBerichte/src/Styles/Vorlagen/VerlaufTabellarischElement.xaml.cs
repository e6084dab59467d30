/*
 * One entry of a tabular history, made of a date, a value and an optional unit, shown through
 * bindings to the control's own notifying properties. Both data constructors fill these through
 * setzeEigenschaften, set the grid margin and then call initialisiere, which loads the XAML, makes
 * the control its own DataContext and runs a layout pass. Whether a unit is present decides how
 * the width is split between the value and unit columns and which text style the value gets.
 */
using System;
using System.Windows;
using System.Windows.Controls;



namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Daten.Datenstrukturen.Patientendaten;

    public partial class VerlaufTabellarischElement : BasisKlassen.UserControlBasisBemerkung
    {
        public VerlaufTabelle VerlaufTabelle { get => _verlaufTabelle; set { _verlaufTabelle = value; HinweisEigenschaftGeaendert(nameof(VerlaufTabelle)); } }

        public DateTime? Datum { get => _datum; set { _datum = value; HinweisEigenschaftGeaendert(nameof(Datum)); } }

        public string Einheit { get => _einheit; set { _einheit = value; HinweisEigenschaftGeaendert(nameof(Einheit)); } }

        public string BreiteSpalteWert { get => _breiteSpalteWert; set { _breiteSpalteWert = value; HinweisEigenschaftGeaendert(nameof(BreiteSpalteWert)); } }

        public string BreiteSpalteEinheit { get => _breiteSpalteEinheit; set { _breiteSpalteEinheit = value; HinweisEigenschaftGeaendert(nameof(BreiteSpalteEinheit)); } }

        public Style StilWert { get => _stilWert;  set { _stilWert = value; HinweisEigenschaftGeaendert(nameof(StilWert)); } }

        public Thickness MarginGrid { get => _marginGrid; set { _marginGrid = value; HinweisEigenschaftGeaendert(nameof(MarginGrid)); } }

        public override string wert { get => _wert; set { _wert = value; HinweisEigenschaftGeaendert(nameof(wert)); } }

        public override bool IstFliesstext { get => _istFliesstext; set { _istFliesstext = value; HinweisEigenschaftGeaendert(nameof(IstFliesstext)); } }
        
        VerlaufTabelle _verlaufTabelle;
        bool _istFliesstext;
        DateTime? _datum;
        string _wert = string.Empty;
        string _einheit = string.Empty;
        string _breiteSpalteWert;
        string _breiteSpalteEinheit;
        Style _stilWert;
        Thickness _marginGrid;

        /// <summary>
        /// Leaves every property at its default: wert and Einheit empty, and Datum, VerlaufTabelle,
        /// both widths and StilWert null.
        /// </summary>
        public VerlaufTabellarischElement()
        {            
            InitializeComponent();
            this.DataContext = this;
        }

        /// <summary>
        /// Initialisiere eine neue Instanz von VerlaufTabellarischElement
        /// </summary>
        /// <param name="verlaufTabelle">die Daten des zu erstellenden Elementes</param>
        public VerlaufTabellarischElement(VerlaufTabelle verlaufTabelle)
        {
            this.VerlaufTabelle = verlaufTabelle;
            // Reads datum, wert and einheit from the record, so a null verlaufTabelle throws here.
            setzeEigenschaften(verlaufTabelle.datum, verlaufTabelle.wert, verlaufTabelle.einheit);            
            // Thickness takes left, top, right, bottom, so rows built from a record get 5 units of
            // space above.
            this.MarginGrid = new Thickness(0, 5, 0, 0);
            initialisiere();
        }

        /// <summary>
        /// Initialisiere eine neue Instanz von VerlaufTabellarischElement
        /// </summary>
        /// <param name="wert">der Wert</param>
        /// <param name="datum">das Datum (evtl.)</param>
        public VerlaufTabellarischElement(string wert, DateTime? datum)
        {
            // Passes an empty unit, so this variant always takes the no-unit branch with a
            // full-width value and the basic style. VerlaufTabelle stays null.
            setzeEigenschaften(datum, wert, string.Empty);
           
            this.MarginGrid = new Thickness(0, 0, 0, 0);
            initialisiere();
        }

        /// <summary>
        /// Setze die Eigenschaften
        /// </summary>
        /// <param name="datum">Datumswert</param>
        /// <param name="wert">Wert</param>
        /// <param name="einheit">einheit</param>
        private void setzeEigenschaften(DateTime? datum, string wert, string einheit)
        {   
            this.Datum = datum;
            this.wert = wert;
            this.Einheit = einheit;
            // Relative pack URI of the report style dictionary in the QuaroVio.Client.Berichte
            // assembly, passed together with the style key to SprachDateien.ladeRessource.
            var ressource = new Uri("/QuaroVio.Client.Berichte;component/Styles/StylesBerichte.xaml", UriKind.Relative);     
            // Null and empty both count as no unit.
            if (string.IsNullOrEmpty(einheit))
            {
                // The width strings use star sizing. Here the value takes all 12 shares and the
                // unit column none.
                this.BreiteSpalteWert = "12*";
                this.BreiteSpalteEinheit = "0*";
                StilWert = SprachDateien.ladeRessource<Style>("BerichteBasisTextBlock", ressource);
            }
            else
            {
                // With a unit, the value gets 3 of 12 shares (a quarter of the width) and the unit
                // gets 9.
                this.BreiteSpalteWert = "3*";
                this.BreiteSpalteEinheit = "9*";
                StilWert = SprachDateien.ladeRessource<Style>("StlTextBlockBerichteRechtsbuendig2", ressource);
            }
        }

        /// <summary>
        /// initialisierungsaufgaben
        /// </summary>
        private void initialisiere()
        {
            // The properties were set before this point, while no DataContext existed; assigning
            // it afterwards lets the bindings read their current values. UpdateLayout then forces
            // a synchronous measure and arrange.
            InitializeComponent();
            this.DataContext = this;
            this.UpdateLayout();
        }
    }
}
