/*
 * Holds one patient's vaccination record for an examination date: four yes/no vaccination answers
 * and one fuzzy vaccination date. Each value has a typed property for the UI and a string property
 * for data-contract serialization, and the string properties convert to and from the typed ones.
 * Reflection over properties marked with IstImpfung drives two things: the rule that a date is
 * required once any vaccination is yes, and the comma-separated vaccination list written into a
 * letter text. The static methods at the end pass loading, existence checks, saving and date
 * changes to a generic data container keyed by ImpfungListe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Impfungen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Namespace = "", Name = "vfpbasisuntersuchungsdaten")]
    [KlassenListe(typeof(ImpfungListe))]
    [DatenVonPatient]
    [Vektor("vktSpritze", "vktVirus")]
    [Woerterbucheintrag("wbImpfung")]
    public class Impfung : BasisUntersuchungsdatenPatient
    {
        public static String _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblImpfung");
        private AuflistungenAllgemein.artFuzzyDatum _impfFuzzy;
        /// <summary>
        /// Starts as an empty FuzzyDatum, so impfFuzzyDatum and the properties derived from it have
        /// an object to read before any value is assigned.
        /// </summary>
        private FuzzyDatum _impFuzzyDatum = new FuzzyDatum();
        private JaNein _grippeImpfung;
        private JaNein _pneumokokkenImpfung;
        private JaNein _covid19Impfung;
        private JaNein _zosterImpfung;
        public const int ALTERSGRENZEIMPFUNGZOSTER = 50;

        [DataMember(Name = "impf_dat")]
        [IstDatum]
        [Woerterbucheintrag("wbImpfungDatum")]
        public string impfDatumSrl
        {
            // The serialized date is derived in a chain: impfDatumSrl reads impfDatumNullable,
            // which in turn reads impfFuzzyDatum, so all three always reflect the same stored
            // FuzzyDatum.
            get => Umrechner.holeDatum(impfDatumNullable);
            set => impfDatumNullable = Umrechner.setzeDatum(value);
        }

        [Woerterbucheintrag("wbImpfungDatum")]
        public DateTime? impfDatumNullable
        {
            get => FuzzyDatum.ladeDatum(impfFuzzyDatum);
            // Builds a new FuzzyDatum from the current precision and the given date, then assigns
            // it through impfFuzzyDatum, so a plain date assignment keeps the precision and also
            // passes through patient-related validation.
            set => impfFuzzyDatum = new FuzzyDatum(impfFuzzy, value);
        }

        [Woerterbucheintrag("wbImpfungDatum")]
        [VomBenutzerAenderbar(validierungWennAndereFelderAusgefuellt = true)]
        public FuzzyDatum impfFuzzyDatum
        {
            get { return _impFuzzyDatum; }
            set
            {
                // A value that fails validation is dropped and the previous date stays, but the
                // change notification below is still raised, so bound views read back the value
                // actually stored.
                if (validiereDatumPatientenbezogen(value))
                {
                    _impFuzzyDatum = value;
                }

                HinweisEigenschaftGeaendert(nameof(impfFuzzyDatum));
            }
        }

        [DataMember(Name = "impf_df")]
        [Woerterbucheintrag("wbGenauigkeitDatumImpfung")]
        public String impfFuzzySrl
        {
            // Precision is persisted as the enum member's string value and parsed back into the
            // enum on load.
            get => SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(impfFuzzy);
            set => impfFuzzy = FuzzyDatum.ladeArtFuzzy(value);
        }

        [Woerterbucheintrag("wbGenauigkeitDatumMetabolischeChirurgie")]
        public AuflistungenAllgemein.artFuzzyDatum impfFuzzy
        {
            // Precision is read from the stored fuzzy date rather than from _impfFuzzy, so the
            // date object decides what is reported.
            get => FuzzyDatum.ladeArtFuzzy(impfFuzzyDatum);
            set
            {
                _impfFuzzy = value;
                // impfDatumNullable is read before the new FuzzyDatum is assigned, so the existing
                // date is kept and only its precision changes; the assignment is again subject to
                // validation.
                impfFuzzyDatum = new FuzzyDatum(value, impfDatumNullable);
                HinweisEigenschaftGeaendert(nameof(impfFuzzy));
            }
        }

        [DataMember(Name = "grippe")]
        [Woerterbucheintrag("wbImpfungGrippe")]
        public string grippeImpfungSrl
        {
            // Persists the selected option as its storage value; the setter maps a stored string
            // back to a JaNein option.
            get => AuswahlOption.holeAuswahlSpeicherWert(grippeImpfung);
            set => grippeImpfung = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbImpfungGrippe")]
        [IstImpfung]
        public JaNein grippeImpfung
        {
            get => _grippeImpfung;
            set
            {
                _grippeImpfung = value;
                HinweisEigenschaftGeaendert(nameof(grippeImpfung));
            }
        }

        [DataMember(Name = "pneumo")]
        [Woerterbucheintrag("wbImpfungPneumokokken")]
        public string pneumokokkenImpfungSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(pneumokokkenImpfung);
            set => pneumokokkenImpfung = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbImpfungPneumokokken")]
        [IstImpfung]
        public JaNein pneumokokkenImpfung
        {
            get => _pneumokokkenImpfung;
            set
            {
                _pneumokokkenImpfung = value;
                HinweisEigenschaftGeaendert(nameof(pneumokokkenImpfung));
            }
        }

        [DataMember(Name = "covid")]
        [Woerterbucheintrag("wbImpfungCovid19")]
        public string covid19ImpfungSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(covid19Impfung);
            set => covid19Impfung = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbImpfungCovid19")]
        [IstImpfung]
        public JaNein covid19Impfung
        {
            get => _covid19Impfung;
            set
            {
                _covid19Impfung = value;
                HinweisEigenschaftGeaendert(nameof(covid19Impfung));
            }
        }

        [DataMember(Name = "zoster")]
        [Woerterbucheintrag("wbImpfungZoster")]
        public string zosterImpfungSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(zosterImpfung);
            set => zosterImpfung = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbImpfungZoster")]
        [IstImpfung]
        public JaNein zosterImpfung
        {
            get => _zosterImpfung;
            set
            {
                _zosterImpfung = value;
                HinweisEigenschaftGeaendert(nameof(zosterImpfung));
            }
        }

        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging { get => true; }

        [KopierenNichtErlaubt]
        public override string xmlAlias { get => BEZEICHNUNGXMLALIAS; }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle { get => _bezeichnungTabelle; }

        public Impfung()
        {
        }

        /// <summary>
        /// Binds a new record to a patient number and an examination date without setting any
        /// vaccination fields.
        /// </summary>
        public Impfung(Int32 patNum, DateTime untersdat)
        {
            this.patnummer = patNum;
            this.untersuchungsdatum = untersdat;
        }


        public bool validierung()
        {
            // The date is only required when at least one vaccination is yes. For example, flu =
            // yes with no date shows the warning and returns false, while all answers unset
            // returns true even with no date.
            if (sindImpfFelderAusgefuellt())
            {
                if (!impfDatumNullable.HasValue)
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungImpfungDatumAngeben"),
                        SprachDateien.ladeZeichenKetten("wbImpfungDatumFehlt"));
                    return false;
                }
            }

            return true;
        }

        private bool sindImpfFelderAusgefuellt()
        {
            // Casts each marked property value to JaNein and stops at the first one counted as
            // yes.
            return holeImpfEigenschaften().Any(x => JaNein.istWertJa((JaNein)x.GetValue(this)));
        }

        private IEnumerable<System.Reflection.PropertyInfo> holeImpfEigenschaften()
        {
            // Uses the runtime type's public properties, so only properties carrying
            // IstImpfungAttribute count as vaccinations for validation and text output.
            return GetType().GetProperties().Where(
                eigenschaft => Attribute.IsDefined(eigenschaft, typeof(IstImpfungAttribute)));
        }

        private string erstelleTextImpfungen()
        {
            var tmpText = string.Empty;

            var impfEigenschaften = holeImpfEigenschaften().ToList();

            List <String> eigenschaftenText = new List<string>();

            // Properties the filled-check rejects are skipped before their value is checked for
            // yes.
            foreach (var eigenschaft in impfEigenschaften.FindAll(pruefeObEigenschaftBefuellt))
            {
                if (JaNein.istWertJa((JaNein)eigenschaft.GetValue(this)))
                {
                    var woerterbuchAttribut =
                        (WoerterbucheintragAttribute)eigenschaft.GetCustomAttribute(typeof(WoerterbucheintragAttribute));
                    // The property's Woerterbucheintrag key is resolved to localized text, so the
                    // list shows vaccination names rather than property names.
                    eigenschaftenText.Add(SprachDateien.ladeZeichenKetten(woerterbuchAttribut.eintragWoerterbuch));
                }
            }
            if (eigenschaftenText.Count > 0)
            {
                // For example, flu and zoster set to yes give their two localized names joined as
                // "name1, name2"; with no yes answers the result stays empty.
                tmpText = String.Join(", ", eigenschaftenText);
            }

            return tmpText;
        }

        private string erstelleTextImpfungArztbrief()
        {
            var resultText = erstelleTextImpfungen();
            if (!String.IsNullOrEmpty(resultText))
            {
                // Fills the "wbImpfungArztbrief" template with the detailed date text and the
                // vaccination list.
                return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbImpfungArztbrief", impfFuzzyDatum.textAusgabeAusfuehrlich, resultText);
            }

            // An empty string is returned when no vaccination is yes, so the letter shows no
            // vaccination sentence with only a date.
            return String.Empty;
        }

        public FeldDefinition impfungenArztbrief(string parameter, DateTime datum, Stamm s)
        {
            string wert = string.Empty;

            // The parameter only acts as a switch: its content is not used, and an empty parameter
            // yields a field with an empty value.
            if (!string.IsNullOrEmpty(parameter))
            {
                // Loads the record stored for the given patient and date with an empty signature
                // and builds the text from that record, not from this instance.
                var tmpImpfung = ladeDatensatz(s, datum, Signatur.LeererWert);
                wert = tmpImpfung.erstelleTextImpfungArztbrief();
            }

            return new FeldDefinition()
            {
                wert = wert,
            };
        }

        protected override void setzeStandardwerte()
        {
        }

        public override bool pruefeObEigenschaftBefuellt(BasisEingabe tmpBasisEingabe, System.Reflection.PropertyInfo eigenschaft)
        {
            // The vaccination date is never counted as a filled property of an Impfung; every
            // other property falls back to the base check.
            if (tmpBasisEingabe is Impfung && eigenschaft.Name == nameof(impfFuzzyDatum))
            {
                return false;
            }

            return base.pruefeObEigenschaftBefuellt(tmpBasisEingabe, eigenschaft);
        }

#region Funktionen zur Abfrage und Speicherung der Patientendaten

        public static string ProzedurDatenLaden = "datenzugriff";

        public static Impfung ladeDatensatz(Stamm stamm, DateTime datum,
            Signatur signatur)
        {
            // Loading, existence checks, saving and date changes all delegate to
            // DatenbehaelterUntersuchungsdaten with the list type and element type as generic
            // arguments.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<ImpfungListe, Impfung>(
                stamm,
                datum,
                signatur);
        }

        public static bool istDatensatzVorhanden(Int32 patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<ImpfungListe, Impfung>(patNum, datum);
        }

        public static void speichereDatensatz(Impfung datensatz)
        {
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<ImpfungListe, Impfung>(datensatz);
        }

        public static void aendereUntersuchungsdatum(Impfung datensatz)
        {
            // Passes the whole record, so the new examination date must already be set on it
            // before this call.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<ImpfungListe, Impfung>(datensatz);
        }
#endregion
    }
}
