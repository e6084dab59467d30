namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenTermin
	{
		/// <summary>
		/// Auflistung unklar, extern, intern
		/// </summary>
		public enum terminExtern
		{
			/// <summary>
			/// Termin unbekannt
			/// </summary>
			unbekannt,
			/// <summary>
			/// Termin ist extern
			/// </summary>
			istextern,
			/// <summary>
			/// Termin ist intern
			/// </summary>
			nichtextern
		}
	}
}
