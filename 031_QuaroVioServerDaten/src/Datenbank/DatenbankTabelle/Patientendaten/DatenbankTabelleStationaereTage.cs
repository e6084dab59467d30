/*
 * Specializes DatenbankTabelleBasis for the entity stat3 with the mapping
 * CsvZuordnungStationaereTage. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleStationaereTage : DatenbankTabelleBasis<stat3, CsvZuordnungStationaereTage>
    {
        public DatenbankTabelleStationaereTage(DPVModel modelDPV) : base(modelDPV) { }
    }
}
