/*
 * Specializes DatenbankTabelleBasis for the entity cgmszuord with the mapping
 * CsvZuordnungCgmszuordnung. Its only member is a constructor that passes the model on.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleCgmszuordnung : DatenbankTabelleBasis<cgmszuord, CsvZuordnungCgmszuordnung>
    {
        public DatenbankTabelleCgmszuordnung(DPVModel modelDPV) : base(modelDPV) { }
    }
}
