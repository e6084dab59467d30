/*
 * Binds the system entity type textbau to the CSV mapping type CsvZuordnungTextbaustein through
 * DatenbankTabelleBasis, and passes the DPVModel unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Export.Csv.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.System
{
	public class DatenbankTabelleTextbaustein : DatenbankTabelleBasis<textbau, CsvZuordnungTextbaustein>
	{
		public DatenbankTabelleTextbaustein(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
