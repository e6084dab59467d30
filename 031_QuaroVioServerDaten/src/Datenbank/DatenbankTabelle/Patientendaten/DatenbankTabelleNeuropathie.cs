/*
 * Specializes DatenbankTabelleBasis for the entity neuropat with the mapping
 * CsvZuordnungNeuropathie. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleNeuropathie : DatenbankTabelleBasis<neuropat, CsvZuordnungNeuropathie>
    {
        public DatenbankTabelleNeuropathie(DPVModel modelDPV) : base(modelDPV) { }
    }
}
