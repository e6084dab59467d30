/*
 * Declares serializable view factories for the DDG, patient-data and system groups over
 * ViewFabrikBasis<DPVModel>. Each overrides only NamensraumKlassen; unlike the table factories,
 * none names an export subdirectory.
 */
using System;

using QuaroVio.Server.Daten.Datenbank.DatenbankView.DDG;
using QuaroVio.Server.Daten.Datenbank.DatenbankView.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankView.System;

using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Fabriken.ViewFabrik
{
	[Serializable]
	public class ViewFabrikDDG : ViewFabrikBasis<DPVModel>
	{
		public override string NamensraumKlassen
		{
			get { return "QuaroVio.Server.Daten.Datenbank.DatenbankView.DDG"; }
		}
	}

	[Serializable]
	public class ViewFabrikPatientendaten : ViewFabrikBasis<DPVModel>
	{
		public override string NamensraumKlassen
		{
			// Equals the namespace of the DatenbankViewUebersicht patient-data classes; keep both
			// strings in step when renaming.
			get { return "QuaroVio.Server.Daten.Datenbank.DatenbankView.Patientendaten"; }
		}
	}

	[Serializable]
	public class ViewFabrikSystem : ViewFabrikBasis<DPVModel>
	{
		public override string NamensraumKlassen
		{
			get { return "QuaroVio.Server.Daten.Datenbank.DatenbankView.System"; }
		}
	}
}
