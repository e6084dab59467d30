namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenSchwangerschaft
	{
		/// <summary>
		/// Zeitpunkt der Feststellung einer Fehlbildung
		/// </summary>
		public enum artFehlbildung
		{
			/// <summary>
			/// The values 0 and 1 follow the order of the diagnosis time.
			/// </summary>
			praenatal = 0,
			postnatal = 1
		}
	}
}
