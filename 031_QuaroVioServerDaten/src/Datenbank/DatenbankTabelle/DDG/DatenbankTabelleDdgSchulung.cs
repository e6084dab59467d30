/*
 * Binds the entity type ddg04schul to the CSV mapping type CsvZuordnungDdgSchulung through
 * DatenbankTabelleBasis, and passes the DPVModel unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;
using QuaroVio.Server.Daten.Export.Csv.DDG;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.DDG
{
	public class DatenbankTabelleDdgSchulung : DatenbankTabelleBasis<ddg04schul, CsvZuordnungDdgSchulung>
	{
		public DatenbankTabelleDdgSchulung(DPVModel modelDPV) : base(modelDPV)
		{
		}
	}
}
