/*
 * Pairs a Wordvorlagen record with an edit mode and a flag for creating a new one from a template.
 * The shorter constructor chains to the longer one with the flag false.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class ArztbriefvorlageAuswahl
    {
        private Wordvorlagen _arztbriefvorlage;

        public Wordvorlagen Arztbriefvorlage
        {
            get { return _arztbriefvorlage; }
            set { _arztbriefvorlage = value; }
        }

        public AuflistungenEingabemasken.modusBearbeitung ModusBearbeitung { get; set; }

        /// <summary>
        /// Ends up false whenever the two-argument constructor is used.
        /// </summary>
        public bool NeuanlegenUeberTemplate { get; set; }

        public ArztbriefvorlageAuswahl(Wordvorlagen arztbriefvorlage, AuflistungenEingabemasken.modusBearbeitung modus)
            : this(arztbriefvorlage, modus, false) { }

        /// <summary>
        /// All three values are stored as given; a null template is accepted without a check.
        /// </summary>
        public ArztbriefvorlageAuswahl(Wordvorlagen arztbriefvorlage, AuflistungenEingabemasken.modusBearbeitung modus, bool neuanlegenUeberTemplate)
        {
            Arztbriefvorlage = arztbriefvorlage;
            ModusBearbeitung = modus;
            NeuanlegenUeberTemplate = neuanlegenUeberTemplate;
        }
    }
}
