/*
 * Holds a patient number together with an occurrence count, both read from the pat_nr and anz
 * children of an XML record.
 */
using QuaroVio.Allgemein.Funktionen;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class DatenintegritaetDoppeltePatientennummer : DatenintegritaetDatensatzBasis
    {
        private int _anzahlVorkommen;

        public int AnzahlVorkommen
        {
            get { return _anzahlVorkommen; }
            set { _anzahlVorkommen = value; }
        }

        public DatenintegritaetDoppeltePatientennummer(XElement xmlElement)
        {
            Patientennummer = Umrechner.stringToInt(xmlElement.Element("pat_nr").Value);
            // The count is kept for callers, but it is not part of the text line.
            AnzahlVorkommen = Umrechner.stringToInt(xmlElement.Element("anz").Value);
        }

        public override string ErstelleTextPruefung()
        {
            // The line is only the number, for example '17'.
            var text = Patientennummer.ToString();
            return text;
        }
    }
}
