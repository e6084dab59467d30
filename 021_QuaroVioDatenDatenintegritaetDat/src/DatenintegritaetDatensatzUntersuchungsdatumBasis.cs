/*
 * Shared base for findings that pair a table name and patient number with a record date and a
 * comparison date. Subclasses only fill these properties from XML, and this class turns them into
 * the text line.
 */
using System;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public abstract class DatenintegritaetDatensatzUntersuchungsdatumBasis : DatenintegritaetDatensatzBasis
    {
        private string _tabelle;
        private DateTime _untersuchungsdatum;
        private DateTime _datumVergleich;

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

        public DateTime DatumVergleich
        {
            get { return _datumVergleich; }
            set { _datumVergleich = value; }
        }

        public override string ErstelleTextPruefung()
        {
            var tmpUntersuchungsdatum = Umrechner.dateTimeToString(Datum);
            var tmpDatumVergleich = Umrechner.dateTimeToString(DatumVergleich);

            // Datum comes before DatumVergleich: table T with patient 17 gives 'T - 17 - '
            // followed by both dates as Umrechner.dateTimeToString formats them.
            var text = String.Join(" - ", Tabelle, Patientennummer, tmpUntersuchungsdatum, tmpDatumVergleich);
            return text;
        }
    }
}
