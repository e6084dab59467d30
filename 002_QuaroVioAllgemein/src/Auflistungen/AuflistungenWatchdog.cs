namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenWatchdog
	{
		/// <summary>
		/// nach Prozenten oder Patienten gruppiert
		/// </summary>
		public enum artNachricht
		{
			/// <summary>
			/// The explicit numbers keep stored or compared values stable when members are
			/// reordered.
			/// </summary>
			angabeProzent = 0,
			angabePatienten = 1
		}
	}
}
