using Prism.Events;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.RoteListe;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Stoffe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Auswahl von Präparaten aus der Roten Liste: die Wirkstoffe, deren Bezeichnung den Suchbegriff
    /// enthält, mit ihren Präparaten. Die Präparate melden ihre Markierung über den Ereignis-Aggregator;
    /// die markierten stehen in ausgewaehltePraeparate.
    /// </summary>
    public class VmAuswahlRoteListe : VmDialogFensterAuswahlBasis
    {
        #region Felder

        private readonly List<RoteListePraeparatAuswahl> _ausgewaehltePraeparate = new List<RoteListePraeparatAuswahl>();
        private List<VmTreeViewWirkstoff> _listeWirkstoffe = new List<VmTreeViewWirkstoff>();
        private string _suchBegriff;

        #endregion

        #region Konstruktor

        public VmAuswahlRoteListe()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<RoteListePraeparatAuswahl>>().Subscribe(praeparatAuswahlGeaendert);
        }

        #endregion

        #region öffentliche Eigenschaften

        /// <summary>
        /// Die markierten Präparate mit ihren Medikamenten
        /// </summary>
        public List<RoteListePraeparatAuswahl> ausgewaehltePraeparate
        {
            get { return _ausgewaehltePraeparate; }
        }

        /// <summary>
        /// Suchbegriff für die Bezeichnung des Wirkstoffs
        /// </summary>
        public string suchBegriff
        {
            get { return _suchBegriff; }
            set
            {
                _suchBegriff = value;
                HinweisEigenschaftGeaendert(nameof(suchBegriff));
                sucheWirkstoffe();
            }
        }

        /// <summary>
        /// Die gefundenen Wirkstoffe; ihre Kinder sind die Präparate
        /// </summary>
        public List<VmTreeViewWirkstoff> listeWirkstoffe
        {
            get { return _listeWirkstoffe; }
            private set
            {
                _listeWirkstoffe = value;
                HinweisEigenschaftGeaendert(nameof(listeWirkstoffe));
            }
        }

        #endregion

        #region private Methoden

        private void praeparatAuswahlGeaendert(RoteListePraeparatAuswahl auswahl)
        {
            // Gleichheit über die Nummer des Präparats
            _ausgewaehltePraeparate.Remove(auswahl);
            if (auswahl.ausgewaehlt)
                _ausgewaehltePraeparate.Add(auswahl);
        }

        private void sucheWirkstoffe()
        {
            List<VmTreeViewWirkstoff> ergebnis = new List<VmTreeViewWirkstoff>();
            if (!string.IsNullOrWhiteSpace(suchBegriff))
            {
                XmlSerializer serializerStoff = new XmlSerializer(typeof(stoff));
                XDocument xmlDocStoff = XDocument.Load(Assembly.Load("QuaroVio.Client.Allgemein.Xml")
                    .GetManifestResourceStream("QuaroVio.Client.Allgemein.Xml.RoteListe.2026-3_stoffe.xml"));

                // Je Bezeichnung ein Wirkstoff; seine Kinder sammeln die Präparate aller Stoffe dieses Namens
                foreach (XElement element in xmlDocStoff.Root.Elements("stoff")
                    .Where(k => k.Element("sinda") != null && k.Element("sinda").Value.IndexOf(suchBegriff, StringComparison.OrdinalIgnoreCase) >= 0)
                    .GroupBy(k => k.Element("sinda").Value)
                    .Select(g => g.First()))
                {
                    stoff stoff = serializerStoff.Deserialize(element.CreateReader()) as stoff;
                    ergebnis.Add(new VmTreeViewWirkstoff(stoff));
                }
            }
            listeWirkstoffe = ergebnis.OrderBy(x => x.bezeichnung).ToList();
        }

        #endregion
    }
}
