using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Zusammenfassende Beschreibung für BlutdruckLangzeitmessung.
    /// Entspricht der Datenstruktur aus der TabelleVfp vfpbasisuntersuchungsdaten
    /// </summary>
    [Serializable]
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [WoerterbucheintragAttribute("wbBlutdruckLangzeitmessung")]
    [KlassenListe(typeof(BlutdruckLangzeitmessungListe))]
    [VektorAttribute("vktRRLangzeit")]
    public class BlutdruckLangzeitmessung : BasisUntersuchungsdatenPatient
    {
        #region Datenbanknamen

        /// <summary>
        /// Das Datum wurde in der Datenbank in eine extra Spalte geändert.
        /// Im Programm gibt es aber den Bezeichner noch als XML eintrag für den Datenaustausch
        /// </summary>
        public const string DATUMSBEZZEITSTRAHL = "rr24_dat";
        #endregion

        #region Datenbank-, Serialisier-, Anzeigename der Eigenschaften

        /// <summary>
        /// Datum der Messung
        /// </summary>
        [DataMember(Name = DATUMSBEZZEITSTRAHL)]
        [Woerterbucheintrag("wbBlutdruckLangzeitmessungDatum")]
        public string messdatumSrl
        {
            // This string form carries the date under the XML name rr24_dat for data exchange. It
            // converts through Umrechner in both directions, so the stored value stays the
            // nullable messdatum.
            get { return Umrechner.holeDatum(messdatum); }
            // Goes through the messdatum setter, so deserializing or importing a date also raises
            // the change notice.
            set { messdatum = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Null means no measurement date has been entered yet. setzeStandardwerte fills it from
        /// untersuchungsdatum.
        /// </summary>
        private DateTime? _messdatum;
        /// <summary>
        /// Datum der Messung
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbBlutdruckLangzeitmessungDatum")]
        public DateTime? messdatum
        {
            get { return _messdatum; }
            set
            {
                _messdatum = value;
                // Raised on every assignment, even when the value is the same as before. Setting
                // messdatumSrl also comes through here, because it writes this property.
                HinweisEigenschaftGeaendert();
            }
        }


        private int _minimumSystolischTag;
        /// <summary>
        /// Minimal gemessene Systole [mmHg] am Tag. Normbereich 90-140 mmHg
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbMinimum", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tsmin")]
        public int minimumSystolischTag
        {
            get { return _minimumSystolischTag; }
            // Unlike messdatum and the percentage properties, this and the other plain measurement
            // setters raise no change notice and apply no range check. The ranges in the summaries
            // are not enforced here.
            set { _minimumSystolischTag = value; }
        }

        private int _mittelwertSystolischTag;
        /// <summary>
        /// Mittelwert der Systole am Tag
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbMittelwert", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tsmean")]
        public int mittelwertSystolischTag
        {
            get { return _mittelwertSystolischTag; }
            set { _mittelwertSystolischTag = value; }
        }

        private int _maximumSystolischTag;
        /// <summary>
        /// Maximale gemessene Systole [mmHg] am Tag. Normbereich 90-140 mmHg
        /// Bei Tageswerten von über 155/105 besteht ein verdacht auf Bluthochdruck,
        /// da dies die Werte sind, bei denen viele Patienten Symptome zeigen
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbMaximum", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tsmax")]
        public int maximumSystolischTag
        {
            get { return _maximumSystolischTag; }
            set { _maximumSystolischTag = value; }
        }

        /// <summary>
        /// Stored as a double, while the minimum, mean and maximum values are whole mmHg. A spread
        /// such as 4.7 mmHg keeps its fraction.
        /// </summary>
        private double _stdSystolischTag;
        /// <summary>
        /// Standardabweichung der gemessenen Systolen am Tag. Normbereich 0-5 mmHg
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbStandardabweichung", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tsstd")]
        public double stdSystolischTag
        {
            get { return _stdSystolischTag; }
            set { _stdSystolischTag = value; }
        }

        private int _minimumDiastolischTag;
        /// <summary>
        /// Minimal gemessene Diastole am Tag in [mmHg]. Normbereich 60-90 mmHg
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbMinimum", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tdmin")]
        public int minimumDiastolischTag
        {
            get { return _minimumDiastolischTag; }
            set { _minimumDiastolischTag = value; }
        }

        private int _mittelwertDiastolischTag;
        /// <summary>
        /// Mittelwert der Diastole am Tag
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbMittelwert", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tdmean")]
        public int mittelwertDiastolischTag
        {
            get { return _mittelwertDiastolischTag; }
            set { _mittelwertDiastolischTag = value; }
        }

        private int _maximumDiastolischTag;
        /// <summary>
        /// Maximale gemessene Diastole am Tag in [mmHg]. Normbereich 60-90 mmHg
        /// Bei Tageswerten von über 155/105 besteht ein verdacht auf Bluthochdruck,
        /// da dies die Werte sind, bei denen viele Patienten Symptome zeigen
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbMaximum", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tdmax")]
        public int maximumDiastolischTag
        {
            get { return _maximumDiastolischTag; }
            set { _maximumDiastolischTag = value; }
        }

        private double _stdDiastolischTag;
        /// <summary>
        /// Standardabweichung der Diastolen am Tag in [mmHg]. Normbereich 0-5 mmHg
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbStandardabweichung", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tdstd")]
        public double stdDiastolischTag
        {
            get { return _stdDiastolischTag; }
            set { _stdDiastolischTag = value; }
        }

        private int _minimumMADTag;
        /// <summary>
        /// Minimal gemessene MAP am Tag in [mmHg]
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMittlererArteriellerDruckKurz", "wbMinimum", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tmadmin")]
        public int minimumMADTag
        {
            get { return _minimumMADTag; }
            set { _minimumMADTag = value; }
        }

        private int _mittelwertMADTag;
        /// <summary>
        /// Mittelwert der MAP am Tag in [mmHg]
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMittlererArteriellerDruckKurz", "wbMittelwert", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tmmean")]
        public int mittelwertMADTag
        {
            get { return _mittelwertMADTag; }
            set { _mittelwertMADTag = value; }
        }

        private int _maximumMADTag;
        /// <summary>
        /// Maximale gemessene MAP am Tag in [mmHg]
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMittlererArteriellerDruckKurz", "wbMaximum", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tmmax")]
        public int maximumMADTag
        {
            get { return _maximumMADTag; }
            set { _maximumMADTag = value; }
        }

        private double _stdMADTag;
        /// <summary>
        /// Standardabweichung der MAP am Tag in [mmHg]
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMittlererArteriellerDruckKurz", "wbStandardabweichung", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "tmstd")]
        public double stdMADTag
        {
            get { return _stdMADTag; }
            set { _stdMADTag = value; }
        }

        /// <summary>
        /// The value is a percentage from 0 to 100, not a fraction. A share of 0.08 is entered as
        /// 8.
        /// </summary>
        private double _systolischErhoehtTag;
        /// <summary>
        /// Prozentanteil der Systole, die am Tag erhöht sind. Normbereich 0-10%
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbProzentualErhoeht", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "pro_syst")]
        public double systolischErhoehtTag
        {
            get { return _systolischErhoehtTag; }
            set
            {
                // A rejected value (for example 120.5 while validation is on) leaves
                // _systolischErhoehtTag unchanged and raises no change notice. The user sees only
                // the warning from pruefeProzentwert.
                if (pruefeProzentwert(value))
                {
                    _systolischErhoehtTag = value;
                    // Raised only after a value is accepted, so listeners never see a notice for a
                    // rejected value.
                    HinweisEigenschaftGeaendert();
                }
            }
        }

        private double _diastolischErhoehtTag;
        /// <summary>
        /// Prozentanteil der Diastole, die am Tag erhöht sind. Normbereich 0-10%
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbProzentualErhoeht", "wbTagsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "pro_diat")]
        public double diastolischErhoehtTag
        {
            get { return _diastolischErhoehtTag; }
            set
            {
                // Same rule as systolischErhoehtTag: a value above 100 is dropped and the old
                // value stays in place.
                if (pruefeProzentwert(value))
                {
                    _diastolischErhoehtTag = value;
                    HinweisEigenschaftGeaendert();
                }
            }
        }


        #region Nacht
        private int _minimumSystolischNacht;
        /// <summary>
        /// Minimal gemessene Systole in der Nacht in [mmHg]. Normbereich 90-140 mmHg
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbMinimum", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "nsysmin")]
        public int minimumSystolischNacht
        {
            get { return _minimumSystolischNacht; }
            set { _minimumSystolischNacht = value; }
        }

        private int _mittelwertSystolischNacht;
        /// <summary>
        /// Mittelwert der Systole in der Nacht
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbMittelwert", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "nsmean")]
        public int mittelwertSystolischNacht
        {
            get { return _mittelwertSystolischNacht; }
            set { _mittelwertSystolischNacht = value; }
        }

        private int _maximumSystolischNacht;
        /// <summary>
        /// Maximal gemessene Systole der Nacht in [mmHg]. Normbereich 90-140 mmHg
        /// Bei Nachtwerten von über 135/90 besteht eine gewisses Risiko,
        /// daher wird je nach Situation mit der Therapie reagiert
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbMaximum", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "nsmax")]
        public int maximumSystolischNacht
        {
            get { return _maximumSystolischNacht; }
            set { _maximumSystolischNacht = value; }
        }

        private double _stdSystolischNacht;
        /// <summary>
        /// Standardabweichung der Systole in der Nacht. Normbereich 0-5 mmHg
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbStandardabweichung", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "nsstd")]
        public double stdSystolischNacht
        {
            get { return _stdSystolischNacht; }
            set { _stdSystolischNacht = value; }
        }

        private int _minimumDiastolischNacht;
        /// <summary>
        /// Minimal gemessene Diastole der Nacht in [mmHg]. Normbereich 60-90 mmHg
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbMinimum", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "ndmin")]
        public int minimumDiastolischNacht
        {
            get { return _minimumDiastolischNacht; }
            set { _minimumDiastolischNacht = value; }
        }

        private int _mittelwertDiastolischNacht;
        /// <summary>
        /// Mittelwert der Diastole in der Nacht in [mmHg]
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbMittelwert", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "ndmean")]
        public int mittelwertDiastolischNacht
        {
            get { return _mittelwertDiastolischNacht; }
            set { _mittelwertDiastolischNacht = value; }
        }

        private int _maximumDiastolischNacht;
        /// <summary>
        /// Maximal gemessene Diastole in der Nacht in [mmHg]. Normbereich 60-90 mmHg
        /// Bei Nachtwerten von über 135/90 besteht eine gewisses Risiko,
        /// daher wird je nach Situation mit der Therapie reagiert
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbMaximum", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "ndmax")]
        public int maximumDiastolischNacht
        {
            get { return _maximumDiastolischNacht; }
            set { _maximumDiastolischNacht = value; }
        }

        private double _stdDiastolischNacht;
        /// <summary>
        /// Standardabweichung der Diastole in der Nacht in [mmHg]. Normbereich 0-5 mmHg
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbStandardabweichung", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "ndstd")]
        public double stdDiastolischNacht
        {
            get { return _stdDiastolischNacht; }
            set { _stdDiastolischNacht = value; }
        }

        private int _minimumMADNacht;
        /// <summary>
        /// Minimal gemessene MAP in der Nacht in [mmHg]
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMittlererArteriellerDruckKurz", "wbMinimum", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "nmadmin")]
        public int minimumMADNacht
        {
            get { return _minimumMADNacht; }
            set { _minimumMADNacht = value; }
        }

        private int _mittelwertMADNacht;
        /// <summary>
        /// Mittelwert der MAP in der Nacht in [mmHg]
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMittlererArteriellerDruckKurz", "wbMittelwert", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "nmmean")]
        public int mittelwertMADNacht
        {
            get { return _mittelwertMADNacht; }
            set { _mittelwertMADNacht = value; }
        }

        private int _maximumMADNacht;
        /// <summary>
        /// Maximal gemessene MAP in der Nacht in [mmHg]
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMittlererArteriellerDruckKurz", "wbMaximum", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "nmmax")]
        public int maximumMADNacht
        {
            get { return _maximumMADNacht; }
            set { _maximumMADNacht = value; }
        }

        private double _stdMADNacht;
        /// <summary>
        /// Standardabweichung der MAP in der Nacht in [mmHg]
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMittlererArteriellerDruckKurz", "wbStandardabweichung", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "nmstd")]
        public double stdMADNacht
        {
            get { return _stdMADNacht; }
            set { _stdMADNacht = value; }
        }

        private double _systolischErhoehtNacht;
        /// <summary>
        /// Prozentanteil der Systole, die in der Nacht erhöht sind. Normbereich 0-10%
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSystolisch", "wbProzentualErhoeht", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "pro_sysn")]
        public double systolischErhoehtNacht
        {
            get { return _systolischErhoehtNacht; }
            set
            {
                // Same rule as the day values: a value above 100 is dropped while validation is
                // on, and no change notice is raised.
                if (pruefeProzentwert(value))
                {
                    _systolischErhoehtNacht = value;
                    HinweisEigenschaftGeaendert();
                }
            }
        }


        private double _diastolischErhoehtNacht;
        /// <summary>
        /// Prozentanteil der Diastole, die in der Nacht erhöht sind. Normbereich 0-10%
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDiastolisch", "wbProzentualErhoeht", "wbNachtsMinuskel", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "pro_dian")]
        public double diastolischErhoehtNacht
        {
            get { return _diastolischErhoehtNacht; }
            set
            {
                // Same rule as the other percentage setters: a value above 100 is dropped and the
                // old value stays in place.
                if (pruefeProzentwert(value))
                {
                    _diastolischErhoehtNacht = value;
                    HinweisEigenschaftGeaendert();
                }
            }
        }
        #endregion

        #endregion

        #region Konstante

        /// <summary>
        /// Ist von Verlauf abhängig
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => false;

        /// <summary>
        /// Der Xml-Alias
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        /// <summary>
        /// Der Name der Sprachdatei, welchen den Namen als Tabelle enthält
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblBlutdruckLangzeitmessung");

        /// <summary>
        /// Name der Prozedur zum Laden der Daten
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Gibt die Bezeichnung für den Tabelle zurück
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        #endregion

        #region Methoden, Funktionen

        /// <summary>
        /// Überprüft ob der Prozentwert nicht zu hoch ist
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        private bool pruefeProzentwert(double? wert)
        {
            // The check runs only while validierungErlaubt is set; with it off, any value passes,
            // including values above 100, so the percentage setters store whatever they are given.
            if (validierungErlaubt)
            {
                // Only the upper bound is checked. Negative values pass, and exactly 100 passes
                // because the test is strictly greater. A null wert compares as false against 100
                // under lifted comparison, so null also returns true.
                if (wert > 100)
                {
                    // The warning is shown to the user, and false makes the calling setter skip
                    // both the assignment and the change notice. The property therefore keeps its
                    // previous value, and the caller gets no exception to react to.
                    QuaroVio.Allgemein.Funktionen.Meldungen.MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungPozentwertZuHoch"));
                    return false;
                }
            }
            // Reached whenever validation is off or the value is at most 100.
            return true;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public BlutdruckLangzeitmessung() { }

        /// <summary>
        /// Konstruktor mit den Grunddaten
        /// </summary>
        /// <param name="patNum"></param>
        /// <param name="untersdat"></param>
        public BlutdruckLangzeitmessung(int patNum, DateTime untersdat)
        {
            // Only the patient number and examination date are set here. messdatum stays null
            // until setzeStandardwerte or a setter fills it.
            this.patnummer = patNum;
            this.untersuchungsdatum = untersdat;
        }

        /// <summary>
        /// Methode, um die Standardwerte zu setzen
        /// </summary>
        protected override void setzeStandardwerte()
        {
            // The order matters. messdatum is filled from untersuchungsdatum first, so the next
            // line only changes untersuchungsdatum when that was also unset. If untersuchungsdatum
            // is still DateTime.MinValue here, messdatum receives MinValue, and the next line then
            // writes that same value back.
            if (!this.messdatum.HasValue) this.messdatum = this.untersuchungsdatum;
            // DateTime.MinValue is treated as an unset untersuchungsdatum. It is taken from
            // messdatum, which the line above has already made non-null.
            if (this.untersuchungsdatum == DateTime.MinValue) this.untersuchungsdatum = Umrechner.datetimeNullableToDatetime(this.messdatum);
        }

        #region Holen und Setzen aller Datum

        /// <summary>
        /// Gibt das Untersuchungsdatum entsprechend des Datentyps des Datensatzes zurück
        /// </summary>
        /// <returns></returns>
        public override DateTime holeUntersuchungsdatum()
        {
            // Records of this type report messdatum as their examination date, not
            // untersuchungsdatum. The two can differ once a user edits messdatum.
            return Umrechner.datetimeNullableToDatetime(messdatum);
        }

        /// <summary>
        /// Setzt das weitere Untersuchungsdatum
        /// </summary>
        /// <param name="datum"></param>
        public override void setzeWeiteresUntersuchungsdatum(DateTime? datum)
        {
            // Assigning through the property, not the field, so the change notice is raised and a
            // null datum clears the measurement date.
            this.messdatum = datum;
        }

        #endregion

        #region Prüft ob Basis Eingabe in der Eigenschaft

        /// <summary>
        /// Überpürft ob in der Eigenschaft bereits ein Eintrag gemacht wurde
        /// In eigenen Datensätzen muss diese Methode überschrieben werden,
        /// um eine entsprechende Überprüfung durchzuführen
        /// </summary>
        /// <param name="tmpBasisEingabe"></param>
        /// <param name="eigenschaft"></param>
        /// <returns></returns>
        public override bool pruefeObEigenschaftBefuellt(BasisEingabe tmpBasisEingabe, System.Reflection.PropertyInfo eigenschaft)
        {
            // Only messdatum needs a special check, because it is a nullable date. Every other
            // property, and any record of another type, falls through to the base check.
            if (tmpBasisEingabe is BlutdruckLangzeitmessung && eigenschaft.Name == "messdatum")
                return pruefeObNullableDatumBefuellt(((BlutdruckLangzeitmessung)tmpBasisEingabe).messdatum);

            // The base implementation decides for all remaining properties.
            return base.pruefeObEigenschaftBefuellt(tmpBasisEingabe, eigenschaft);
        }

        #endregion

        #region statische Methoden

        /// <summary>
        /// Funktion zum Laden eines Datensatzes
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="datum"></param>
        /// <param name="signatur"></param>
        /// <returns></returns>
        public static BlutdruckLangzeitmessung ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            // The list type and element type passed here tell the shared container which table and
            // record type to use. Changing either one would load a different kind of record.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<BlutdruckLangzeitmessungListe, BlutdruckLangzeitmessung>(stamm, datum, signatur);
        }

        /// <summary>
        /// Prüft, ob der Datensatz schon vorhanden ist
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Datum</param>
        /// <returns>Boolean ob vorhanden</returns>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // Looks up a record by patient number and date through the same list and record types
            // used for loading and saving, so all three work on the same table.
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<BlutdruckLangzeitmessungListe, BlutdruckLangzeitmessung>(patNum, datum);
        }

        /// <summary>
        /// Speichert den Datensatz in der Datenbank
        /// </summary>
        /// <param name="datensatz"></param>
        public static void speichereDatensatz(BlutdruckLangzeitmessung datensatz)
        {
            // The record is saved as given. The percentage limits are applied only when the
            // setters run, not here.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<BlutdruckLangzeitmessungListe, BlutdruckLangzeitmessung>(datensatz);
        }

        /// <summary>
        /// Ändert das Untersuchungsdatum
        /// </summary>
        /// <param name="datensatz"></param>
        public static void aendereUntersuchungsdatum(BlutdruckLangzeitmessung datensatz)
        {
            // Delegated to the shared container, using the same list and record types as loading
            // and saving.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<BlutdruckLangzeitmessungListe, BlutdruckLangzeitmessung>(datensatz);
        }
        #endregion
        #endregion
    }
}
