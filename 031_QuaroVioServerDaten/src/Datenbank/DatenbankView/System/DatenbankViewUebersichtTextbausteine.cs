/*
 * Exposes the system view type uebersicht_textbau through DatenbankViewBasis, handing the DPVModel
 * unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.System
{
	public class DatenbankViewUebersichtTextbausteine : DatenbankViewBasis<uebersicht_textbau>
	{
		public DatenbankViewUebersichtTextbausteine(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
