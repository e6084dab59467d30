/*
 * Specializes DatenbankTabelleBasis for the entity impfung with the mapping CsvZuordnungImpfung.
 * Its only member is a constructor that passes the model on.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleImpfung : DatenbankTabelleBasis<impfung, CsvZuordnungImpfung>
    {
        public DatenbankTabelleImpfung(DPVModel modelDPV) : base(modelDPV) { }
    }
}
