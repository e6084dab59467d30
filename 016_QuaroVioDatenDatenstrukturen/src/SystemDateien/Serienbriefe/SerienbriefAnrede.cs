/*
 * Turns a raw salutation template into text for one patient by replacing a placeholder token with
 * master data. Each option loaded from the XML list has a speicherWert, and that value decides
 * which single token ersetze swaps: the first name, the last name, or a gender-dependent token.
 * The text for a gender token comes from the SerienbriefAnredeGeschlecht option for the patient's
 * gender, read through the property named in ersetzungEigenschaft. ladeListe also rewrites each
 * option's long label with its male and female replacement texts, and holeOption fetches one
 * option by its stored value.
 */
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe
{
    [DataContract(Name = "optionAnrede", Namespace = "")]
    public class SerienbriefAnrede : AuswahlOption
    {
        private SerienbriefAnredeGeschlechtListe lstSerienbriefAnredeGeschlechtListe =
            SerienbriefAnredeGeschlecht.ladeListe();

        protected string _ersetzungEigenschaft = string.Empty;

        /// <summary>
        /// Name of the property that holeErsetzungGeschlecht reads from the matching gender option
        /// to get the replacement text; setting it raises a change notice.
        /// </summary>
        [DataMember(Name = "ersetzung", Order = 1)]
        public string ersetzungEigenschaft
        {
            get => _ersetzungEigenschaft;
            set
            {
                _ersetzungEigenschaft = value;
                HinweisEigenschaftGeaendert("ersetzungEigenschaft");
            }
        }

        private const string SPEICHERWERTVORNAME = "VORNAME";
        private const string SPEICHERWERTNACHNAME = "NACHNAME";
        private const string SPEICHERWERTR = "(r)";
        private const string SPEICHERWERTHERRFRAU = "HERR/FRAU";

        /// <summary>
        /// Only the token equal to this option's own speicherWert is replaced, and String.Replace
        /// swaps every case-sensitive occurrence. For example, with speicherWert "NACHNAME" and the
        /// template "Liebe(r) NACHNAME", only NACHNAME becomes the trimmed surname and "(r)" stays
        /// as it is. Any other speicherWert returns the template unchanged.
        /// </summary>
        public string ersetze(string anredeRoh, Stamm stamm)
        {
            var ergebnis = anredeRoh;
            switch (speicherWert)
            {
                case SPEICHERWERTVORNAME:
                    ergebnis = ergebnis.Replace(SPEICHERWERTVORNAME, stamm.vornameTrim);
                    break;

                case SPEICHERWERTNACHNAME:
                    ergebnis = ergebnis.Replace(SPEICHERWERTNACHNAME, stamm.nachnameTrim);
                    break;

                case SPEICHERWERTR:
                    ergebnis = ersetzeGeschlechtspezifisch(ergebnis, stamm.geschlechtFaul, SPEICHERWERTR);
                    break;

                case SPEICHERWERTHERRFRAU:
                    ergebnis = ersetzeGeschlechtspezifisch(ergebnis, stamm.geschlechtFaul, SPEICHERWERTHERRFRAU);
                    break;
            }

            return ergebnis;
        }

        /// <summary>
        /// Both gender tokens get the same gender-specific text; only the token being searched for
        /// differs.
        /// </summary>
        private string ersetzeGeschlechtspezifisch(string ergebnis, GeschlechtFaul geschlecht, string speicherwert)
        {
            return ergebnis.Replace(speicherwert, holeErsetzungGeschlecht(holeSpeicherwertGeschlecht(geschlecht)));
        }

        /// <summary>
        /// The checks run in sequence without else, so a later match overrides an earlier one:
        /// divers wins over weiblich, and weiblich wins over männlich. If none matches, the empty
        /// string is passed on to the option lookup.
        /// </summary>
        private string holeSpeicherwertGeschlecht(GeschlechtFaul geschlecht)
        {
            var speicherwert = string.Empty;
            if (geschlecht.istSozialesGeschlechtMaennlich()) speicherwert = "M";
            if (geschlecht.istSozialesGeschlechtWeiblich()) speicherwert = "W";
            if (geschlecht.istGeschlechtDivers()) speicherwert = "D";
            return speicherwert;
        }

        private string holeErsetzungGeschlecht(string speicherwert)
        {
            var ersetzung = string.Empty;
            var optAnredeGeschlecht = SerienbriefAnredeGeschlecht.holeOption(speicherwert);
            // When no gender option is found for the code, the token is replaced by an empty
            // string.
            if (optAnredeGeschlecht != null)
            {
                ersetzung = optAnredeGeschlecht.holeEigenschaft(ersetzungEigenschaft);
            }

            return ersetzung;
        }

        public static SerienbriefAnredeListe ladeListe()
        {
            var datenzugriff = new DatenbehaelterXml<SerienbriefAnredeListe, SerienbriefAnrede>
            {
                xmlDatei = "Serienbrief.SerienbriefAnrede"
            };
            var optListe = datenzugriff.ladeListe();
            if (optListe != null)
            {
                // Each long label is rewritten with this option's male and female replacement
                // texts, looked up directly with the codes "M" and "W" rather than from a patient.
                foreach (SerienbriefAnrede optAnrede in optListe)
                {
                    optAnrede.bezeichnungLang = ZeichenkettenErsetzung.ersetzeZeichenkette(optAnrede.bezeichnungLang,
                        optAnrede.holeErsetzungGeschlecht("M"),
                        optAnrede.holeErsetzungGeschlecht("W"));
                }
            }

            return optListe;
        }

        public static SerienbriefAnrede holeOption(string wertSpeicherung)
        {
            var datenzugriff = new DatenbehaelterXml<SerienbriefAnredeListe, SerienbriefAnrede>
            {
                xmlDatei = "Serienbrief.SerienbriefAnrede",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };


            return datenzugriff.ladeDatensatz();
        }
    }
}
