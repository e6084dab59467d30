/*
 * Specializes DatenbankTabelleBasis for the entity mitbetr with the mapping
 * CsvZuordnungPsychologischPsychiatrischeMitbetreuung. Its only member is a constructor that
 * forwards the shared model to the base class.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabellePsychologischPsychiatrischeMitbetreuung : DatenbankTabelleBasis<mitbetr, CsvZuordnungPsychologischPsychiatrischeMitbetreuung>
    {
        public DatenbankTabellePsychologischPsychiatrischeMitbetreuung(DPVModel modelDPV) : base(modelDPV) { }
    }
}
