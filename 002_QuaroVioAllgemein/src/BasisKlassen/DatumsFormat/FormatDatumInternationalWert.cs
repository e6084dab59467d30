/*
 * Holds one date part: its kind, fixed at construction, its index in the date pattern and its
 * text. FormatDatumInternational fills and rewrites the index and text.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Allgemein.BasisKlassen.DatumsFormat

{
    public class FormatDatumInternationalWert
    {
        /// <summary>
        /// Stays 0 until set, so an unplaced part sorts with the first position.
        /// </summary>
        private int _positionFormatDatum;
        private string _wert;
        private AuflistungenFormatDatum.positionFormatDatum _kuerzelFormat;
        public int positionFormatDatum
        {
            get { return _positionFormatDatum; }
            set { _positionFormatDatum = value; }
        }
        public string wert
        {
            get { return _wert; }
            set { _wert = value; }
        }
        public AuflistungenFormatDatum.positionFormatDatum kuerzelFormat
        {
            get { return _kuerzelFormat; }
            private set { _kuerzelFormat = value; }
        }
        public FormatDatumInternationalWert(AuflistungenFormatDatum.positionFormatDatum formatDatumPosition)
        {
            this.kuerzelFormat = formatDatumPosition;
        }
        /// <summary>
        /// Returns the enum member value for the kind, which FormatDatumInternational looks for
        /// inside each lowercased pattern segment.
        /// </summary>
        public string holeAttributWert()
        {
            return SprachDateien.ladeEnumMemberWert(this.kuerzelFormat);
        }
    }
}
