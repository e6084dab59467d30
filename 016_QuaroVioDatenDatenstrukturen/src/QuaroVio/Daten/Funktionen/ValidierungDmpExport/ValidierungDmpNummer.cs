using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Proxy.Funktionen;
using QuaroVio.Proxy.Klassen;
using System.Linq;

namespace QuaroVio.Daten.Funktionen.ValidierungDmpExport
{
    public class ValidierungDmpNummer
    {
        private string _dmpNummer;
        private string _patientenMitSelberDmpNummer = string.Empty;

        public string patientenMitSelberDmpNummer 
        {
            get { return _patientenMitSelberDmpNummer; }
            private set { _patientenMitSelberDmpNummer = value; }
        }

        /// <summary>
        /// Prüft, ob die übergebene DMP-Nummer bei einem anderen als den übergebenen Patientenstamm vergeben wurde.
        /// </summary>
        /// <param name="patientenNummer"></param>
        /// <param name="dmpNummer"></param> 
        /// <returns>true: DMP-Nummer bei einem anderen Patientenstamm vergeben;
        /// false: DMP-Nummer bei keinem oder bei demselben Patientenstamm systemweit vergeben</returns>
        public bool IstDmpNummerBeiAnderenPatientenVergeben(int patientenNummer, string dmpNummer)
        {
            // Stored before the empty check so the message text always refers to the number last
            // checked.
            _dmpNummer = dmpNummer;

            // An empty or whitespace number is treated as not taken, and the stored list of other
            // patients is left unchanged from any earlier call.
            if (string.IsNullOrWhiteSpace(_dmpNummer))
            {
                return false;
            }

            // The stored procedure receives the own patient number so it can leave that patient
            // out; the result is read as a comma-separated list of patient numbers, empty when no
            // other patient holds the number.
            patientenMitSelberDmpNummer = (string)AufrufProzedur.rufeProzedurAuf(
                        "dmpexport",
                        "validiere_dmp_nummer", patientenNummer, _dmpNummer);

            if (!string.IsNullOrWhiteSpace(patientenMitSelberDmpNummer))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Erstellt die Meldung, dass die DMP-Nummer bereits vergeben ist
        /// </summary>
        /// <returns>Benachrichtigung an den Anwender</returns>
        public string ErstelleMeldungDmpNummerVergeben()
        {
            // Turns the comma-separated list into one bullet line per patient, e.g. "12,34"
            // becomes "- 12\n- 34"; this relies on an earlier check having filled the list.
            var patientenNummerString = string.Join("\n", patientenMitSelberDmpNummer.Split(',').Select(x => "- " + x));

            return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                "wbMeldungEmilDMPDmpNummerVergeben", _dmpNummer, patientenNummerString);
        }
    }
}
