/*
 * Bundles a VmModulBasis view model with a work-area label and a menu label. The constructor
 * stores all three as given, and every property stays settable afterwards.
 */
using QuaroVio.Allgemein.Auflistungen;
using Prism.Mvvm;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class EreignisAnhaeufungViewModel
    {
        public VmModulBasis vmModulBasis { get; set; }

        public string bezeichnungArbeitsbereich { get; set; }

        public string bezeichnungMenue { get; set; }

        public EreignisAnhaeufungViewModel(VmModulBasis vm, string bezAB, string bezM)
        {
            this.vmModulBasis = vm;
            this.bezeichnungArbeitsbereich = bezAB;
            this.bezeichnungMenue = bezM;
        }
    }
}
