/*
 * Holds one finding made of a table name, a patient number and a date, and renders them as one
 * line. The table name comes from the caller, while the number and date come from the XML record's
 * pat_nr and auf_dat children.
 */
using QuaroVio.Allgemein.Funktionen;
using System;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class DatenintegritaetDatensatzFehlenderVerlaufsdatensatz : DatenintegritaetDatensatzBasis
    {
        private string _tabelle;
        private DateTime _untersuchungsdatum;

        public string Tabelle
        {
            get { return _tabelle; }
            set { _tabelle = value; }
        }

        public DateTime Datum
        {
            get { return _untersuchungsdatum; }
            set { _untersuchungsdatum = value; }
        }

        /// <summary>
        /// A missing pat_nr or auf_dat child makes Element return null, so reading .Value throws
        /// and no record is created.
        /// </summary>
        public DatenintegritaetDatensatzFehlenderVerlaufsdatensatz(string tabelle, XElement xmlElement)
        {
            Tabelle = tabelle;
            Patientennummer = Umrechner.stringToInt(xmlElement.Element("pat_nr").Value);
            Datum = Umrechner.setzeDatum(xmlElement.Element("auf_dat").Value).Value;
        }

        public override string ErstelleTextPruefung()
        {
            var tmpUntersuchungsdatum = Umrechner.dateTimeToString(Datum);

            // The table name comes first: table T with patient 17 gives 'T - 17 - ' followed by
            // the formatted date.
            var text = String.Join(" - ", Tabelle, Patientennummer, tmpUntersuchungsdatum);
            return text;
        }
    }
}
