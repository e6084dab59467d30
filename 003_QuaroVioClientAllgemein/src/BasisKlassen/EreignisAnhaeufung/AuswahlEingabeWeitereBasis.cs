/*
 * Declares an empty abstract base class that can only be subclassed.
 */
namespace QuaroVio.Client.Allgemein.BasisKlassen.EreignisAnhaeufung
{
    public abstract class AuswahlEingabeWeitereBasis
    {
        protected AuswahlEingabeWeitereBasis()
        {
        }
    }
}
