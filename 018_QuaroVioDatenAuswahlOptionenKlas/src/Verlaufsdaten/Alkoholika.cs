/*
 * Models an alcoholic drink option from the "Verlauf.Alkoholika" XML resource together with
 * consumption inputs, and keeps a derived daily amount in grammTag. The setters of volumenProzent,
 * istBeliebig, liter, anzahlTag and anzahlWoche store their value and then recompute grammTag,
 * whose own setter raises the change notice. Only volumenProzent, ml and istBeliebig are data
 * members, so the liter value and the counts are not read from or written to XML. The static
 * loaders follow the same container pattern as the other option classes.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;
namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten
{
    [DataContractAttribute(Name = "optionAlkohol", Namespace = "")]
    public class Alkoholika: AuswahlOption
    { 
        #region Klassenvariablen
        private double _volumenProzent;
        private double _ml;
        private bool _istBeliebig;
        private double _liter;
        private double _anzahlTag;
        private double _anzahlWoche;
        private double _grammTag;
        #endregion

        #region Constanten
        // Dichte von reinem Alkohol 0.789 g/ml
        private const double DICHTEETHYLALKOHOL = 0.789;
        #endregion

        #region Job/Get_Eigenschaften
        [DataMember(Name = "volumenProzent", Order = 1)]
        public double volumenProzent
        {
            get { return _volumenProzent; }
            set
            {
                _volumenProzent = value;
                // This setter also runs when a record is deserialized. At that point the counts
                // are still 0, so grammTag comes out as 0.
                berechneGrammProTag();
            }
        }
        [DataMember(Name = "ml", Order = 2)]
        public double ml
        {
            get { return _ml; }
            // Unlike the other inputs, this setter does not recompute grammTag. A change to ml
            // alone reaches grammTag only after another recomputing setter runs.
            set
            {
                _ml = value;
            }
        }

        [DataMember(Name = "istBeliebig", Order = 3)]
        public bool istBeliebig
        {
            get { return _istBeliebig; }
            set
            {
                _istBeliebig = value;
                berechneGrammProTag();
            }
        }

        public double liter
        {
            get { return _liter; }
            set
            {
                _liter = value;
                // Converts litres to millilitres before recomputing, so the calculation already
                // sees the new ml. For example, 0.5 becomes 500.
                ml = value * 1000;
                berechneGrammProTag();
            }
        }

        public double anzahlTag
        {
            get { return _anzahlTag; }
            set
            {
                _anzahlTag = value;
                berechneGrammProTag();
            }
        }

        public double anzahlWoche
        {
            get { return _anzahlWoche; }
            set
            {
                _anzahlWoche = value;
                berechneGrammProTag();
            }
        }
        /// <summary>
        /// This is the only property here that raises a change notice. Every recomputation goes
        /// through this setter, so listeners see each new result.
        /// </summary>
        public double grammTag
        {
            get { return _grammTag; }
            set
            {
                _grammTag = value;
                HinweisEigenschaftGeaendert(nameof(grammTag));
            }
        }
        #endregion
        #region private Methoden

        /// <summary>
        /// Berechnet die Gramm pro Tag
        /// </summary>
        /// <returns></returns>
        private void berechneGrammProTag()
        {
            // The occurrences per day are the per-day count plus the per-week count spread over
            // seven days. For example, volumenProzent 0.05, ml 500, anzahlWoche 14 and anzahlTag 0
            // give 0.789 × 25 × 2 = 39.45. A zero in any factor makes the result 0.
            grammTag = DICHTEETHYLALKOHOL * (volumenProzent * ml) * (anzahlWoche / 7 + anzahlTag);
        }
        #endregion
        #region statische Methoden
        /// <summary>
        /// Erstellung der Alkoholika-Liste
        /// </summary>
        /// <returns></returns>
        public static AlkoholikaListe ladeListe()
        {
            DatenbehaelterXml<AlkoholikaListe, Alkoholika> behaelter = new DatenbehaelterXml<AlkoholikaListe, Alkoholika>();
            behaelter.xmlDatei = "Verlauf.Alkoholika";
            return (behaelter.ladeListe());
        }
        /// <summary>
        /// gibt das eine Element für den Speicherwert
        /// </summary>
        /// <returns></returns>
        public static Alkoholika holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<AlkoholikaListe, Alkoholika> behaelter = new DatenbehaelterXml<AlkoholikaListe, Alkoholika>();
            behaelter.xmlDatei = "Verlauf.Alkoholika";
            // Selects the entry whose speicherWert equals the argument exactly.
            behaelter.predictorElement = (x => x.speicherWert == wertSpeicherung);
            return (behaelter.ladeDatensatz());
        }
        #endregion
    }
}
