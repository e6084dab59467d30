/*
 * Root tree node for a drive, created with no parent. When its children are loaded, it asks the
 * server client functions for the drive's directories and adds one VmTreeViewVerzeichnis per
 * entry.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.DialogFenster.DatenModel;
using QuaroVio.Proxy;

namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels
{
    public class VmTreeViewLaufwerk : VmTreeViewItemBasis
    {
        private readonly Laufwerk _laufwerk;

        public string nameLaufwerk
        {
            get { return _laufwerk.nameLaufwerk; }
        }

        public VmTreeViewLaufwerk(Laufwerk laufwerk) : base(null, true) 
        {
            _laufwerk = laufwerk;
        }

        protected override void ladeKinder()
        {
            AuflistungenAllgemein.VerzeichnisZugriffFehler fehlerZugriff;
            // The access error from the out parameter is checked once per returned entry. Zero
            // adds a child; any other value shows its name as an error message, once for each
            // entry. An empty result adds nothing and shows nothing.
            ServerStatisch.funktionenClient.ladeVerzeichnisse(nameLaufwerk, out fehlerZugriff).ForEach(x =>
            {
                if (fehlerZugriff == 0)
                    kinder.Add(new VmTreeViewVerzeichnis(new Verzeichnis(x.Name, x.FullName), this));
                else
                    MeldungFehler.meldung(fehlerZugriff.ToString());
            });
        }

        public override string ToString()
        {
            return nameLaufwerk;
        }
    }
}
