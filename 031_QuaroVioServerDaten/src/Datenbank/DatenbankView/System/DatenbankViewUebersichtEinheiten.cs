/*
 * Exposes the view type uebersicht_einheiten through DatenbankViewBasis;
 * DatenbankViewEinheitendefinition wraps the very same view type.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.System
{
	public class DatenbankViewUebersichtEinheiten : DatenbankViewBasis<uebersicht_einheiten>
	{
		public DatenbankViewUebersichtEinheiten(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
