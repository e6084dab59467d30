/*
 * Holds one finding made of a patient number and a date, read from an XML record's pat_nr and
 * auf_dat children, and renders both as a single text line.
 */
using QuaroVio.Allgemein.Funktionen;
using System;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class DatenintegritaetDatensatzFehlendeStationaereTage : DatenintegritaetDatensatzBasis
    {
        private DateTime _untersuchungsdatum;

        public DateTime Datum
        {
            get { return _untersuchungsdatum; }
            set { _untersuchungsdatum = value; }
        }

        public DatenintegritaetDatensatzFehlendeStationaereTage(XElement xmlElement)
        {
            // A missing pat_nr or auf_dat child makes Element return null, so reading .Value
            // throws and no record is created.
            Patientennummer = Umrechner.stringToInt(xmlElement.Element("pat_nr").Value);
            Datum = Umrechner.setzeDatum(xmlElement.Element("auf_dat").Value).Value;
        }

        public override string ErstelleTextPruefung()
        {
            var tmpUntersuchungsdatum = Umrechner.dateTimeToString(Datum);

            // For patient 17 the line is '17 - ' followed by the date as
            // Umrechner.dateTimeToString formats it.
            var text = String.Join(" - ", Patientennummer, tmpUntersuchungsdatum);
            return text;
        }
    }
}
