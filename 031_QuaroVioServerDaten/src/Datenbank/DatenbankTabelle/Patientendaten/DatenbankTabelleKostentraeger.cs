/*
 * Specializes DatenbankTabelleBasis for the entity kostentraeger with the mapping
 * CsvZuordnungKostentraeger. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleKostentraeger : DatenbankTabelleBasis<kostentraeger, CsvZuordnungKostentraeger>
    {
        public DatenbankTabelleKostentraeger(DPVModel modelDPV) : base(modelDPV) { }
    }
}
