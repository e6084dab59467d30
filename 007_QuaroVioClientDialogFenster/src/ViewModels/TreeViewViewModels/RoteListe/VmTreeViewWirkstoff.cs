/*
 * Builds an active-substance node that either stands alone or sits under a preparation node. As a
 * standalone node, it loads its preparations from two embedded XML resources. Substance elements
 * are matched by their sinda text against bezeichnung, and each match's scod selects the
 * preparations whose awb code equals it. As a child of a preparation, it resolves a
 * RoteListeMedikament by scod and asks the parent whether that substance is already assigned. If
 * it is, the node gets an empty object instead.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Praeps;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Stoffe;
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.RoteListe
{
    public class VmTreeViewWirkstoff : VmTreeViewItemBasis
    {
        private readonly stoff _stoff;

        private RoteListeMedikament _medikament;

        /// <summary>
        /// Nodes without a parent show the sinda text, or an empty string when it is missing. Nodes
        /// with a parent show the skb text, which throws if skb is null.
        /// </summary>
        public string bezeichnung => !elternTeilVorhanden ?
                                    _stoff.sinda?.Text != null ? string.Join(string.Empty, _stoff.sinda.Text) : string.Empty :
                                    string.Join(string.Empty, _stoff.skb.Text);
        
        public string wirkstoffCode => _stoff.scod;

        public RoteListeMedikament medikament
        {
            get => _medikament;
            private set
            {
                _medikament = value;
            }
        }

        public VmTreeViewWirkstoff(stoff Stoff)
            : this(Stoff, true)
        {
        }

        /// <summary>
        /// Null is passed as the parent, so bezeichnung takes the sinda branch for these nodes.
        /// </summary>
        public VmTreeViewWirkstoff(stoff Stoff, bool kinderLaden)
            : base(null, kinderLaden)
        {
            _stoff = Stoff;
        }

        /// <summary>
        /// Children are never loaded for substances under a preparation.
        /// </summary>
        public VmTreeViewWirkstoff(stoff Stoff, VmTreeViewPraeparat praeparat)
            : base(praeparat, false) 
        {
            this._stoff = Stoff;

            // Medikament für Wirkstoff holen
            RoteListeMedikament med = RoteListeMedikament.ladeRoteListeMedikament(_stoff.scod, QuaroVio.Allgemein.Auflistungen.AuflistungenRoteListe.artPruefungRoteListe.scod);
            // When no medication is found for the scod, medikament stays null. Otherwise it holds
            // either the found medication or a new empty instance, which marks a repeated
            // assignment.
            if (med != null)
            {
                // Prüfung nach einmaliger Zuordnung
                // wenn bereits vorhanden => leeres Objekt zuweisen, für zweite Prüfung
                if (!((VmTreeViewPraeparat)elternTeil).IstMedikamentMitWirkstoffZugewiesen(med.wirkstoffInfo))
                    medikament = med;
                else
                    medikament = new RoteListeMedikament();
            }
        }

        public void fuegeKindHinzu(praep praeparat) => kinder.Add(new VmTreeViewPraeparat(praeparat, this));

        public void sortierePraeparate()
        {
            // Every child must be a VmTreeViewPraeparat, or Cast throws. The sort uses
            // culture-sensitive CompareTo and does not keep the order of equal names.
            var sortiert = kinder.Cast<VmTreeViewPraeparat>().ToList();
            sortiert.Sort((x, y) => x.bezeichnung.CompareTo(y.bezeichnung));
            // Clearing and re-adding reorders the same kinder collection instead of assigning a
            // new one.
            kinder.Clear();
            foreach (var praeparat in sortiert)
                kinder.Add(praeparat);
        }

        protected override void ladeKinder()
        {
            // Both documents are parsed from embedded resources on every call. A missing resource
            // name gives a null stream, which makes XDocument.Load throw.
            XmlSerializer serializerStoff = new XmlSerializer(typeof(stoff));
            XmlSerializer serializerPraeps = new XmlSerializer(typeof(praep));

            // XML-Datei laden
            XDocument xmlDocStoff = XDocument.Load(Assembly.Load("QuaroVio.Client.Allgemein.Xml")
                .GetManifestResourceStream("QuaroVio.Client.Allgemein.Xml.RoteListe.2026-3_stoffe.xml"));
            
            XDocument xmlDocPraep = XDocument.Load(Assembly.Load("QuaroVio.Client.Allgemein.Xml")
                .GetManifestResourceStream("QuaroVio.Client.Allgemein.Xml.RoteListe.2026-3_praeps.xml"));

            #region Deserialization der XML-Elemente
            // Only substance elements whose sinda text equals this node's bezeichnung are used.
            // Several matches each add their own preparations.
            foreach (var element in xmlDocStoff.Root.Elements("stoff")
                .Select(ele => ele)
                .Where(k => k != null &&
                            k.Element("sinda") != null &&
                            k.Element("sinda").Value == bezeichnung))
            {
                // Element in stoff-Objekt umwandeln
                stoff stoff = serializerStoff.Deserialize(element.CreateReader()) as stoff;

                // Element returns the first child with a given name, so only the first awb under
                // the first zusammen is compared with the substance's scod. Each step is
                // null-checked, so preparations lacking that path are skipped.
                foreach (var ele in xmlDocPraep.Root.Elements("praep")
                    .Select(ele => ele)
                    .Where(k => 
                            k != null && 
                            k.Element("darreich") != null &&
                            k.Element("darreich").Element("zusammen") != null &&
                            k.Element("darreich").Element("zusammen").Element("awbest") != null &&
                            k.Element("darreich").Element("zusammen").Element("awbest").Element("awb") != null &&
                            k.Element("darreich").Element("zusammen").Element("awbest").Element("awb").Attribute("awbcod") != null &&
                            k.Element("darreich").Element("zusammen").Element("awbest").Element("awb").Attribute("awbcod").Value == stoff.scod))
                    {
                        // Element in praep-Objekt umwandeln
                        praep praeparat = serializerPraeps.Deserialize(ele.CreateReader()) as praep;

                        // Each matching preparation is added in document order. They are only
                        // ordered if sortierePraeparate is called.
                        kinder.Add(new VmTreeViewPraeparat(praeparat, this));
                    }
            }
            #endregion
        }
    }
}
