/*
 * Plain data holder that RufeProzessAuf fills with a finished program's exit code, its standard
 * output and its standard error text. All three properties are public to read and set.
 */
namespace QuaroVio.Datenbankdienst
{
    public class ProzessErgebnis
    {
        private int rueckgabewertProzess;
        private string ausgabe;
        private string fehlermeldung;

        #region Eigenschaften

        /// <summary>
        /// Taken from Process.ExitCode. UeberpruefeStartFertig treats 0 as a running server.
        /// </summary>
        public int RueckgabewertProzess
        {
            get
            {
                return rueckgabewertProzess;
            }
            set
            {
                rueckgabewertProzess = value;
            }
        }

        public string Ausgabe
        {
            get
            {
                return ausgabe;
            }
            set
            {
                ausgabe = value;
            }
        }

        public string Fehlermeldung
        {
            get
            {
                return fehlermeldung;
            }
            set
            {
                fehlermeldung = value;
            }
        }

        #endregion Eigenschaften
    }
}
