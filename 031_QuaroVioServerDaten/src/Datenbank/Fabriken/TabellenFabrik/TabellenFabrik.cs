/*
 * Declares serializable table factories for the DDG, patient-data, sensor-data and system groups.
 * Each holds no logic of its own and only supplies strings to its base class: the namespace its
 * table classes live in and the name of its export subdirectory.
 */
using System;

using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.DDG;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.System;

using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.Zusatz;

namespace QuaroVio.Server.Daten.Datenbank.Fabriken.TabellenFabrik
{
	[Serializable]
	public class TabellenFabrikDDG : TabellenFabrikStandardBasis
	{
		public override string NamensraumKlassen
		{
			// Equals the namespace declared by the DatenbankTabelleDdg classes, so a rename on
			// either side must be mirrored here.
			get { return "QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.DDG"; }
		}

		public override string unterverzeichnisExport
		{
			get { return "ddg"; }
		}
	}

	[Serializable]
	public class TabellenFabrikPatientendaten : TabellenFabrikStandardBasis
	{
		public override string NamensraumKlassen
		{
			get { return "QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten"; }
		}

		public override string unterverzeichnisExport
		{
			// Unlike the DDG, sensor and system factories, no named subdirectory is supplied for
			// patient data.
			get { return string.Empty; }
		}
	}

	[Serializable]
	public class TabellenFabrikSensordaten : TabellenFabrikSensordatenBasis<DPVModel>
	{
		/// <summary>
		/// Only the export subdirectory is overridden; this factory supplies no NamensraumKlassen
		/// string.
		/// </summary>
		public override string unterverzeichnisExport
		{
			get { return "cgms"; }
		}
	}

	[Serializable]
	public class TabellenFabrikSystem : TabellenFabrikStandardBasis
	{
		public override string NamensraumKlassen
		{
			get { return "QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.System"; }
		}

		public override string unterverzeichnisExport
		{
			get { return "system"; }
		}
	}
}
