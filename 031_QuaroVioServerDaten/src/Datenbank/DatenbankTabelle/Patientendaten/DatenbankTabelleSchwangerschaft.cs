/*
 * Specializes DatenbankTabelleBasis for the entity aktschw with the mapping
 * CsvZuordnungSchwangerschaft. Its only member is a constructor that forwards the model.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleSchwangerschaft : DatenbankTabelleBasis<aktschw, CsvZuordnungSchwangerschaft>
    {
        public DatenbankTabelleSchwangerschaft(DPVModel modelDPV) : base(modelDPV) { }
    }
}
