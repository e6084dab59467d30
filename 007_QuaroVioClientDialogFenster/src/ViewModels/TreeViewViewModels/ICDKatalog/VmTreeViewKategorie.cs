/*
 * Models a category node whose children come from the SubClass codes of its class, each resolved
 * through ladeKlasse with the kind "category". A subclass and its own subclasses are added side by
 * side under the same node. ladeKlasseEbene climbs through category parents to the nearest
 * VmTreeViewUnterklasse.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.ICDKatalog;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog
{
    public class VmTreeViewKategorie : VmTreeViewIcdBasis
    {
        /// <summary>
        /// These read only the first label of each rubric, unlike the inherited inklusive and
        /// related lists, which also unpack Para items.
        /// </summary>
        public List<string> inklusiveKategorie => ladeInhaltRubrik("inclusion");
        public List<string> exklusiveKategorie => ladeInhaltRubrik("exclusion");
        public List<string> kodierHinweiseKategorie => ladeInhaltRubrik("coding-hint");
        public List<string> notizenKategorie => ladeInhaltRubrik("note");

        public string beschriftungAusfuehrlich => erstelleBeschriftungAusfuehrlich();

        public VmTreeViewKategorie(Class klasse, VmTreeViewUnterklasse icdUnterklasse)
            : base(klasse, icdUnterklasse)
        {
            // Only categories hung directly under a VmTreeViewUnterklasse call this. Nested
            // categories built by ladeKinder use the other constructor and skip it.
            entferneDummyLadeKinder();
        }

        public VmTreeViewKategorie(Class klasse, VmTreeViewKategorie icdKategorie)
            : base(klasse, icdKategorie)
        {
        }

        public string erstelleBeschriftungAusfuehrlich()
        {
            string beschrift = beschriftung;
            // Only one level of prefix is added. With a category parent labelled "A" and this
            // label "B", the result is "A: B".
            if (elternTeilGleich())
                beschrift = ((VmTreeViewKategorie)elternTeil).beschriftung + ": " + beschrift;
            return beschrift;
        }


        protected override void ladeKinder()
        {
            #region Ladefunktion für Details
            if (_klasse.SubClass != null)
            {
                _klasse.SubClass.ToList().ForEach(x =>
                {
                    Class kat = ladeKlasse(x.code, "category");
                    // Both the subclass and each of its own subclasses become direct children of
                    // this node, so two catalog levels appear flat under it in code order.
                    kinder.Add(new VmTreeViewKategorie(kat, this));

                    SubClass[] subClasses = kat.SubClass;

                    if (subClasses != null)
                        subClasses
                            .ToList()
                            .ForEach(y =>
                                kinder.Add(new VmTreeViewKategorie(ladeKlasse(y.code, "category"), this)));
                });
            }
            #endregion
        }

        // Methode überschreiben => neu zurückgegeben wird die VmTreeViewUnterklasse bzw. VmTreeViewKategorie statt class
        public override VmTreeViewIcdBasis ladeKlasseEbene()
        {
            // VmTreeViewUnterklasse oder VmTreeViewKategorie zurückgeben
            if (elternTeil.GetType() == typeof(VmTreeViewUnterklasse))
                return (VmTreeViewUnterklasse)elternTeil;
            else
                return ((VmTreeViewIcdBasis)elternTeil).ladeKlasseEbene();
        }
    }
}
