/*
 * Specializes DatenbankTabelleBasis for the entity patmemo with the mapping CsvZuordnungNotizen.
 * Its only member is a constructor that passes the model on.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleNotizen : DatenbankTabelleBasis<patmemo, CsvZuordnungNotizen>
    {
        public DatenbankTabelleNotizen(DPVModel modelDPV) : base(modelDPV) { }
    }
}
