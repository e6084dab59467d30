/*
 * Exposes the system view type uebersicht_profile_grafik through DatenbankViewBasis, handing the
 * DPVModel unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.System
{
	public class DatenbankViewUebersichtProfileGrafik : DatenbankViewBasis<uebersicht_profile_grafik>
	{
		public DatenbankViewUebersichtProfileGrafik(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
