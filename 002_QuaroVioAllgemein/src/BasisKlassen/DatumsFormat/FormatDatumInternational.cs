/*
 * Locates the year, month and day parts of a date text by matching them against a culture's short
 * date pattern, then reassembles them in that order. The constructor stores each part's index and
 * text in the public FormatDatumInternationalWert fields, found by reflection. Later calls rewrite
 * the stored values and join them sorted by index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;


namespace QuaroVio.Allgemein.BasisKlassen.DatumsFormat
{
    public class FormatDatumInternational
    {
        private readonly DateTimeFormatInfo _formatDatum;
        private readonly string _textDatum;

        /// <summary>
        /// These are placeholders written by erstelleEingabeFormat: four characters for the year
        /// and two for day and month.
        /// </summary>
        private const string EINGABEFORMATJAHR = "0000";
        private const string EINGABEFORMATTAGMONAT = "09";

        /// <summary>
        /// These fields are found through GetFields, which returns public fields only, so they must
        /// stay public. Any further public field of this type would join the matching and the
        /// output.
        /// </summary>
        public readonly FormatDatumInternationalWert
            formatDatumJahr = new FormatDatumInternationalWert(AuflistungenFormatDatum.positionFormatDatum.jahr);

        public readonly FormatDatumInternationalWert
            formatDatumMonat = new FormatDatumInternationalWert(AuflistungenFormatDatum.positionFormatDatum.monat);

        public readonly FormatDatumInternationalWert
            formatDatumTag = new FormatDatumInternationalWert(AuflistungenFormatDatum.positionFormatDatum.tag);

        public FormatDatumInternational(DateTimeFormatInfo datumsFormat, string datumsText)
        {
            _formatDatum = datumsFormat;
            _textDatum = datumsText;
            setzePositionenDatumsWerte();
        }

        private void setzePositionenDatumsWerte()
        {
            // Only the separator's first character splits both strings, so the text must have the
            // same parts in the same order as the pattern.
            string[] datum = _textDatum.Split(_formatDatum.DateSeparator[0]);
            List<string> formatDatum = _formatDatum.ShortDatePattern.Split(_formatDatum.DateSeparator[0]).ToList();
            IEnumerable<FieldInfo> fieldInfos = GetType().GetFields().Where(x => x.FieldType == typeof(FormatDatumInternationalWert));
            foreach (FieldInfo info in fieldInfos)
            {
                FormatDatumInternationalWert wert = info.GetValue(this) as FormatDatumInternationalWert;
                // Takes the first pattern segment whose lowercased text contains the part's
                // attribute value, e.g. dd, MM or yyyy for "dd.MM.yyyy". With no match,
                // IndexOf(null) gives -1 and the next line throws.
                int positionDatum = formatDatum.IndexOf(formatDatum.Where(x => x.ToLower().Contains(wert.holeAttributWert())).FirstOrDefault());
                wert.positionFormatDatum = positionDatum;
                wert.wert = datum[positionDatum];
            }
        }

        public void setzePositionJahr()
        {
            formatDatumJahr.wert = DatumsFunktionen.parseJahr(formatDatumJahr.wert);
        }

        public string holeFormatDatum()
        {
            return string.Join(_formatDatum.DateSeparator, erstelleListeAusEinzelwerten());
        }

        public string erstelleEingabeFormat()
        {
            // Overwrites the parsed values, so holeFormatDatum afterwards also yields the mask. A
            // day-month-year pattern gives "09/09/0000".
            formatDatumJahr.wert = EINGABEFORMATJAHR;
            formatDatumMonat.wert = EINGABEFORMATTAGMONAT;
            formatDatumTag.wert  = EINGABEFORMATTAGMONAT;
            return String.Join("/", erstelleListeAusEinzelwerten());
        }
        private List<string> erstelleListeAusEinzelwerten()
        {
            List<FormatDatumInternationalWert> formatDatum = new List<FormatDatumInternationalWert>();
            IEnumerable<FieldInfo> fieldInfos = GetType().GetFields().Where(x => x.FieldType == typeof(FormatDatumInternationalWert));
            foreach (FieldInfo info in fieldInfos)
            {
                formatDatum.Add(info.GetValue(this) as FormatDatumInternationalWert);
            }
            return formatDatum.OrderBy(x => x.positionFormatDatum).Select(x => x.wert).ToList();
        }
    }
}
