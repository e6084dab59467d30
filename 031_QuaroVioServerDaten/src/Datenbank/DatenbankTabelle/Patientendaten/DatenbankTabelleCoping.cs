/*
 * Specializes DatenbankTabelleBasis for the entity coping with the mapping CsvZuordnungCoping. Its
 * only member is a constructor that passes the model on.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleCoping : DatenbankTabelleBasis<coping, CsvZuordnungCoping>
    {
        public DatenbankTabelleCoping(DPVModel modelDPV) : base(modelDPV) { }
    }
}
