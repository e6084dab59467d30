/*
 * Merges duplicate basal-rate records through the insulin-therapy path, but its loading parameters
 * also pass the string "datenzugriff" and the table name.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Mediator.ImportAbgleich
{
    public class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeBasalrate : ImportAbgleichZusammenfuehrenDoppelteDatensaetzeInsulintherapie
    {
        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeBasalrate()
        {            
        }

        protected override object[] ErstelleUebergabeParameterLaden()
        {
            return new object[] { _stamm, _pfadMitDaten, "datenzugriff", _tabelle };
        }
    }
}
