using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenRoteListe
	{
		/// <summary>
		/// Kennzeichnung, wie die Übereinstimmung im Roten Listenabgleich geprüft werden soll
		/// -1 Vergleich Wirkstoff-Klasse nach ATC
		/// -2 Vergleich Wirkstoff direkt -> sollen alle dieselben Wirkstoffe sein
		/// -3 Vergleich Wirkstoff-Klasse nach RLversion
		/// </summary>
		public enum artPruefungRoteListe
		{
			/// <summary>
			/// The serialized codes differ from the order in the summary: atc is 0, scod is 1, num
			/// is 2. The Value strings, not the numbers, are the text form.
			/// </summary>
			[EnumMember(Value = "atc")]
			atc = 0,
			[EnumMember(Value = "scod")]
			scod = 1,
			[EnumMember(Value = "num")]
			num = 2
		}
	}
}
