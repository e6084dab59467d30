/*
 * Abstract base class holding one string value, wert, which starts as an empty string, not null.
 */
namespace QuaroVio.Client.Allgemein.BasisKlassen.EreignisAnhaeufung
{
    public abstract class MemofeldBearbeitenBasis
    {
        string _wert = string.Empty;
        public string wert { get { return _wert; } set { _wert = value; } }

        protected MemofeldBearbeitenBasis()
        {
        }
    }
}
