using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenPostgreSql
	{
		/// <summary>
		/// bestimmt den zeitpunkt der Migration
		/// -prae definiert den zeitpunkt, bei dem noch keine Migration abgeschlossen ist
		/// -migration bestimmt den zeitpunkt, der eine Datenbankmigration im Moment passiert ist
		/// -post bestimmt den zeitpunkt, nachdem die Datenbankmigration abgeschlossen ist, alle notwendigen
		///		Werte sind bekannt.
		/// </summary>
		public enum zeitpunktMigrationDaten
		{
			/// <summary>
			/// The EnumMember values are the serialized strings. Renaming a member keeps its stored
			/// text, but changing a Value breaks reading of existing data.
			/// </summary>
			[EnumMember(Value = "prae")]
			prae = 0,
			[EnumMember(Value = "migration")]
			migration = 1,
			[EnumMember(Value = "post")]
			post = 2
		}
	}
}
