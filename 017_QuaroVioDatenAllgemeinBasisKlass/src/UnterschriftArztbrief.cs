using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Statische_Klassen;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Klasse für die verfügbaren Unterschriften beim Arztbrief
    /// </summary>
    public class UnterschriftArztbrief : BasisDaten
    {
        string _betreuenderArzt;
        string _verantwortlicherArzt;
        /// <summary>
        /// Name des betreuenden Arztes
        /// </summary>
        public string betreuenderArzt
        {
            get { return _betreuenderArzt; }
            private set
            {
                _betreuenderArzt = value;
                HinweisEigenschaftGeaendert(nameof(betreuenderArzt));
            }
        }
        /// <summary>
        /// Name des verantwortlichen Arztes
        /// </summary>
        public string verantwortlicherArzt
        {
            get { return _verantwortlicherArzt; }
            private set
            {
                _verantwortlicherArzt = value;
                HinweisEigenschaftGeaendert(nameof(verantwortlicherArzt));
            }
        }
        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        [CsvUeberschrift("uschrift", 1)]
        public string unterschriftArztbrief
        {
            get
            {
                // Six spaces separate the two names only when a supervising doctor exists, e.g.
                // "A" and "B" give "A      B", while "" and "B" give "B".
                var ergaenzung = (string.IsNullOrEmpty(betreuenderArzt)) ? string.Empty : ZeichenkettenVervielfaeltigung.vervielfaeltigeZeichenkette(" ", 6);
                return $"{betreuenderArzt}{ergaenzung}{verantwortlicherArzt}";
            }
        }
        /// <summary>
        /// Initalisiert eine neue Instanz der Klasse <see cref="UnterschriftArztbrief"/>
        /// </summary>
        /// <param name="arztBetreuend">Der Name des betreuenden Arztes</param>
        /// <param name="arztVerantwortlich">Der Name des verantwortlichen Arztes</param>
        public UnterschriftArztbrief(string arztBetreuend, string arztVerantwortlich)
        {
            betreuenderArzt = arztBetreuend;
            // When both names are equal, the responsible doctor is blanked so the signature shows
            // the name only once. This throws if arztBetreuend is null.
            verantwortlicherArzt = (betreuenderArzt.Equals(arztVerantwortlich)) ? "" : arztVerantwortlich;
        }
    }
}
