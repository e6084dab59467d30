/*
 * Exposes the view type uebersicht_pat_zahlen through DatenbankViewBasis, handing the DPVModel to
 * the base constructor; unlike tables, it names no CSV mapping.
 */
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankView.Patientendaten
{
	public class DatenbankViewUebersichtPatientenzahlen :
		DatenbankViewBasis<uebersicht_pat_zahlen>
	{
		public DatenbankViewUebersichtPatientenzahlen(DPVModel modelDPV)
			: base(modelDPV)
		{
		}
	}
}
