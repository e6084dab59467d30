/*
 * Binds the patient-data entity type aenderng to the CSV mapping type
 * CsvZuordnungAenderungsHistorie through DatenbankTabelleBasis, and passes the DPVModel unchanged
 * to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
	public class DatenbankTabelleAenderungsHistorie :
		DatenbankTabelleBasis<aenderng, CsvZuordnungAenderungsHistorie>
	{
		public DatenbankTabelleAenderungsHistorie(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
