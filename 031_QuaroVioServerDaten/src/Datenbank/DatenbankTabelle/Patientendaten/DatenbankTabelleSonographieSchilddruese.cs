/*
 * Binds the patient-data entity type sono_sd to the CSV mapping type
 * CsvZuordnungSonographieSchilddruese through DatenbankTabelleBasis, and passes the DPVModel
 * unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
	public class DatenbankTabelleSonographieSchilddruese :
		DatenbankTabelleBasis<sono_sd, CsvZuordnungSonographieSchilddruese>
	{
		public DatenbankTabelleSonographieSchilddruese(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
