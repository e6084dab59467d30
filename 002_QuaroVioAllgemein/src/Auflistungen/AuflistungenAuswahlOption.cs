namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenAuswahlOption
	{
		/// <summary>
		/// Kennzeichnung der Sortierung
		/// </summary>
		public enum sortierungAuswahlOption
		{
			/// <summary>
			/// Sortierung mit Reihenfolge vorgegeben
			/// </summary>
			reihenfolge = 1,
			/// <summary>
			/// Sortierung mit langer Bezeichnung vorgegeben
			/// </summary>
			bezLang,
			/// <summary>
			/// Sortierung mit kurzer Bezeichnung vorgegeben
			/// </summary>
			bezKurz,
			/// <summary>
			/// Sortierung mit Schluessel vorgegeben
			/// </summary>
			schluessel
		}
		
	}
}
