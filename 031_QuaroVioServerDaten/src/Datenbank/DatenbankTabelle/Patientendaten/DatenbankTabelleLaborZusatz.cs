/*
 * Specializes DatenbankTabelleBasis for the entity laborz1 with the mapping
 * CsvZuordnungLaborZusatz. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleLaborZusatz : DatenbankTabelleBasis<laborz1, CsvZuordnungLaborZusatz>
    {
        public DatenbankTabelleLaborZusatz(DPVModel modelDPV) : base(modelDPV) { }
    }
}
