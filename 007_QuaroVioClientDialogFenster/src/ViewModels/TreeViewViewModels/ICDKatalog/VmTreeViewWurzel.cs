/*
 * Forms the root of the catalogue tree from a ClaML document. It shows the title name and version,
 * and starts out expanded and selected. Its children are one VmTreeViewKlasse per class of kind
 * "chapter", and it answers class lookups by kind and code.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.ICDKatalog;
using System.Linq;

namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog
{
    public class VmTreeViewWurzel : VmTreeViewIcdBasis
    {
        #region Felder

        private ClaML _claml;

        #endregion

        #region Eigenschaften

        public string bezeichnung
        {
            get
            {
                // Example: name "Katalog" with version "1.0" yields "Katalog (1.0)".
                return _claml.Title.name + " (" + _claml.Title.version + ")";
            }
        }

        public string info
        {
            get
            {
                // Joining a single element returns Value unchanged, and a null Value becomes an
                // empty string.
                return string.Join(string.Empty, new string[] { _claml.Title.Value });
            }
        }
        #endregion

        #region Konstruktoren
        public VmTreeViewWurzel(ClaML claml)
            : base(null, true)
        {
            _claml = claml;
            istAusgeklappt = true;
            istSelektiert = true;
        }
        #endregion

        #region Funktionen

        #region Zusätzlich Implementiert IVmLadeKinder
        protected override void ladeKinder()
        {
            _claml.Class.Where(x => x.kind == "chapter").ToList().ForEach(x =>
            {
                this.kinder.Add(new VmTreeViewKlasse(x, this));
            });
        }
        /// <summary>
        /// Lädt eine bestimmte Klasse 
        /// </summary>
        /// <param name="code">Gesuchte Code</param>
        /// <param name="art">Art der gesuchten Klasse</param>
        /// <returns>Gesuchte Klasse</returns>
        public override Class ladeKlasse(string code, string art)
        {
            // First throws InvalidOperationException if no class matches both kind and code, so
            // callers must pass a pair that exists.
            return _claml.Class.Where(x => x.kind == art && x.code == code).First();
        }
        #endregion

        #endregion
    }
}
