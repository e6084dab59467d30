/*
 * Specializes DatenbankTabelleBasis for the entity verw_verlauf with the mapping
 * CsvZuordnungVerwandteVerlauf. Its only member is a constructor that forwards the model to the
 * base.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleVerwandteVerlauf : DatenbankTabelleBasis<verw_verlauf, CsvZuordnungVerwandteVerlauf>
    {
        public DatenbankTabelleVerwandteVerlauf(DPVModel modelDPV) : base(modelDPV) { }
    }
}
