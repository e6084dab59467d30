/*
 * Funnels named server procedure calls through ServerStatisch.funktionenClient, which must have
 * been started. Each shorter overload adds one null and calls the next, so every call ends in the
 * ten-parameter form. For example, rufeProzedurAuf("p", a) reaches the server as ("p", a) followed
 * by nine nulls. The Rufe… helpers call the procedure umwandlungtermin with a selector string as
 * first parameter and cast the result to bool.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System;

namespace QuaroVio.Proxy.Funktionen
{
	public static class AufrufProzedur
	{
		#region Funktionen

		public static object rufeProzedurAuf(string bezProzedur)
		{
			return rufeProzedurAuf(bezProzedur, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1)
		{
			return rufeProzedurAuf(bezProzedur, param1, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1, object param2)
		{
			return rufeProzedurAuf(bezProzedur, param1, param2, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1, object param2, object param3)
		{
			return rufeProzedurAuf(bezProzedur, param1, param2, param3, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1, object param2, object param3, object param4)
		{
			return rufeProzedurAuf(bezProzedur, param1, param2, param3, param4, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1, object param2, object param3, object param4, object param5)
		{
			return rufeProzedurAuf(bezProzedur, param1, param2, param3, param4, param5, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1, object param2, object param3, object param4, object param5, object param6)
		{
			return rufeProzedurAuf(bezProzedur, param1, param2, param3, param4, param5, param6, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1, object param2, object param3, object param4, object param5, object param6, object param7)
		{
			return rufeProzedurAuf(bezProzedur, param1, param2, param3, param4, param5, param6, param7, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1, object param2, object param3, object param4, object param5, object param6, object param7, object param8)
		{
			return rufeProzedurAuf(bezProzedur, param1, param2, param3, param4, param5, param6, param7, param8, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1, object param2, object param3, object param4, object param5, object param6, object param7, object param8, object param9)
		{
			return rufeProzedurAuf(bezProzedur, param1, param2, param3, param4, param5, param6, param7, param8, param9, null);
		}

		public static object rufeProzedurAuf(string bezProzedur, object param1, object param2, object param3, object param4, object param5, object param6, object param7, object param8, object param9, object param10)
		{
			// No more than ten arguments can be passed; the untyped result is returned as the
			// service delivers it.
			return ServerStatisch.funktionenClient.rufeProzedurAuf(bezProzedur, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10);
		}

		public static bool RufeUmwandlungTerminArtAuf(int patNummer, DateTime datum, string artBisher, string nachname, string vorname, string benutzer, string version, string artNeu)
		{
			// The cast throws if the service returns null or a value that is not a bool.
			return (bool)rufeProzedurAuf("umwandlungtermin", "umwandlungtermin", patNummer, datum, artBisher, nachname, vorname, benutzer, version, artNeu);
		}

		public static bool RufeUmwandlungSignaturAuf(int patNummer, DateTime datum, Signatur signaturBisher, string benutzer, string version, Signatur signaturNeu)
		{
			// Signatures are sent as their ToString text; a null signature throws before the call.
			return (bool)rufeProzedurAuf("umwandlungtermin", "umwandlungterminSignatur", patNummer, datum, signaturBisher.ToString(), benutzer, version, signaturNeu.ToString());
		}

		public static bool RufeUmwandlungDatumAuf(int patNummer, DateTime datumBisher, DateTime datumNeu, string benutzer, string version)
		{
			// The selector aenderungdatum sends the old and new date in place of the type
			// arguments of the other variants.
			return (bool)rufeProzedurAuf("umwandlungtermin", "aenderungdatum", patNummer, datumBisher, datumNeu, benutzer, version);
		}

		public static bool RufeUmwandlungAenderungArtLaborZuAmbulantAuf(int patNummer, DateTime datumBisher, string benutzer, string version)
		{
			// Same procedure with the selector AenderungArtLaborZuAmbulant; only the patient
			// number, previous date, user and version are sent.
			return (bool)rufeProzedurAuf("umwandlungtermin", "AenderungArtLaborZuAmbulant", patNummer, datumBisher, benutzer, version);
		}

		#endregion Funktionen
	}
}
