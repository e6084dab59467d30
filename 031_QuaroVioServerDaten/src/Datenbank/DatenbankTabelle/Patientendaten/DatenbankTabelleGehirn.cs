/*
 * Specializes DatenbankTabelleBasis for the entity gehirn with the mapping CsvZuordnungGehirn. Its
 * only member is a constructor that passes the model on.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleGehirn : DatenbankTabelleBasis<gehirn, CsvZuordnungGehirn>
    {
        public DatenbankTabelleGehirn(DPVModel modelDPV) : base(modelDPV) { }
    }
}
