/*
 * Binds the patient-data entity type pat_zahlen to the CSV mapping type
 * CsvZuordnungPatientenzahlen through DatenbankTabelleBasis, and passes the DPVModel unchanged to
 * the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
	public class DatenbankTabellePatientenzahlen :
		DatenbankTabelleBasis<pat_zahlen, CsvZuordnungPatientenzahlen>
	{
		public DatenbankTabellePatientenzahlen(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
