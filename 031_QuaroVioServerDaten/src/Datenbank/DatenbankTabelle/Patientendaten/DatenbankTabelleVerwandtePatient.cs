/*
 * Specializes DatenbankTabelleBasis for the entity diab_verw with the mapping
 * CsvZuordnungVerwandtePatient. Its only member is a constructor that forwards the model to the
 * base.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleVerwandtePatient : DatenbankTabelleBasis<diab_verw, CsvZuordnungVerwandtePatient>
    {
        public DatenbankTabelleVerwandtePatient(DPVModel modelDPV) : base(modelDPV) { }
    }
}
