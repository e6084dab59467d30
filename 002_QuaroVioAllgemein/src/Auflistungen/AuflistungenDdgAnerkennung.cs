namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenDdgAnerkennung
	{
		// Aufschlüsselung des Typs in einzelne Kategorien für einfachere
		// Anzeige statt kombinierter Enums.
		public enum artBasisAnerkennungDiabetologikum
		{
			/// <summary>
			/// The numbers 1 to 3 are the basic levels and 4 to 6 the Diabetologikum levels, each
			/// ordered type 2, type 1 and 2, then children.
			/// </summary>
			basisTyp2 = 1,
			basisTyp1Und2 = 2,
			basisKinderJugendliche = 3,
			diabetologikumTyp2 = 4,
			diabetologikumTyp1UndTyp2 = 5,
			diabetologikumKinderJungendliche = 6
		}

		public enum artDdgAnerkennung
		{
			/// <summary>
			/// 2 Punkte Basisdiabetologikum plus Diabetologikum
			/// </summary>
			basisdiabetologikum = 1,
			/// <summary>
			/// agfuss follows implicitly as 2.
			/// </summary>
			agfuss,
			/// <summary>
			/// Ergebnis der Statistik (Ausdrucke DDG-Statistik und unvollständige Dokumentation)
			/// </summary>
			statistikVerfahren
		}

		/// <summary>
		/// nach Prozenten oder Patienten gruppiert
		/// </summary>
		public enum artNachricht
		{
			/// <summary>
			/// This declaration is separate from AuflistungenWatchdog.artNachricht, which has the
			/// same members and values. The two types do not convert to each other implicitly.
			/// </summary>
			angabeProzent = 0,
			angabePatienten = 1
		}
	}
}
