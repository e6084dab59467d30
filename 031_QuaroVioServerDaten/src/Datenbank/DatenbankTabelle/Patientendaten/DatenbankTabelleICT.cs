/*
 * Specializes DatenbankTabelleBasis for the entity ict with the mapping CsvZuordnungICT. Its only
 * member is a constructor that passes the model on.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleICT : DatenbankTabelleBasis<ict, CsvZuordnungICT>
    {
        public DatenbankTabelleICT(DPVModel modelDPV) : base(modelDPV) { }
    }
}
