/*
 * Represents a ClaML class whose code contains a hyphen as a tree node, and builds its children in
 * ladeKinder. The node looks up its own "block" class by code through ladeKlasse. That class's
 * SubClass entries are then split: codes containing a hyphen become nested nodes of this type, and
 * the rest are looked up as "category" classes. Each node also keeps a link to the enclosing
 * VmTreeViewKlasse, taken directly from the constructor or found by walking up the parent chain.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.ICDKatalog;
using System.Linq;
using QuaroVio.Daten.Allgemein.Funktionen;


namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog
{
    public class VmTreeViewUnterklasse : VmTreeViewIcdBasis
    {
        #region Felder

        private SubClass _unterklasse;
        private Class _block;
        private VmTreeViewKlasse _uebergeordneteKlasse;

        #endregion

        #region Eigenschaften

        public string bezeichnung => _unterklasse.code;
        public VmTreeViewKlasse uebergeordneteKlasse => _uebergeordneteKlasse;
        public string bezeichnungBlock => ladeBeschriftungRubrik(_block);
        #endregion

        #region Konstruktoren

        public VmTreeViewUnterklasse(SubClass unterklasse, VmTreeViewKlasse icdKlasse)
            : base(icdKlasse)
        {
            try
            {
                _unterklasse = unterklasse;
                // This looks up the block through the parent's ladeKlasse. Any exception here is
                // caught below and only written to test output, so fields assigned after the
                // failing step stay unset.
                _block = ((VmTreeViewKlasse)elternTeil).ladeKlasse(_unterklasse.code, "block");
                entferneDummyLadeKinder();
                _uebergeordneteKlasse = icdKlasse;
            }
            catch (System.Exception e)
            {
                QuaroVio.Allgemein.Funktionen.Ausgaben.Testausgabe.schreibeZeile($"Konstruktor {e.Message}\n {e.StackTrace}\n {e.Data}\n {e.InnerException == null}");
            }
        }

        public VmTreeViewUnterklasse(SubClass unterklasse, VmTreeViewUnterklasse icdUnterklasse)
            : base(icdUnterklasse)
        {
            _unterklasse = unterklasse;
            // Unlike the other constructor, this one calls the node's own ladeKlasse and does not
            // catch exceptions.
            _block = ladeKlasse(_unterklasse.code, "block");
            entferneDummyLadeKinder();
            _uebergeordneteKlasse = sucheUebergeordneteKlasse();
        }

        /// <summary>
        /// Recurses upward until it reaches a parent whose exact runtime type is VmTreeViewKlasse.
        /// Example: a node nested in another hyphenated node under a chapter node returns that
        /// chapter node after two steps.
        /// </summary>
        private VmTreeViewKlasse sucheUebergeordneteKlasse()
        {
            if (elternTeil.GetType() == typeof(VmTreeViewKlasse))
            {
                return (elternTeil as VmTreeViewKlasse);
            }
            else
            {
                return ((VmTreeViewUnterklasse)elternTeil).sucheUebergeordneteKlasse();
            }
        }
        #endregion

        #region Funktionen

        /// <summary>
        /// Enthält der Block weitere Unterklassen (Codes mit Bindestrich), also Elemente der eigenen Art
        /// </summary>
        public bool enthaeltSichSelbst()
        {
            // A null SubClass list yields false instead of throwing.
            return _block.SubClass != null && _block.SubClass.Any(x => x.code.Contains("-"));
        }

        #region Zusätzlich Implementiert IVmLadeKinder
        protected override void ladeKinder()
        {
            // Example: the entries "A00-A09" and "A00" produce one nested node of this type and
            // one VmTreeViewKategorie built from the "category" class with code "A00".
            _block.SubClass.ToList().ForEach(x =>
            {
                if (x.code.Contains("-"))
                {
                    kinder.Add(new VmTreeViewUnterklasse(x, this));
                }
                else
                {
                    Class klasse = this.ladeKlasse(x.code, "category");
                    kinder.Add(new VmTreeViewKategorie(klasse, this));
                }
            });
        }
        #endregion
        #endregion
    }
}
