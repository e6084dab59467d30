/*
 * Common base for integrity findings: each carries a patient number, and each subclass decides how
 * its finding reads as one text line.
 */
namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public abstract class DatenintegritaetDatensatzBasis : IDatenintegritaetDatensatzBasis
    {
        protected int _patientennummer;

        public int Patientennummer
        {
            get { return _patientennummer; }
            set { _patientennummer = value; }
        }

        public abstract string ErstelleTextPruefung();
    }
}
