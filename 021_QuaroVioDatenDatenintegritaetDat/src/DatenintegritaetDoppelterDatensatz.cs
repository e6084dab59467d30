/*
 * Holds a finding about a repeated record. The table name comes from the caller, and the patient
 * number, date and count come from the XML record. Up to two optional extra fields are also read.
 * The text line grows with each extra field that is set.
 */
using System;
using QuaroVio.Allgemein.Funktionen;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class DatenintegritaetDoppelterDatensatz : DatenintegritaetDatensatzBasis
    {
        #region Eigenschaften

        private string _tabelle;
        private DateTime _untersuchungsdatum;
        private string _feldZusaetzlich;
        private string _feldZusaetzlich2;
        private int _anzahlVorkommen;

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

        public string FeldZusaetzlich
        {
            get { return _feldZusaetzlich; }
            set { _feldZusaetzlich = value; }
        }

        public string FeldZusaetzlich2
        {
            get { return _feldZusaetzlich2; }
            set { _feldZusaetzlich2 = value; }
        }

        public int AnzahlVorkommen
        {
            get { return _anzahlVorkommen; }
            set { _anzahlVorkommen = value; }
        }

        #endregion

        public DatenintegritaetDoppelterDatensatz(string tabelle, XElement xmlElement)
        {
            Tabelle = tabelle;
            Patientennummer = Umrechner.stringToInt(xmlElement.Element("pat_nr").Value);
            Datum = Umrechner.setzeDatum(xmlElement.Element("auf_dat").Value).Value;
            // The ?. operator makes feldzus and feldzus2 optional, so an absent element leaves the
            // property null. By contrast, pat_nr, auf_dat and anz must be present or the
            // constructor throws.
            FeldZusaetzlich = xmlElement.Element("feldzus")?.Value;
            FeldZusaetzlich2 = xmlElement.Element("feldzus2")?.Value;
            AnzahlVorkommen = Umrechner.stringToInt(xmlElement.Element("anz").Value);
        }

        public override string ErstelleTextPruefung()
        {
            var tmpDatum = Umrechner.dateTimeToString(Datum);

            // Without extra fields, table T with patient 17 and count 2 gives 'T - 17 - ', the
            // formatted date, then ' - 2'.
            var text = String.Join(" - ", Tabelle, Patientennummer, tmpDatum, AnzahlVorkommen);

            if (!String.IsNullOrEmpty(FeldZusaetzlich))
            {
                // Each later check replaces the whole text, so the last field that is set decides
                // the layout. With FeldZusaetzlich 'A', the extra field sits between the date and
                // the count.
                text = String.Join(" - ", Tabelle, Patientennummer, tmpDatum, FeldZusaetzlich, AnzahlVorkommen);
            }
            // When only the second field is set, the first still takes a slot: a null or empty
            // FeldZusaetzlich shows as an empty segment between two separators.
            if (!String.IsNullOrEmpty(FeldZusaetzlich2))
            {
                text = String.Join(" - ", Tabelle, Patientennummer, tmpDatum, FeldZusaetzlich, FeldZusaetzlich2, AnzahlVorkommen);
            }
            return text;
        }
    }
}
