/*
 * Specializes DatenbankTabelleBasis for the entity mukovis with the mapping
 * CsvZuordnungMukoviszidose. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleMukoviszidose : DatenbankTabelleBasis<mukovis, CsvZuordnungMukoviszidose>
    {
        public DatenbankTabelleMukoviszidose(DPVModel modelDPV) : base(modelDPV) { }
    }
}
