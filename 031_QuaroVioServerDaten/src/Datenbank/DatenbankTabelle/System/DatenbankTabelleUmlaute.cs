/*
 * Binds the system entity type umlaute to the CSV mapping type CsvZuordnungUmlaute through
 * DatenbankTabelleBasis, and passes the DPVModel unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Export.Csv.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.System
{
	public class DatenbankTabelleUmlaute : DatenbankTabelleBasis<umlaute, CsvZuordnungUmlaute>
	{
		public DatenbankTabelleUmlaute(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
