/*
 * Binds the entity type ddg04pat to the CSV mapping type CsvZuordnungDdgPatienten through
 * DatenbankTabelleBasis, and passes the DPVModel unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;
using QuaroVio.Server.Daten.Export.Csv.DDG;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.DDG
{
	public class DatenbankTabelleDdgPatienten : DatenbankTabelleBasis<ddg04pat, CsvZuordnungDdgPatienten>
	{
		public DatenbankTabelleDdgPatienten(DPVModel modelDPV) : base(modelDPV)
		{
		}
	}
}
