/*
 * Specializes DatenbankTabelleBasis for the entity inklusion with the mapping
 * CsvZuordnungInklusion. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleInklusion : DatenbankTabelleBasis<inklusion, CsvZuordnungInklusion>
    {
        public DatenbankTabelleInklusion(DPVModel modelDPV) : base(modelDPV) { }
    }
}
