/*
 * Lists the ArtBenutzerverwaltung modes with implicit values, from keine = 0 up to
 * BenutzerBearbeitenNeuesPasswortgesperrt = 7.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenBenutzerverwaltung
    {
        public enum ArtBenutzerverwaltung
        {
            keine,
            Passwort,
            Berechtigungen,
            alle,
            PasswortAendern,
            NeuenBenutzerHinzufuegen,
            BenutzerBearbeitenRechte,
            BenutzerBearbeitenNeuesPasswortgesperrt,
        }
    }
}
