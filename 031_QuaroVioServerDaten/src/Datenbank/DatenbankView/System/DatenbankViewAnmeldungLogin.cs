/*
 * Exposes the system view type anmeldung_login through DatenbankViewBasis, handing the DPVModel
 * unchanged to the base constructor.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.System
{
	public class DatenbankViewAnmeldungLogin : DatenbankViewBasis<anmeldung_login>
	{
		public DatenbankViewAnmeldungLogin(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
