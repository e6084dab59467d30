/*
 * Asks the server procedure ddganerkennung for DDG recognition results, as text or as XML, through
 * AufrufProzedur.
 */
using QuaroVio.Allgemein.Auflistungen;
using System;

namespace QuaroVio.Proxy.Funktionen
{
	public static class DdgAnerkennung
	{
		#region Funktionen

		public static string ddgAnerkennungLadeErgebnis(bool bMitHbA1c, AuflistungenDdgAnerkennung.artDdgAnerkennung artAnerkennung)
		{
			// The enum is sent as its lowercased name, so a value named Abc arrives as abc.
			return (string)AufrufProzedur.rufeProzedurAuf("ddganerkennung", "ladeErgebnis", bMitHbA1c, artAnerkennung.ToString().ToLower());
		}

		public static string ddgAnerkennungLadeErgebnisXml(string artAnerkennung, string artStufe, DateTime datumBezug)
		{
			return (string)AufrufProzedur.rufeProzedurAuf("ddganerkennung", "ladeErgebnisXml", artAnerkennung, artStufe, datumBezug);
		}

		#endregion Funktionen
	}
}
