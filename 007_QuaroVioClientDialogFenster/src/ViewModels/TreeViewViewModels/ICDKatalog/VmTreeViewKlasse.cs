/*
 * Represents a top-level catalog class under the root node, whose children are one
 * VmTreeViewUnterklasse per SubClass entry. Its unterklassen text summarises the covered code
 * range using the first and last subclass codes.
 */
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.ICDKatalog;
using System;
using System.Linq;

namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog
{
    public class VmTreeViewKlasse : VmTreeViewIcdBasis
    {
        #region Eigenschaften
        public override bool istSelektiert
        {
            get => base.istSelektiert; 
            set
            {
                // This runs on every assignment, whether true or false, before the base setter.
                entferneDummyLadeKinder();
                base.istSelektiert = value;
            }
        }

        /// <summary>
        /// Takes the first three characters of the first code and characters four to six of the
        /// last. For "A00-A09" and "A80-A89", this gives "A00 - A89". Codes shorter than seven
        /// characters make Substring throw, as does a null SubClass.
        /// </summary>
        public string unterklassen => _klasse.SubClass.First().code.Substring(0, 3) + " - " + _klasse.SubClass.Last().code.Substring(4, 3);
        #endregion

        #region Konstruktoren
        public VmTreeViewKlasse(Class klasse, VmTreeViewWurzel icdWurzel)
            : base(klasse, icdWurzel)
        {
        }
        #endregion

        #region Methoden
        protected override void ladeKinder()
        {
            try
            {
                #region Ladefunktion für Details
                if (_klasse.SubClass != null)
                {
                    _klasse.SubClass.ToList().ForEach(x =>
                        kinder.Add(new VmTreeViewUnterklasse(x, this))
                    );
                }
                #endregion
            }
            catch (Exception e)
            {
                // Failures while building children are only logged. Any children added before the
                // error stay in place.
                Testausgabe.schreibeZeile(e.Message ?? "");
            }
        }
        #endregion
    }
}
