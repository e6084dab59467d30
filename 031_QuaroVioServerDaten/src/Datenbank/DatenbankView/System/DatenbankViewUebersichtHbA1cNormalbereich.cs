/*
 * Exposes the system view type uebersicht_sdshba1c through DatenbankViewBasis, handing the
 * DPVModel unchanged to the base constructor of that class.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.System
{
	public class DatenbankViewUebersichtHbA1cNormalbereich : DatenbankViewBasis<uebersicht_sdshba1c>
	{
		public DatenbankViewUebersichtHbA1cNormalbereich(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
