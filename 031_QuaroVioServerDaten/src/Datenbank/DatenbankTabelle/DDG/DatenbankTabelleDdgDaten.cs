/*
 * Binds the entity type ddg04data to the CSV mapping type CsvZuordnungDdgDaten through
 * DatenbankTabelleBasis, and passes the DPVModel unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;
using QuaroVio.Server.Daten.Export.Csv.DDG;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.DDG
{
	public class DatenbankTabelleDdgDaten : DatenbankTabelleBasis<ddg04data, CsvZuordnungDdgDaten>
	{
		
		public DatenbankTabelleDdgDaten(DPVModel modelDPV):base(modelDPV)
		{
		}

	}
}
