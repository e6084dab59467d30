/*
 * Binds the patient-data entity type briefdat to the CSV mapping type
 * CsvZuordnungArztbriefGedruckt through DatenbankTabelleBasis, and passes the DPVModel unchanged
 * to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten
{
	public class DatenbankTabelleArztbriefGedruckt :
		DatenbankTabelleBasis<briefdat, CsvZuordnungArztbriefGedruckt>
	{
		public DatenbankTabelleArztbriefGedruckt(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
