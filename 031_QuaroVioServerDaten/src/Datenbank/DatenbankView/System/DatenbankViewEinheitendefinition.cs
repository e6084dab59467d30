/*
 * Exposes the view type uebersicht_einheiten through DatenbankViewBasis;
 * DatenbankViewUebersichtEinheiten wraps the very same view type.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.System
{
	public class DatenbankViewEinheitendefinition : DatenbankViewBasis<uebersicht_einheiten>
	{
		public DatenbankViewEinheitendefinition(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
