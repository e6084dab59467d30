/*
 * Holds a finding made of a patient number, a date and an integer Tag, read from the pat_nr,
 * auf_dat and tag children of one XML record and rendered as one line.
 */
using QuaroVio.Allgemein.Funktionen;
using System;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class DatenintegritaetDatensatzVollstaendigkeitStat3 : DatenintegritaetDatensatzBasis
    {
        private DateTime _untersuchungsdatum;
        private int _tag;

        public DateTime Datum
        {
            get { return _untersuchungsdatum; }
            set { _untersuchungsdatum = value; }
        }

        public int Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public DatenintegritaetDatensatzVollstaendigkeitStat3(XElement xmlElement)
        {
            Patientennummer = Umrechner.stringToInt(xmlElement.Element("pat_nr").Value);
            Datum = Umrechner.setzeDatum(xmlElement.Element("auf_dat").Value).Value;
            // Tag is parsed with the same Umrechner.stringToInt as the patient number. All three
            // children must be present, or the Element(...).Value access throws.
            Tag = Umrechner.stringToInt(xmlElement.Element("tag").Value);
        }

        public override string ErstelleTextPruefung()
        {
            var tmpDatum = Umrechner.dateTimeToString(Datum);

            // Patient 17 with Tag 3 gives '17 - ', then the formatted date, then ' - 3'.
            var text = String.Join(" - ", Patientennummer, tmpDatum, Tag);
            return text;
        }
    }
}
