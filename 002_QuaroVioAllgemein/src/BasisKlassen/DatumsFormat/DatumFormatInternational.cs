/*
 * Builds a date input mask once, on construction, in the current culture's order of day, month and
 * year. It uses FormatDatumInternational's fixed placeholders and slash separators.
 */
using System;
using System.Globalization;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.BasisKlassen.DatumsFormat
{
    public class DatumFormatInternational
    {
        private string _eingabeFormatDatum;
        public string eingabeFormatDatum
        {
            get { return _eingabeFormatDatum; }
            private set { _eingabeFormatDatum = value; }
        }

        public DatumFormatInternational()
        {
            this.eingabeFormatDatum = erstelleEingabemaskeDatumKultur();
        }
        /// <summary>
        /// Today's short date serves as sample text so that each part of the culture's pattern can
        /// be located.
        /// </summary>
        private string erstelleEingabemaskeDatumKultur()
        {
            FormatDatumInternational datumsbausteine = new FormatDatumInternational(CultureInfo.CurrentCulture.DateTimeFormat, DateTime.Today.ToShortDateString());
            return datumsbausteine.erstelleEingabeFormat();
        }
    }
}
