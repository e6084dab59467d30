using System;

namespace QuaroVio.Allgemein.Auflistungen
{
	/// <summary>
	/// The value records which path opened the proxy settings, so the dialog can tell login from
	/// transfer.
	/// </summary>
	public class AuflistungenProxy
	{
		/// <summary>
		/// Enum gibt bei Aufruf der Proxy-Einstellungen an, welcher Grund zur Anzeige
		///		führte.
		/// </summary>
		public enum AnzeigeProxyEinstellungen
		{
			/// <summary>
			/// Einstellungen: Bei der Anmeldung keine Internetverbindung möglich
			/// </summary>
			Einstellungen,

			/// <summary>
			/// Datenübermittlung: Bei einer Datenübertragung wurde keine Verbindung
			/// hergestellt, da Proxy nicht korrekt eingestellt ist.
			/// </summary>
			Datenuebermittlung
		}
	}
}
