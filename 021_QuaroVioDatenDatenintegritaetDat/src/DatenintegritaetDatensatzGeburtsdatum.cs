/*
 * Builds a two-date finding from an XML record: auf_dat becomes Datum and geb_dat becomes
 * DatumVergleich. The shared base class then renders them as table, patient, date and comparison
 * date.
 */
using QuaroVio.Allgemein.Funktionen;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class DatenintegritaetDatensatzGeburtsdatum : DatenintegritaetDatensatzUntersuchungsdatumBasis
    {
        public DatenintegritaetDatensatzGeburtsdatum(string tabelle, XElement xmlElement)
        {
            Tabelle = tabelle;
            Patientennummer = Umrechner.stringToInt(xmlElement.Element("pat_nr").Value);
            Datum = Umrechner.setzeDatum(xmlElement.Element("auf_dat").Value).Value;
            DatumVergleich = Umrechner.setzeDatum(xmlElement.Element("geb_dat").Value).Value;
        }
    }
}
