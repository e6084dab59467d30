/*
 * Exposes the system view type uebersicht_vorlagen_arztbrief through DatenbankViewBasis, handing
 * the DPVModel unchanged to the base constructor of that class.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.System
{
	public class DatenbankViewUebersichtVorlagenArztbrief : DatenbankViewBasis<uebersicht_vorlagen_arztbrief>
	{
		public DatenbankViewUebersichtVorlagenArztbrief(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
