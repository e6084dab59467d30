/*
 * Tree node for a directory, created under a drive node or another directory node. Loading its
 * children requests the subdirectories of its full path and adds a node for each, so the tree can
 * be opened level by level.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Proxy;

namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels
{
    public class VmTreeViewVerzeichnis : VmTreeViewItemBasis
    {
        private readonly DatenModel.Verzeichnis _verzeichnis;

        public string nameVerzeichns
        {
            get { return _verzeichnis.nameVerzeichnis; }
        }

        public VmTreeViewVerzeichnis(DatenModel.Verzeichnis verzeichnis, VmTreeViewLaufwerk laufwerk) : base(laufwerk, true) 
        {
            _verzeichnis = verzeichnis;
        }

        public VmTreeViewVerzeichnis(DatenModel.Verzeichnis verzeichnis, VmTreeViewVerzeichnis elternVerzeichnis) : base(elternVerzeichnis, true) 
        {
            _verzeichnis = verzeichnis;
        }

        protected override void ladeKinder()
        {
            AuflistungenAllgemein.VerzeichnisZugriffFehler fehlerZugriff;
            // Uses the same per-entry error check as the drive node. Each entry either becomes a
            // child carrying its name and full path, which that child then uses for its own
            // lookup, or triggers an error message.
            ServerStatisch.funktionenClient.ladeVerzeichnisse(_verzeichnis.vollstaendigerPfad, out fehlerZugriff).ForEach(x =>
            {
                if (fehlerZugriff == 0)
                    kinder.Add(new VmTreeViewVerzeichnis(new DatenModel.Verzeichnis(x.Name, x.FullName), this));
                else
                    MeldungFehler.meldung(fehlerZugriff.ToString());
            });
        }

        /// <summary>
        /// Returns the full path, whereas the drive node returns only its name.
        /// </summary>
        public override string ToString()
        {
            return _verzeichnis.vollstaendigerPfad;
        }
    }
}
