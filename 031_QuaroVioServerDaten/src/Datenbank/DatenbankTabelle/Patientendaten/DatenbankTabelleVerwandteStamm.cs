/*
 * Specializes DatenbankTabelleBasis for the entity verw_stamm with the mapping
 * CsvZuordnungVerwandteStamm. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleVerwandteStamm : DatenbankTabelleBasis<verw_stamm, CsvZuordnungVerwandteStamm>
    {
        public DatenbankTabelleVerwandteStamm(DPVModel modelDPV) : base(modelDPV) { }
    }
}
