using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
	/// <summary>
	/// Each member carries an XMLDatei key naming its radio-group entry. The second member's name
	/// differs in spelling from its key, so renaming the member leaves the key unchanged.
	/// </summary>
	public class AuflistungenNachrfageRadioGroup
	{
		/// <summary>
		/// Auflistung wird verwendet um die Anfragen für Radiogroups im Code zu sammeln
		/// </summary>
		public enum artNachfrageRadioGroup
		{
			/// <summary>
			///  Nachfrage für Interne Notizen
			/// </summary>
			[XMLDatei("RadioGroupAuswahlen.NachfragePatiententransferInterneNotizen")]
			NachfragePatiententransferInterneNotizen,
			/// <summary>
			/// Nachfrage für Übernahme von Insulin bei Basalrate der bisherigen Therapie
			/// </summary>
			[XMLDatei("RadioGroupAuswahlen.NachfrageUebernahmeInsulinBasalrateBisherigeTherapie")]
			NachfrageUebernahmeInsulinBasaralteBisherigeTherapie,
			/// <summary>
			/// Nachfragelogik für Übernahme von Insulin bei Basalrate keine Therapie
			/// </summary>
			[XMLDatei("RadioGroupAuswahlen.NachfrageUebernahmeInsulinBasalrateKeineTherapie")]
			NachfrageUebernahmeInsulinBasalrateKeineTherapie,
			/// <summary>
			/// Nachfragelogik für Übernahme von Insulin Insulindosen bei keiner Therapie
			/// </summary>
			[XMLDatei("RadioGroupAuswahlen.NachfrageUebernahmeInsulinInsulindosenKeineTherapie")]
			NachfrageUebernahmeInsulinInsulindosenKeineTherapie
		}
	}
}
