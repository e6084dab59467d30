/*
 * Specializes DatenbankTabelleBasis for the entity bariatr with the mapping
 * CsvZuordnungMetabolischeChirurgie. Its only member is a constructor that forwards the model to
 * the base.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
    public class DatenbankTabelleMetabolischeChirurgie : DatenbankTabelleBasis<bariatr, CsvZuordnungMetabolischeChirurgie>
    {
        public DatenbankTabelleMetabolischeChirurgie(DPVModel modelDPV) : base(modelDPV) { }
    }
}
