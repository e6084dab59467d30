/*
 * Tree node for one group in a hierarchy of medicinal-product groups. It shows the group's text,
 * and it tracks its depth below the root group in ebene. When its children are loaded, it first
 * asks the owning VmTreeViewHauptglied for subgroups. If there are none, it adds preparation nodes
 * read from an embedded XML resource instead. Nested groups find that root node by climbing the
 * parent chain.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Reflection;

using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Glieder;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Praeps;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;



namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.RoteListe
{
    public class VmTreeViewGlied : VmTreeViewItemBasis
    {
        private readonly glied _glied;
        private int _ebene;

        /// <summary>
        /// Joins the text fragments of gugtxt with no separator, so text split into several parts
        /// reads as one string.
        /// </summary>
        public string bezeichnung
        {
            get { return string.Join(string.Empty, _glied.gugtxt.Text); }
        }

        /// <summary>
        /// Built the same way from gugl. ladeKinder uses this value as the lookup key for subgroups
        /// and as the suffix of the preparation prefix.
        /// </summary>
        public string untergruppe 
        {
            get { return string.Join(string.Empty, _glied.gugl.Text); }
        }

        /// <summary>
        /// Depth below the root group. It is 0 for a node created directly under a
        /// VmTreeViewHauptglied and the parent's depth plus one otherwise, giving root → 0 → 1 → 2
        /// for three nested groups.
        /// </summary>
        public int ebene
        {
            get { return _ebene; }
            private set { _ebene = value; }
        }

        /// <summary>
        /// Defaults kinderladen to true. The flag is only passed on to the base class.
        /// </summary>
        public VmTreeViewGlied(glied Glied, VmTreeViewHauptglied hauptglied) : this(Glied, hauptglied, true) { }

        public VmTreeViewGlied(glied Glied, VmTreeViewHauptglied hauptglied, bool kinderladen) : base(hauptglied, kinderladen) 
        {
            _glied = Glied;
            ebene = 0;
        }

        public VmTreeViewGlied(glied Glied, VmTreeViewGlied elternTeil) : base(elternTeil, true) 
        {
            _glied = Glied;
            ebene = elternTeil.ebene + 1;
        }

        public void fuegeKindHinzu(VmTreeViewPraeparat neuesPraeparat)
        {
            this.kinder.Add(neuesPraeparat);
        }

        /// <summary>
        /// Casts every child to VmTreeViewPraeparat, so it may only run while the node holds
        /// nothing but preparation nodes; a subgroup child makes the cast throw. The order comes
        /// from string.CompareTo on bezeichnung, which is culture-sensitive. The sorted nodes are
        /// re-added to the same kinder collection rather than replacing it.
        /// </summary>
        public void sortierePraeparate()
        {
            List<VmTreeViewPraeparat> kinderPraeps = this.kinder.Cast<VmTreeViewPraeparat>().ToList();
            kinderPraeps.Sort((x, y) => x.bezeichnung.CompareTo(y.bezeichnung));

            this.kinder.Clear();
            foreach (VmTreeViewPraeparat praeparat in kinderPraeps)
                this.kinder.Add(praeparat);
        }

        /// <summary>
        /// Recursively walks up the parent chain until a parent is a VmTreeViewHauptglied. Every
        /// element visited must be a VmTreeViewGlied, because the as-cast result is dereferenced
        /// without a check.
        /// </summary>
        private VmTreeViewHauptglied ermittleHauptglied(VmTreeViewItemBasis element)
        {
            VmTreeViewGlied ele = element as VmTreeViewGlied;
            VmTreeViewHauptglied ret = ele.elternTeil as VmTreeViewHauptglied;
            if (ret != null)
                return ret;
            else
                return ermittleHauptglied(ele.elternTeil);
        }

        protected override void ladeKinder()
        {
            VmTreeViewHauptglied hauptglied = ermittleHauptglied(this);
            // The root group supplies the subgroups registered under this node's untergruppe.
            List<glied> xGlieder = hauptglied.ladeGlieder(this.untergruppe);

            if (xGlieder.Count > 0)
            {
                foreach (glied gli in xGlieder)
                    kinder.Add(new VmTreeViewGlied(gli, this));
            }
            else
            {
                // Preparations match by prefix. With hauptgliederung "12" and untergruppe "03" the
                // key is "1203", which selects hgl values "1203" and "120301" but not "1204".
                string schluessel = hauptglied.hauptgliederung + this.untergruppe;
                // The whole resource is loaded and filtered again on every call of ladeKinder.
                IEnumerable<XElement> allePraeparate = XDocument.Load(Assembly.Load("QuaroVio.Client.Allgemein.Xml").GetManifestResourceStream("QuaroVio.Client.Allgemein.Xml.RoteListe.2026-3_praeps.xml")).Root.Elements("praep")
                                                      .Where(el => ((string)el.Attribute("hgl")).StartsWith(schluessel));

                // One serializer is reused for all matching elements. Each element is deserialized
                // from its own reader into a praep and wrapped as a child node with this group as
                // parent.
                XmlSerializer s = new XmlSerializer(typeof(praep));
                foreach (XElement allePraeparat in allePraeparate)
                {
                    praep x = s.Deserialize(allePraeparat.CreateReader()) as praep;
                    kinder.Add(new VmTreeViewPraeparat(x, this));
                }
            }
        }
    }
}
