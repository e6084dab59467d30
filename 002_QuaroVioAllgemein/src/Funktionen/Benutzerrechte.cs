using System.Security.Principal;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Benutzerkonten für die Vergabe von Zugriffsrechten (Pipes, Nachrichtenschlangen)
    /// </summary>
    public static class Benutzerrechte
    {
        /// <summary>
        /// Lädt den Namen des Kontos "Jeder" (Everyone, SID S-1-1-0) in der Sprache des Systems
        /// </summary>
        /// <returns>Kontoname der Gruppe Jeder</returns>
        public static string ladeBenutzerJeder()
        {
            return new SecurityIdentifier(WellKnownSidType.WorldSid, null).Translate(typeof(NTAccount)).Value;
        }
    }
}
