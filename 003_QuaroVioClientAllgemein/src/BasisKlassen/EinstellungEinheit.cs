using System.Windows;
using System.Windows.Controls;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Basisklasse für die Einheitenanzeige
    /// </summary>
    public class EinstellungEinheit : UserControl
    {
        /// <summary>
        /// Verknüpft ein DependecyProperty mit einer Auflistung der Einheiten für den spezifischen Wert. 
        /// </summary>
        public static DependencyProperty QuelleEinheitenProperty =
            DependencyProperty.Register(
                "QuelleEinheiten", typeof(EinheitListe), typeof(EinstellungEinheit),
                new FrameworkPropertyMetadata(null)
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit einer einzelennen Einheit. 
        /// </summary>
        public static DependencyProperty AktuelleEinheitProperty =
            DependencyProperty.Register(
                "AktuelleEinheit", typeof(Einheit), typeof(EinstellungEinheit),
                new FrameworkPropertyMetadata(null)
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit den Parametern einer spezifischen Einheit. 
        /// </summary>
        public static DependencyProperty ParameterEinheitProperty =
            DependencyProperty.Register(
                "ParameterEinheit", typeof(EinheitParameter), typeof(EinstellungEinheit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None)
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit der Beschriftung für die Einheit. 
        /// </summary>
        public static DependencyProperty BeschriftungEinheitProperty =
          DependencyProperty.Register(
              "BeschriftungEinheit", typeof(string), typeof(EinstellungEinheit),
              new FrameworkPropertyMetadata(string.Empty)
          );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit der Sichtbarkeit der Eingabemöglichkeiten für den Normalbereich. 
        /// </summary>
        public static readonly DependencyProperty SichtbarkeitNormalbereichProperty =
            DependencyProperty.Register(
                "SichtbarkeitNormalbereich", typeof(bool), typeof(EinstellungEinheit),
                new FrameworkPropertyMetadata(true)
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit der Auswahl anzeigeNormalbereich. 
        /// </summary>
        public static DependencyProperty AnzeigeNormalbereichProperty =
            DependencyProperty.Register(
                "AnzeigeNormalbereich", typeof(AuflistungenEinheitendefinition.anzeigeNormalbereich), typeof(EinstellungEinheit),
                new FrameworkPropertyMetadata(AuflistungenEinheitendefinition.anzeigeNormalbereich.verbergen)
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit einer Eigenschaft, ob Eingaben im Format erlaubt sind. 
        /// </summary>
        public static DependencyProperty EingabeFormatMoeglichProperty =
            DependencyProperty.Register(
                "EingabeFormatMoeglich", typeof(bool), typeof(EinstellungEinheit),
                new PropertyMetadata(true)
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit dem regulären Ausdruck für die Eingabeformatprüfung. 
        /// </summary>
        public static DependencyProperty RegulaererAusdruckEingabeformatProperty =
            DependencyProperty.Register(
                "RegulaererAusdruckEingabeformat", typeof(string), typeof(EinstellungEinheit),
                new PropertyMetadata(SprachDateien.ladeZeichenKetten("regEingabeformat"))
            );

        /// <summary>
        /// Steuerungseigenschaft, an die man alle von der View anzuzeigenden/bearbeitenden Daten bindet.
        /// </summary>
        /// <value>
        /// Das Datenobjekt, das ggfls. aktualisiert werden soll.
        /// </value>
        public EinheitListe QuelleEinheiten
        {
            // Null until bound, because the registered default is null; consumers must allow for
            // no unit list.
            get { return (EinheitListe)GetValue(QuelleEinheitenProperty); }
            set { SetValue(QuelleEinheitenProperty, value); }
        }

        /// <summary>
        /// Steuerungseigenschaft, an die man die aktuell zu verwendende Einheit bindet.
        /// </summary>
        /// <value>
        /// Die aktuell verwendete Einheit.
        /// </value>
        public Einheit AktuelleEinheit
        {
            // Null until bound; nothing here checks that this unit is contained in
            // QuelleEinheiten.
            get { return (Einheit)GetValue(AktuelleEinheitProperty); }
            set { SetValue(AktuelleEinheitProperty, value); }
        }

        /// <summary>
        /// Steuerungseigenschaft, an die man die Parameter einer SpezifischenEinheit bindet.
        /// </summary>
        /// <value>
        /// Die zuzuordnende Einheit.
        /// </value>
        public EinheitParameter ParameterEinheit
        {
            // Registered with FrameworkPropertyMetadataOptions.None, so a change does not trigger
            // layout or render passes.
            get { return (EinheitParameter)GetValue(ParameterEinheitProperty); }
            set { SetValue(ParameterEinheitProperty, value); }
        }

        /// <summary>
        /// Steuerungseigenschaft, an die man eine Beschriftung bindet.
        /// </summary>
        /// <value>
        /// Der auszugebende Name der Einheit.
        /// </value>
        public string BeschriftungEinheit
        {
            // Defaults to string.Empty, not null, so display bindings get an empty label when
            // nothing is set.
            get { return (string)GetValue(BeschriftungEinheitProperty); }
            set { SetValue(BeschriftungEinheitProperty, value); }
        }

        /// <summary>
        /// Steuerungseigenschaft, die Einstellung der Sichtbarkeit der zwei Eingabemöglichkeiten für den Normalbereich.
        /// </summary>
        /// <value>
        /// Die zuzuordnende Einstellung für die Sichtbarkeit.
        /// </value>
        public bool SichtbarkeitNormalbereich
        {
            // Defaults to true, so both normal-range inputs are visible unless a binding turns
            // them off.
            get { return (bool)GetValue(SichtbarkeitNormalbereichProperty); }
            set { SetValue(SichtbarkeitNormalbereichProperty, value); }
        }

        /// <summary>
        /// Steuerungseigenschaft, die Einstellung der anzuzeigenden Eigabemöglichkeit für den Normalbereich.
        /// </summary>
        /// <value>
        /// Die zuzuordnende Einstellung für die Anzeige.
        /// </value>
        public AuflistungenEinheitendefinition.anzeigeNormalbereich AnzeigeNormalbereich
        {
            // Defaults to anzeigeNormalbereich.verbergen.
            get { return (AuflistungenEinheitendefinition.anzeigeNormalbereich)GetValue(AnzeigeNormalbereichProperty); }
            set { SetValue(AnzeigeNormalbereichProperty, value); }
        }

        /// <summary>
        /// Steuerungseigenschaft, die Einstellung der Fähigkeit der Eingabe im Format.
        /// </summary>
        /// <value>
        /// Die zuzuordnende Einstellung.
        /// </value>
        public bool EingabeFormatMoeglich
        {
            // Registered with plain PropertyMetadata, so unlike the other properties it has no
            // framework options such as inheritance.
            get { return (bool)GetValue(EingabeFormatMoeglichProperty); }
            set { SetValue(EingabeFormatMoeglichProperty, value); }
        }

        /// <summary>
        /// Steuerungseigenschaft, die Einstellung des regulären Ausdrucks für die Einagbeformatprüfung.
        /// </summary>
        /// <value>
        /// Die zuzuordnende Einstellung.
        /// </value>
        public string RegulaererAusdruckEingabeformat { 
            // The default pattern is loaded once from the language files when the class is first
            // initialised, so a later language change does not alter this default.
            get { return (string)GetValue(RegulaererAusdruckEingabeformatProperty); }
            set { SetValue(RegulaererAusdruckEingabeformatProperty, value); }
        }
    }
}
