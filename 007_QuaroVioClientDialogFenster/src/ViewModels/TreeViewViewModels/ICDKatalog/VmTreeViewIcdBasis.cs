/*
 * Wraps one catalog Class as a tree node and turns its Rubric entries into display text. Each
 * rubric is selected by its kind string. erstelleListeInhalt, ladeInhaltRubrik and
 * ladeBeschriftungRubrik differ in how much of the matching rubrics they flatten into strings.
 * Looking up other classes by code is passed up the parent chain through ladeKlasse, so derived
 * nodes reach the catalog without holding it themselves.
 */
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.ICDKatalog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog
{
    public class VmTreeViewIcdBasis : VmTreeViewItemBasis
    {
        #region Membervariablen
        /// <summary>
        /// This is the catalog entry that every text property reads from. The two constructors
        /// without a Class leave it null unless a derived type assigns it.
        /// </summary>
        protected Class _klasse;
        #endregion

        #region Eigenschaften
        public string bezeichnung => _klasse.code;
        /// <summary>
        /// This is recomputed on every read from the first rubric of kind "preferred".
        /// </summary>
        public string beschriftung => ladeBeschriftungRubrik();

        /// <summary>
        /// Each of these lists is rebuilt on every read, keeping only rubrics whose kind equals the
        /// given string.
        /// </summary>
        public List<string> inklusive => erstelleListeInhalt("inclusion");
        public List<string> exklusive => erstelleListeInhalt("exclusion");
        public List<string> kodierHinweise => erstelleListeInhalt("coding-hint");
        public List<string> notizen => erstelleListeInhalt("note");
        #endregion

        #region Konstruktoren
        public VmTreeViewIcdBasis(VmTreeViewIcdBasis elternTeil, bool kinderNachLaden)
            : base(elternTeil, kinderNachLaden)
        {
        }

        public VmTreeViewIcdBasis(VmTreeViewIcdBasis elternTeil)
            : this(elternTeil, true)
        {

        }

        public VmTreeViewIcdBasis(Class klasse, VmTreeViewIcdBasis elternTeil)
            : base(elternTeil, true)
        {
            _klasse = klasse;
        }
        #endregion

        #region Methoden
        // Spezielle Ausnahmefälle, die wiederholt auftreten
        // Label.Items => suche nach bestimmter Ausprägung anhand der Übergebenen 'art'
        protected List<string> erstelleListeInhalt(string art)
        {
            List<string> ergebnis = new List<string>();
            try
            {
                // For every rubric of the given kind, each label adds either the texts of all its
                // Para items or, if it has none, its own text. For example, a label with two Para
                // items yields two entries, and a label with only plain text yields one.
                _klasse.Rubric.Where(x => x.kind == art)
                              .ToList().ForEach(x =>
                                  x.Label.ToList().ForEach(y =>
                                    { 
                                        if (y.Items != null)
                                        { 
                                            if (y.Items.ToList().Where(z => z.GetType() == typeof(Para)).ToList().Count > 0)
                                            {
                                                y.Items.ToList().Where(z => z.GetType() == typeof(Para)).ToList().ForEach(z =>
                                                {
                                                    Para para = (Para)z;
                                                    ergebnis.Add(string.Join(string.Empty, para.Text));
                                                });
                                                // This leaves only the lambda for this label, so the
                                                // label's own text is not added as well. The outer
                                                // loops continue with the next label.
                                                return;
                                            }
                                        }
                                        ergebnis.Add(string.Join(string.Empty, y.Text)); 
                                    }));
            }
            catch (Exception e)
            {
                // Any exception, such as a null Rubric array, is only written out, and the entries
                // gathered so far are returned.
                Testausgabe.schreibeZeile(e.Message ?? "");
            }
            return ergebnis;
        }

        // Diese Methode lädt die Klasse einer bestimmten Unterklasse anhand des codes.
        // Bei Unterklassen = codeGebietLetzt codeUnterklStart-codeUnterklEnde.code
        // Dabei muss auch die class im Code mitgeliefert werden, um zwischen moduklassenIntro/Kategorie unterscheiden zu können
        public virtual Class ladeKlasse(string code, string klasse) => ((VmTreeViewIcdBasis)elternTeil).ladeKlasse(code, klasse);

        // Gibt diese Klasse für evtl. Ebenen anderer ViewModel zurück, vor allem gedacht für VmTreeViewKategorien
        public virtual VmTreeViewIcdBasis ladeKlasseEbene() => this;


        /// <summary>
        /// All overloads end in the two-argument version. Without an art, the kind "preferred" is
        /// used.
        /// </summary>
        public string ladeBeschriftungRubrik() => ladeBeschriftungRubrik(_klasse);
        public string ladeBeschriftungRubrik(Class klasse) => ladeBeschriftungRubrik(klasse, "preferred");
        public string ladeBeschriftungRubrik(string art) => ladeBeschriftungRubrik(_klasse, art);

        public List<string> ladeInhaltRubrik(string art) => ladeInhaltRubrik(_klasse, art);
        public List<string> ladeInhaltRubrik(Class klasse, string art)
        {
            List<string> ergebnis = new List<string>();
            // Unlike erstelleListeInhalt, this takes only the first label's text per rubric and
            // ignores Para items. A rubric without labels makes First throw, and nothing is caught
            // here.
            klasse.Rubric.Where(x => x.kind == art).ToList().ForEach(x => ergebnis.Add(string.Join(string.Empty, x.Label.First().Text)));
            return ergebnis;
        }

        public string ladeBeschriftungRubrik(Class klasse, string art)
        {
            // This uses the first matching rubric and its first label. If no rubric of that kind
            // exists, First throws InvalidOperationException to the caller.
            return string.Join(string.Empty, klasse.Rubric.Where(x => x.kind == art).First().Label.First().Text);
        }
        #endregion
    }
}
