/*
 * Kinds of therapy taken over in psychosocial co-care, numbered from 0.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenPsychosozialeMitbetreuung
	{
		public enum uebernahmeArtTherapie
		{
			team,
			richtlinientherapie,
			psychiatrischeBehandlung,
			sonstige
		}
	}
}
