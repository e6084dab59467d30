/*
 * Exposes the system view type uebersicht_em_tabdef through DatenbankViewBasis, handing the
 * DPVModel unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.System
{
	public class DatenbankViewUebersichtEigeneMaske : DatenbankViewBasis<uebersicht_em_tabdef>
	{
		public DatenbankViewUebersichtEigeneMaske(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
