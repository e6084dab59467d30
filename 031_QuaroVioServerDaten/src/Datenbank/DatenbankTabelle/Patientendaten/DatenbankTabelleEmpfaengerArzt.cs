/*
 * Specializes DatenbankTabelleBasis for the entity dpv_arzt with the mapping
 * CsvZuordnungEmpfaengerArzt. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleEmpfaengerArzt : DatenbankTabelleBasis<dpv_arzt, CsvZuordnungEmpfaengerArzt>
    {
        public DatenbankTabelleEmpfaengerArzt(DPVModel modelDPV) : base(modelDPV) { }
    }
}
