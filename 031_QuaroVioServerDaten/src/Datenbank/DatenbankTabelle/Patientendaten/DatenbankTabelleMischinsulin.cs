/*
 * Specializes DatenbankTabelleBasis for the entity mischins with the mapping
 * CsvZuordnungMischinsulin. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleMischinsulin : DatenbankTabelleBasis<mischins, CsvZuordnungMischinsulin>
    {
        public DatenbankTabelleMischinsulin(DPVModel modelDPV) : base(modelDPV) { }
    }
}
