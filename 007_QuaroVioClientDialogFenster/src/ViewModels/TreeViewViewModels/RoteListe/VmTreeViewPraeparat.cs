/*
 * Tree node for one preparation. On construction it looks up matching medication records, first by
 * the preparation number and, failing that, by each dosage form's ATC code. When its children are
 * loaded, it adds one substance node per substance code found in the composition data, read from
 * an embedded XML resource. Setting istPraeparatSelektiert publishes a RoteListePraeparatAuswahl
 * event through the Prism event aggregator. The event carries the preparation, the records of its
 * loaded substance children plus its own records, and the new flag.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Praeps;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Stoffe;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Allgemein.Funktionen.Rueckumwandlung;
using Prism.Events;

namespace QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.RoteListe
{
    public class VmTreeViewPraeparat : VmTreeViewItemBasis
    {
        private readonly praep _praep;
        /// <summary>
        /// Medication records found by the constructor. The list is filled once and then read by
        /// IstMedikamentMitWirkstoffZugewiesen and ladeListeRoteListeMedikamente.
        /// </summary>
        private List<RoteListeMedikament> _listeMedikamente;

        private bool _istPraeparatSelektiert;

        public string bezeichnung
        {
            get { return string.Join(string.Empty, _praep.nam.Text); }
        }

        public bool istPraeparatSelektiert
        {
            get { return _istPraeparatSelektiert; }
            // Publishes on every set, for true and false alike and even when the value is
            // unchanged, so subscribers also learn of deselection. The medication list is rebuilt
            // for each publish.
            set
            {
                _istPraeparatSelektiert = value;
                this.HinweisEigenschaftGeaendert("istPraeparatSelektiert");
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<RoteListePraeparatAuswahl>>().Publish(new RoteListePraeparatAuswahl(this._praep, this.ladeListeRoteListeMedikamente(), value));
            }
        }

        public VmTreeViewPraeparat(praep Praeparat, VmTreeViewItemBasis basisTreeView) : base(basisTreeView, true)
        {
            _praep = Praeparat;
            _listeMedikamente = new List<RoteListeMedikament>();
            this.ladeRoteListeMedikamenteFuerPraeparat();
        }

        /// <summary>
        /// Checks only the records found at construction, not those of substance children. It is
        /// true when any record's wirkstoffInfo contains the given value, and false when the list
        /// is empty.
        /// </summary>
        public bool IstMedikamentMitWirkstoffZugewiesen(string wirkstoff)
        {
            return _listeMedikamente.Any(x => x.wirkstoffInfo.Contains(wirkstoff));
        }

        private List<RoteListeMedikament> ladeListeRoteListeMedikamente()
        {
            // Dummy children are removed before the scan. Only VmTreeViewWirkstoff children that
            // have a medikament contribute, and the records from the constructor are appended
            // after them.
            this.entferneDummyLadeKinder();

            List<RoteListeMedikament> ergebnis = new List<RoteListeMedikament>();
            this.kinder.ForEach(x =>
            {
                VmTreeViewWirkstoff wirkstoff = x as VmTreeViewWirkstoff;
                if ((wirkstoff != null) && (wirkstoff.medikament != null))
                    ergebnis.Add(wirkstoff.medikament);
            });

            if (_listeMedikamente.Count > 0)
                ergebnis.AddRange(_listeMedikamente);

            return ergebnis;
        }

        protected override void ladeKinder()
        {
            XDocument doc = XDocument.Load(Assembly.Load("QuaroVio.Client.Allgemein.Xml").GetManifestResourceStream("QuaroVio.Client.Allgemein.Xml.RoteListe.2026-3_stoffe.xml"));
            XmlSerializer s = new XmlSerializer(typeof(stoff));

            // Collecting into a HashSet removes duplicate codes across dosage forms, so each code
            // is looked up once. A HashSet keeps no defined order, so the children need not follow
            // the order of the source data.
            HashSet<string> schluessel = new HashSet<string>();
            foreach (darreich darr in _praep.darreich)
            {
                // The form's mp value, compared after ToUpper, decides whether the mpbest codes or
                // the awbest codes are read. The other set is ignored for that form.
                bool istMedizinprodukt = darr.mp.ToUpper() == "J";
                foreach (zusammen zus in darr.zusammen)
                {
                    if (zus == null)
                        continue;

                    IEnumerable<string> allStoffe = new List<string>();
                    if (istMedizinprodukt)
                    {
                        if (zus.mpbest != null)
                            allStoffe = HoleSchluesselWirkstoffeMedizinprodukt(zus);
                    }
                    else
                    {
                        if (zus.awbest != null)
                            allStoffe = HoleSchluesselWirkstoffeMedikament(zus);
                    }

                    foreach (string stoff in allStoffe)
                        schluessel.Add(stoff);
                }
            }
            // Null or empty codes are skipped. A code with no matching stoff element adds nothing,
            // and a code with several matches adds one node per match.
            foreach (string suche in schluessel)
            {
                if (string.IsNullOrEmpty(suche))
                    continue;

                IEnumerable<XElement> allStoffe = doc.Root.Elements("stoff").Where(el => ((string)el.Attribute("scod")) == suche);
                foreach (XElement x in allStoffe)
                {
                    stoff stoff = s.Deserialize(x.CreateReader()) as stoff;
                    kinder.Add(new VmTreeViewWirkstoff(stoff, this));
                }
            }
        }

        /// <summary>
        /// These lazy iterators, here and in HoleSchluesselWirkstoffeMedikament, yield the code of
        /// each entry whose inner object is set. Null entries are skipped without notice.
        /// </summary>
        private IEnumerable<string> HoleSchluesselWirkstoffeMedizinprodukt(zusammen z)
        {
            foreach (mpbest best in z.mpbest)
            {
                if ((best != null) && (best.mpb != null))
                    yield return best.mpb.mpbcod;
            }
        }

        private IEnumerable<string> HoleSchluesselWirkstoffeMedikament(zusammen z)
        {
            foreach (awbest best in z.awbest)
            {
                if ((best != null) && (best.awb != null))
                    yield return best.awb.awbcod;
            }
        }

        private void ladeRoteListeMedikamenteFuerPraeparat()
        {
            if (_praep != null)
            {
                // A record found by preparation number takes precedence: the ATC lookups run only
                // when this lookup returns null.
                RoteListeMedikament medikament = RoteListeMedikament.ladeRoteListeMedikament(_praep.num, AuflistungenRoteListe.artPruefungRoteListe.num);

                if (medikament != null)
                    _listeMedikamente.Add(medikament);
                else if (_praep.darreich != null)
                {
                    // Each dosage form with an ATC code adds its own record. Two forms whose ATC
                    // codes both resolve therefore add two entries.
                    foreach (darreich darr in _praep.darreich)
                    {
                        if (darr.atc != null)
                        {
                            RoteListeMedikament atcmedikament = RoteListeMedikament.ladeRoteListeMedikament(darr.atc, AuflistungenRoteListe.artPruefungRoteListe.atc);
                            if (atcmedikament != null)
                                _listeMedikamente.Add(atcmedikament);
                        }
                    }
                }
            }
        }
    }
}
