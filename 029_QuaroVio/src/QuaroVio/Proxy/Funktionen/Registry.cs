/*
 * Reads and writes named settings through the server procedure registry, using fetch_registry and
 * save_registry, optionally encrypted.
 */
using System;
using System.ServiceModel;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Proxy.Funktionen
{
	/// <summary>
	/// Zugriff auf die Registry
	/// </summary>
	public static class Registry
	{
		private const string DATUMDATENSICHERUNG = "saveday";

		public static string registryHoleWert(string bezeichnung, bool verschluesselung = false)
		{
			// NUL characters in the returned text are removed.
			return ((string)AufrufProzedur.rufeProzedurAuf("registry", "registry", "fetch_registry", bezeichnung, verschluesselung)).Replace("\0", string.Empty);
		}

		public static string registryHolePfad(string bezeichnung)
		{
			string wert = registryHoleWert(bezeichnung);

			if (string.IsNullOrWhiteSpace(wert))
			{
				// Blank or missing values fall back to the user's documents folder.
				wert = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}

			return wert;
		}

		public static DateTime? HoleDatumDatensicherung()
		{
			return Umrechner.setzeDatum(Registry.registryHoleWert(Registry.DATUMDATENSICHERUNG));
		}

		public static void registrySpeichereWert(string bezeichnung, bool wert)
		{
			// Booleans are stored as .T. or .F.; since bool is an exact match, passing a bool
			// always picks this overload over the object one.
			string zeichen = ".F.";
			if (wert)
			{
				zeichen = ".T.";
			}
			registrySpeichereWert(bezeichnung, zeichen);
		}

		public static void registrySpeichereWert(string bezeichnung, object wert, bool verschluesselung = false)
		{
			AufrufProzedur.rufeProzedurAuf("registry", "registry", "save_registry", bezeichnung, wert, verschluesselung);
		}

		public static void SpeichereDatumDatensicherung(DateTime datum)
		{
			// The date is saved in the text form from holeDatumFormatDeutsch, which
			// HoleDatumDatensicherung parses back with setzeDatum.
			Registry.registrySpeichereWert(Registry.DATUMDATENSICHERUNG, Umrechner.holeDatumFormatDeutsch(datum));
		}
	}
}
