/*
 * Specializes DatenbankTabelleBasis for the entity minimalins with the mapping
 * CsvZuordnungMinimaldokumentation. Its only member is a constructor that forwards the model to
 * the base.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleMinimaldokumentation : DatenbankTabelleBasis<minimalins, CsvZuordnungMinimaldokumentation>
    {
        public DatenbankTabelleMinimaldokumentation(DPVModel modelDPV) : base(modelDPV) { }
    }
}
