/*
 * Abstract view-model base that derives from VmEingabeWeitereBasis and adds nothing beyond an
 * empty public constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;

namespace QuaroVio.Client.EingabeWeitere.BasisKlassen
{
    public abstract class VmEingabeWeitereDatensatzsperreBasis : VmEingabeWeitereBasis
    {
        public VmEingabeWeitereDatensatzsperreBasis()
        {
            
        }
    }
}
