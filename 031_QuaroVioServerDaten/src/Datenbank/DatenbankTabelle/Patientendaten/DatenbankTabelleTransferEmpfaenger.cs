/*
 * Specializes DatenbankTabelleBasis for the entity transfer_empfaenger with the mapping
 * CsvZuordnungTransferEmpfaenger. Its only member is a constructor that forwards the model to the
 * base.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleTransferEmpfaenger : DatenbankTabelleBasis<transfer_empfaenger, CsvZuordnungTransferEmpfaenger>
    {
        public DatenbankTabelleTransferEmpfaenger(DPVModel modelDPV) : base(modelDPV) { }
    }
}
