/*
 * Holds one patient examination record: a diagnosis date with a fuzziness kind, an integer
 * first-diagnosis value and nine yes/no/empty symptom answers, all serialized through a data
 * contract. Each serialized member is a string property that converts to and from a typed
 * property, so code works with typed values while the stored form stays text. Setting the date or
 * the fuzziness kind rebuilds a combined FuzzyDatum and raises a change notification for it.
 * Static methods pass loading, existence checks, saving and date changes to
 * DatenbehaelterUntersuchungsdaten, typed with HyperthyreoseListe and this class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Allgemein.Funktionen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;



namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Collection contract named "VFPData" with an empty namespace; it adds no members to
    /// List&lt;Herz&gt;.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class HerzListe : List<Herz>
    {
    }

    /// <summary>
    /// Serialized with an empty namespace, and each member uses the short name given in its
    /// DataMember attribute rather than the property name.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [WoerterbucheintragAttribute("wbHyperthyreose")]
    [DatenVonPatientAttribute]
    [VektorAttribute("vktHyperthyreose")]
    [KlassenListeAttribute(typeof(HyperthyreoseListe))]
    public class Hyperthyreose : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Loaded once, when the type is first used, and returned by the bezeichnungTabelle
        /// override.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblHyperthyreose");
        public static string ProzedurDatenLaden = "datenzugriff";

#region Konstruktoren
        public Hyperthyreose()
            : base()
        { }

        /// <summary>
        /// this() runs the base constructor first, then the patient number and examination date are
        /// set on the inherited members.
        /// </summary>
        public Hyperthyreose(int patNum, DateTime untersdat)
            : this()
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

#endregion Konstruktoren


        #region Serialisierungseigenschaften

#region Diagnose

        /// <summary>
        /// Text form of diagnoseDatum. The setter goes through diagnoseDatum, so reading this
        /// member also rebuilds diagnoseFuzzyDatum.
        /// </summary>
        [DataMember(Name = "hyper_dat")]
        public string diagnoseDat
        {
            get { return Umrechner.holeDatum(diagnoseDatum); }
            set { diagnoseDatum = Umrechner.setzeDatum(value); }
        }

        private DateTime? _diagnoseDatum = null;
        public DateTime? diagnoseDatum
        {
            get { return _diagnoseDatum; }
            // The combined value is rebuilt from the current fuzzy kind and the new date. Because
            // the kind setter does the same with the current date, the final FuzzyDatum reflects
            // both values whichever of hyper_dat and hyperfuz is deserialized last.
            set { _diagnoseDatum = value; diagnoseFuzzyDatum = new FuzzyDatum(diagnosedatumFuzzy, value); }
        }



        /// <summary>
        /// Stores the fuzzy kind as text produced by SprachDateien.ladeEnumMemberWert and parses it
        /// back with FuzzyDatum.ladeArtFuzzy.
        /// </summary>
        [DataMember(Name = "hyperfuz")]
        public string diagnosedatumFuzzySrl
        {
            get { return SprachDateien.ladeEnumMemberWert(diagnosedatumFuzzy); }
            set { diagnosedatumFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }

        private AuflistungenAllgemein.artFuzzyDatum _diagnosedatumFuzzy;
        public AuflistungenAllgemein.artFuzzyDatum diagnosedatumFuzzy
        {
            get { return _diagnosedatumFuzzy; }
            // Counterpart of the diagnoseDatum setter: it pairs the new kind with the current
            // date.
            set { _diagnosedatumFuzzy = value; diagnoseFuzzyDatum = new FuzzyDatum(value, diagnoseDatum); }
        }
                

        private FuzzyDatum _diagnoseFuzzyDatum;
        [VomBenutzerAenderbar]
        public FuzzyDatum diagnoseFuzzyDatum
        {
            get { return _diagnoseFuzzyDatum; }
            // This is the only setter in the class that raises a change notification. The date and
            // kind setters reach it by assigning through it. Assigning here directly does not
            // update diagnoseDatum or diagnosedatumFuzzy.
            set { _diagnoseFuzzyDatum = value; HinweisEigenschaftGeaendert("diagnoseFuzzyDatum"); }
        }

        /// <summary>
        /// Serialized as a plain int with no conversion, unlike the other members.
        /// </summary>
        private int _erstdiagnose;
        [DataMember(Name = "erstdiagno")]
        public int erstdiagnose
        {
            get { return _erstdiagnose; }
            set { _erstdiagnose = value; }
        }

#endregion


#region Symptome

        /// <summary>
        /// Every symptom follows this pattern: the Srl string is serialized,
        /// AuswahlOption.holeAuswahlSpeicherWert turns the JaNeinLeer value into its stored text,
        /// and JaNeinLeer.holeOption resolves text back to an option. The typed setters raise no
        /// change notification.
        /// </summary>
        [DataMember(Name = "symp_klin")]
        public string klinischeSymptomeSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(klinischeSymptome); }
            set { klinischeSymptome = JaNeinLeer.holeOption(value); }
        }

        private JaNeinLeer _klinischeSymptome;
        public JaNeinLeer klinischeSymptome
        {
            get { return _klinischeSymptome; }
            set { _klinischeSymptome = value; }
        }



        [DataMember(Name = "symp_herz")]
        public string herzrasenSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(herzrasen); }
            set { herzrasen = JaNeinLeer.holeOption(value); }
        }

        private JaNeinLeer _herzrasen;
        public JaNeinLeer herzrasen
        {
            get { return _herzrasen; }
            set { _herzrasen = value; }
        }



        [DataMember(Name = "symp_schwi")]
        public string schwitzenSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(schwitzen); }
            set { schwitzen = JaNeinLeer.holeOption(value); }
        }

        private JaNeinLeer _schwitzen;
        public JaNeinLeer schwitzen
        {
            get { return _schwitzen; }
            set { _schwitzen = value; }
        }



        [DataMember(Name = "symp_gewich")]
        public string gewichtsverlustSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(gewichtsverlust); }
            set { gewichtsverlust = JaNeinLeer.holeOption(value); }
        }

        private JaNeinLeer _gewichtsverlust;
        public JaNeinLeer gewichtsverlust
        {
            get { return _gewichtsverlust; }
            set { _gewichtsverlust = value; }
        }



        [DataMember(Name = "symp_durch")]
        public string durchfallSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(durchfall); }
            set { durchfall = JaNeinLeer.holeOption(value); }
        }

        private JaNeinLeer _durchfall;
        public JaNeinLeer durchfall
        {
            get { return _durchfall; }
            set { _durchfall = value; }
        }



        [DataMember(Name = "symp_schla")]
        public string schlafstoerungenSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(schlafstoerungen); }
            set { schlafstoerungen = JaNeinLeer.holeOption(value); }
        }

        private JaNeinLeer _schlafstoerungen;
        public JaNeinLeer schlafstoerungen
        {
            get { return _schlafstoerungen; }
            set { _schlafstoerungen = value; }
        }



        [DataMember(Name = "symp_strum")]
        public string strumaSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(struma); }
            set { struma = JaNeinLeer.holeOption(value); }
        }

        private JaNeinLeer _struma;
        public JaNeinLeer struma
        {
            get { return _struma; }
            set { _struma = value; }
        }


        /// <summary>
        /// Same string/JaNeinLeer pairing as the other symptoms, under the key "symp_exoph".
        /// </summary>
        [DataMember(Name = "symp_exoph")]
        public string exophthalmusSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(exophthalmus); }
            set { exophthalmus = JaNeinLeer.holeOption(value); }
        }

        private JaNeinLeer _exophthalmus;
        public JaNeinLeer exophthalmus
        {
            get { return _exophthalmus; }
            set { _exophthalmus = value; }
        }



        [DataMember(Name = "symp_hochw")]
        public string hochwuchsSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(hochwuchs); }
            set { hochwuchs = JaNeinLeer.holeOption(value); }
        }

        private JaNeinLeer _hochwuchs;
        public JaNeinLeer hochwuchs
        {
            get { return _hochwuchs; }
            set { _hochwuchs = value; }
        }

#endregion


        #endregion Seialisierungseigenschaften

#region abgeleitete Eigenschaften

        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            // Always returns false for this record type.
            get { return false; }
        }

        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            // Returns the inherited BEZEICHNUNGXMLALIAS value unchanged.
            get { return BEZEICHNUNGXMLALIAS; }
        }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            get { return _bezeichnungTabelle; }
        }

#endregion abgeleitete Eigenschaften


#region Basisfunktionen

        /// <summary>
        /// Empty, so after construction every field keeps its type default until it is set or
        /// deserialized.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }

#endregion Basisfunktionen


#region Klassenmethoden

        /// <summary>
        /// Each static method passes HyperthyreoseListe and Hyperthyreose as type arguments, so the
        /// generic container handles lookup and storage of this record type.
        /// </summary>
        public static Hyperthyreose ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<HyperthyreoseListe, Hyperthyreose>(stamm, datum, signatur);
        }

        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<HyperthyreoseListe, Hyperthyreose>(patNum, datum);
        }

        public static void speichereDatensatz(Hyperthyreose datensatz)
        {
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<HyperthyreoseListe, Hyperthyreose>(datensatz);
        }

        /// <summary>
        /// Passes the whole record, so the examination date change is taken from the record itself.
        /// </summary>
        public static void aendereUntersuchungsdatum(Hyperthyreose datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<HyperthyreoseListe, Hyperthyreose>(datensatz);
        }

#endregion
    }
}
