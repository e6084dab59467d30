/*
 * Presents a hauptglied as a tree-view node that exposes its gtxt and ghgl and builds
 * VmTreeViewGlied children from its glied entries. Children arrive either through the overridden
 * ladeKinder, which takes only the two-character codes, or through istGliedEnthalten, which adds a
 * missing one on demand. ladeGlieder returns the entries one level below a given code without
 * creating nodes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Glieder;

namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.RoteListe
{
    public class VmTreeViewHauptglied : VmTreeViewItemBasis
    {
        #region Felder

        private readonly hauptglied _hauptglied;
        #endregion
        #region ÖFFENTLICHE EIGENSCHAFTEN

        /// <summary>
        /// Because this hides the base bezeichnung with new, only access through this type yields
        /// gtxt; access through VmTreeViewItemBasis still reaches the base member.
        /// </summary>
        public new string bezeichnung => _hauptglied.gtxt;

        public string hauptgliederung => _hauptglied.ghgl;

        #endregion

        #region KONSTRUKTOREN

        public VmTreeViewHauptglied(hauptglied haupt) : this(haupt, true) { }

        public VmTreeViewHauptglied(hauptglied haupt, bool nachladen) : base(null, nachladen)
        {
            this._hauptglied = haupt;
        }

        #endregion
        #region METHODEN

        private void fuegeKindHinzu(VmTreeViewGlied gliedNeu)
        {
            kinder.Add(gliedNeu);
        }

        public VmTreeViewGlied istGliedEnthalten(glied gliedPruefung)
        {
            // Looks for a child whose untergruppe equals the joined code text; if several match,
            // the first one is reused.
            var neuesGlied = kinder.Cast<VmTreeViewGlied>().Where(
                x => x.untergruppe == string.Join
                (string.Empty, gliedPruefung.gugl.Text)).FirstOrDefault();

            if (neuesGlied == null)
            {
                // Passes nachladen false explicitly, whereas ladeKinder uses the shorter
                // constructor.
                neuesGlied = new VmTreeViewGlied(gliedPruefung, this, false);
                fuegeKindHinzu(neuesGlied);
            }

            return neuesGlied;
        }

        public List<glied> ladeGlieder(string schluessel)
        {
            // Matches codes made of the whole key followed by one digit and a final dot;
            // anchored at the start, key "12" matches codes such as "123.".
            return _hauptglied.glied.Where(x => Regex.IsMatch(string.Join(string.Empty, x.gugl.Text),
                                                                   "^" + schluessel + @"\d\.$")).ToList();
        }

        protected override void ladeKinder()
        {
            // A joined code of length 2 marks the top level: "12" becomes a child here, while
            // "123." is left for ladeGlieder with key "12".
            foreach (var glied in _hauptglied.glied.Where(x => string.Join(string.Empty, x.gugl.Text).Length == 2))
            {
                kinder.Add(new VmTreeViewGlied(glied, this));
            }
        }
        #endregion
    }
}
