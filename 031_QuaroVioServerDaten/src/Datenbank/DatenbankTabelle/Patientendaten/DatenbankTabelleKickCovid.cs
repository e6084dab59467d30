/*
 * Specializes DatenbankTabelleBasis for the entity kickcovid with the mapping
 * CsvZuordnungKickCovid. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleKickCovid : DatenbankTabelleBasis<kickcovid, CsvZuordnungKickCovid>
    {
        public DatenbankTabelleKickCovid(DPVModel modelDPV) : base(modelDPV) { }
    }
}
