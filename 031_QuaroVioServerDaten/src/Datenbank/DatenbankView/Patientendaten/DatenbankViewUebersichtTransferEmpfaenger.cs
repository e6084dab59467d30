/*
 * Exposes the view type uebersicht_transfer_empfaenger through DatenbankViewBasis, handing the
 * DPVModel to the base constructor; unlike tables, it names no CSV mapping at all.
 */
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.Patientendaten
{
	public class DatenbankViewUebersichtTransferEmpfaenger :
		DatenbankViewBasis<uebersicht_transfer_empfaenger>
	{
		public DatenbankViewUebersichtTransferEmpfaenger(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
