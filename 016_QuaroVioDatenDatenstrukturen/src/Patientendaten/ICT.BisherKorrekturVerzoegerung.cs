/*
 * Holds the patient's previous ("bisher") insulin-therapy values per time of day as properties of
 * the partial ICT class: correction factors, units of delayed insulin and the type of delayed
 * insulin. Each setter stores the value in its backing field and then calls
 * HinweisEigenschaftGeaendert with the property's own name. Attributes on each property record the
 * time of day, the insulin kind, the bisher marker and a dictionary key. The delayed-insulin type
 * is kept as an InsulinTypVerzoegert object, but is serialized through a paired string property.
 * That string property converts in both directions with holeSpeicherWert and ladeInsulinTyp.
 */
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    public partial class ICT : BasisInsulintherapieInsulinmengeVerhaeltnis
    {

        #region Korrekturfaktoren bisherige

        /// <summary>
        /// The DataMember name, not the property name, is the key in the serialized data. Renaming
        /// "kfa_zm1b" means earlier saved records no longer fill this value when they are read. The
        /// same holds for every other DataMember name in this class. The Tageszeit and
        /// BisherEmpfohlen attributes tie this value to time of day zm1 and to the bisher set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "kfa_zm1b")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbKorrekturfaktor", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorZM1Bisher
        {
            // Returns the backing field as stored. Before any set or load, it is the double
            // default of 0.
            get { return _korrekturfaktorZM1Bisher; }
            // The value is stored without a range check, so negative values, zero and NaN are
            // accepted. The notification fires on every assignment, including one that repeats the
            // current value. The string passed must match the property name exactly, or listeners
            // watching this property will not react.
            set { _korrekturfaktorZM1Bisher = value; HinweisEigenschaftGeaendert("korrekturfaktorZM1Bisher"); }
        }

        /// <summary>
        /// Same pattern as the zm1 correction factor; only the time-of-day value in the attributes
        /// and the DataMember key differ.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "kfa_zm2b")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbKorrekturfaktor", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorZM2Bisher
        {
            get { return _korrekturfaktorZM2Bisher; }
            // The field is written first and the notification is raised afterwards, so a listener
            // that reads the property during the notification already sees the new value.
            set { _korrekturfaktorZM2Bisher = value; HinweisEigenschaftGeaendert("korrekturfaktorZM2Bisher"); }
        }

        /// <summary>
        /// Correction factor for the midday slot. Apart from the time of day and the serialized key
        /// "kfa_mib", it follows the same pattern as the other correction factors.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "kfa_mib")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbKorrekturfaktor", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorMittagBisher
        {
            get { return _korrekturfaktorMittagBisher; }
            // Like the other setters, this passes the property name as a literal string. A rename
            // with a refactoring tool will not update the string, so both must be changed
            // together.
            set { _korrekturfaktorMittagBisher = value; HinweisEigenschaftGeaendert("korrekturfaktorMittagBisher"); }
        }

        /// <summary>
        /// Correction factor for time of day zm3. Its attributes match those of the other
        /// correction factors except for the time-of-day value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "kfa_zm3b")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbKorrekturfaktor", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorZM3Bisher
        {
            get { return _korrekturfaktorZM3Bisher; }
            set { _korrekturfaktorZM3Bisher = value; HinweisEigenschaftGeaendert("korrekturfaktorZM3Bisher"); }
        }

        /// <summary>
        /// Correction factor for the evening slot, serialized as "kfa_abb".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "kfa_abb")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbKorrekturfaktor", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorAbendBisher
        {
            get { return _korrekturfaktorAbendBisher; }
            set { _korrekturfaktorAbendBisher = value; HinweisEigenschaftGeaendert("korrekturfaktorAbendBisher"); }
        }

        /// <summary>
        /// Correction factor for the late slot, serialized as "kfa_spb". It is the last property
        /// carrying the InsulintherapieKorrekturfaktor marker in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "kfa_spb")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbKorrekturfaktor", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorSpaetBisher
        {
            get { return _korrekturfaktorSpaetBisher; }
            set { _korrekturfaktorSpaetBisher = value; HinweisEigenschaftGeaendert("korrekturfaktorSpaetBisher"); }
        }
        #endregion Korrekturfaktoren bisherige

        #region Verzögerungsinsulin - Insulineinheiten bisherige

        /// <summary>
        /// Units of delayed insulin for the early slot. These properties carry
        /// InsulintherapieInsulinEinheiten and an additional InsulintherapieArt marker set to
        /// verzoegert, which the correction factors do not have. This lets code that reads the
        /// attributes tell units from factors and pick the insulin kind. The dictionary key here is
        /// wbEinheitenVerzoegerungsinsulin.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "verz_frb")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenFruehBisher
        {
            get
            {
                // Returns the raw field. No rounding or unit conversion happens here.
                return _verzoegerungsinsulinEinheitenFruehBisher;
            }
            set
            {
                // Stores the value without validation, then notifies under the name
                // verzoegerungsinsulinEinheitenFruehBisher. A fractional number of units is kept
                // as given.
                _verzoegerungsinsulinEinheitenFruehBisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenFruehBisher");
            }
        }

        /// <summary>
        /// Delayed-insulin units for zm1, serialized as "verz_zm1b". Only the time-of-day value and
        /// the key differ from the early slot.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "verz_zm1b")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenZM1Bisher
        {
            get { return _verzoegerungsinsulinEinheitenZM1Bisher; }
            // Same store-then-notify order as every other setter in this class.
            set { _verzoegerungsinsulinEinheitenZM1Bisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenZM1Bisher"); }
        }

        /// <summary>
        /// Delayed-insulin units for zm2, serialized as "verz_zm2b".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "verz_zm2b")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenZM2Bisher
        {
            get { return _verzoegerungsinsulinEinheitenZM2Bisher; }
            set { _verzoegerungsinsulinEinheitenZM2Bisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenZM2Bisher"); }
        }

        /// <summary>
        /// Delayed-insulin units for the midday slot, serialized as "verz_mib".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "verz_mib")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenMittagBisher
        {
            get { return _verzoegerungsinsulinEinheitenMittagBisher; }
            set { _verzoegerungsinsulinEinheitenMittagBisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenMittagBisher"); }
        }

        /// <summary>
        /// Delayed-insulin units for zm3, serialized as "verz_zm3b".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "verz_zm3b")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenZM3Bisher
        {
            get { return _verzoegerungsinsulinEinheitenZM3Bisher; }
            set { _verzoegerungsinsulinEinheitenZM3Bisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenZM3Bisher"); }
        }

        /// <summary>
        /// Delayed-insulin units for the evening slot, serialized as "verz_abb".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "verz_abb")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenAbendBisher
        {
            get { return _verzoegerungsinsulinEinheitenAbendBisher; }
            set { _verzoegerungsinsulinEinheitenAbendBisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenAbendBisher"); }
        }

        /// <summary>
        /// Delayed-insulin units for the late slot, serialized as "verz_spb".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "verz_spb")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenSpaetBisher
        {
            get { return _verzoegerungsinsulinEinheitenSpaetBisher; }
            // The name string must match the property for change listeners to find it.
            set { _verzoegerungsinsulinEinheitenSpaetBisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenSpaetBisher"); }
        }
        #endregion Verzögerungsinsulin - Insulineinheiten bisherige

        #region Verzögerungsinsulin-Art bisherige

        /// <summary>
        /// This string property is the serialized form of the delayed-insulin type for the early
        /// slot. The object property below has no DataMember attribute, so only this string is
        /// written and read.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "typk_frb")]
        [Woerterbucheintrag("wbInsulinVerzoegArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtFruehBisherSrl
        {
            // The getter reads through the object property, not the field. If nothing has been
            // set, that getter first installs the result of ladeInsulinTypLeer, and
            // holeSpeicherWert then receives that object rather than null.
            get { return QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtFruehBisher); }
            // On load, the stored string goes through ladeInsulinTyp and is assigned via the
            // object property's setter. As a result, the change notification is raised under
            // verzoegerungsinsulinArtFruehBisher, not under this string property's name.
            set { verzoegerungsinsulinArtFruehBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// This is the object form that the rest of the code works with. Unlike the string
        /// property, it carries InsulintherapieStandard, the insulin-kind, time-of-day and editable
        /// markers, and WertLeer("---"), which is attached as the empty-value text.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert verzoegerungsinsulinArtFruehBisher
        {
            get
            {
                // Lazy fill: on the first read of a null field, the field is replaced with the
                // empty insulin type. This read changes state but raises no change notification.
                if (this._verzoegerungsinsulinArtFruehBisher == null) { this._verzoegerungsinsulinArtFruehBisher = (QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTypLeer()); }
                // Returns the stored instance itself, so changes made to the returned object act
                // on this property's value.
                return _verzoegerungsinsulinArtFruehBisher;
            }
            // A null assignment is accepted and notified. The next read replaces it with the empty
            // type again.
            set { _verzoegerungsinsulinArtFruehBisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinArtFruehBisher"); }
        }

        /// <summary>
        /// Serialized string for the zm1 delayed-insulin type, under key "typk_zm1b". It converts
        /// through the same two methods as the early slot.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "typk_zm1b")]
        [Woerterbucheintrag("wbInsulinVerzoegArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtZM1BisherSrl
        {
            // Reading through the property triggers its lazy fill, so an unset type is saved as
            // whatever holeSpeicherWert returns for the empty type.
            get { return QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtZM1Bisher); }
            // Loading assigns through the object setter, which notifies under the object
            // property's name.
            set { verzoegerungsinsulinArtZM1Bisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// Object form of the zm1 delayed-insulin type. It has no DataMember attribute and is
        /// persisted only through the string property above.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert verzoegerungsinsulinArtZM1Bisher
        {
            get
            {
                // Same null-to-empty replacement as the early slot, done silently on the first
                // read.
                if (this._verzoegerungsinsulinArtZM1Bisher == null) { this._verzoegerungsinsulinArtZM1Bisher = (QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTypLeer()); }
                return _verzoegerungsinsulinArtZM1Bisher;
            }
            // Stores the value, which may be null, and notifies.
            set { _verzoegerungsinsulinArtZM1Bisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinArtZM1Bisher"); }
        }

        /// <summary>
        /// Serialized string for the zm2 delayed-insulin type, under key "typk_zm2b".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "typk_zm2b")]
        [Woerterbucheintrag("wbInsulinVerzoegArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtZM2BisherSrl
        {
            get { return QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtZM2Bisher); }
            // Conversion on load runs through ladeInsulinTyp and then the object setter.
            set { verzoegerungsinsulinArtZM2Bisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// Object form of the zm2 delayed-insulin type. Its attributes match the other type
        /// properties except for the time of day.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert verzoegerungsinsulinArtZM2Bisher
        {
            get
            {
                // Lazy replacement of a null field with the empty insulin type on read.
                if (this._verzoegerungsinsulinArtZM2Bisher == null) { this._verzoegerungsinsulinArtZM2Bisher = (QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTypLeer()); }
                return _verzoegerungsinsulinArtZM2Bisher;
            }
            // The setter stores and notifies. The empty placeholder is supplied by the getter, not
            // here.
            set { _verzoegerungsinsulinArtZM2Bisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinArtZM2Bisher"); }
        }

        /// <summary>
        /// Serialized string for the midday delayed-insulin type, under key "typk_mib".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "typk_mib")]
        [Woerterbucheintrag("wbInsulinVerzoegArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtMittagBisherSrl
        {
            get { return QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtMittagBisher); }
            // Loading assigns through the object setter and so raises its notification.
            set { verzoegerungsinsulinArtMittagBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// Object form of the midday delayed-insulin type, persisted only through the string
        /// property above.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert verzoegerungsinsulinArtMittagBisher
        {
            get
            {
                // A null field becomes the empty insulin type on the first read.
                if (this._verzoegerungsinsulinArtMittagBisher == null) { this._verzoegerungsinsulinArtMittagBisher = (QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTypLeer()); }
                return _verzoegerungsinsulinArtMittagBisher;
            }
            // Stores the value and notifies under verzoegerungsinsulinArtMittagBisher. The string
            // property's name is never notified.
            set { _verzoegerungsinsulinArtMittagBisher = value; HinweisEigenschaftGeaendert("verzoegerungsinsulinArtMittagBisher"); }
        }

        #endregion Verzögerungsinsulin-Art bisherige
    }
}
