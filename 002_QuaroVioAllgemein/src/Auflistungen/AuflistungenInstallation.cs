namespace QuaroVio.Allgemein.Auflistungen
{
    using QuaroVio.Allgemein.AttributKlassen;
    using QuaroVio.Allgemein.AttributKlassen.Installation;


    /// <summary>
    /// Auflistung zur Installation der Anwendung.
    /// </summary>
    public class AuflistungenInstallation
    {
        /// <summary>
        /// Interne Auflistung zur Auswahl, wann eine Seite des Installationsvorganges angezeigt werden soll.
        /// </summary>
        public enum artAnzeigeSeiteInstallation
        {
            /// <summary>
            /// Die Seite soll immer angezeigt werden.
            /// </summary>
            immer = 0,

            /// <summary>
            /// Die Seite soll nur beim Neuinstallieren angezeigt werden.
            /// </summary>
            neuinstallation,

            /// <summary>
            /// Die Seite soll nur im Update-Fall angezeigt werden.
            /// </summary>
            update,
        }

        /// <summary>
        /// Interne Auflistung für die Art einer Nachricht bei der Installation.
        /// </summary>
        public enum artNachricht
        {
            /// <summary>
            /// Nachricht ohne Parameter.
            /// </summary>
            nachricht = 0,

            /// <summary>
            /// Nachricht mit Parametern.
            /// </summary>
            nachrichtparameter,

            /// <summary>
            /// Fehlernachricht.
            /// </summary>
            fehler,

            /// <summary>
            /// Implicit value 3, between fehler and nachrichtwoerterbuch. Inserting a member before
            /// it renumbers it and every member after it.
            /// </summary>
            fortschritt,

            /// <summary>
            /// Nachricht mit Wörterbucheinträgen
            /// </summary>
            nachrichtwoerterbuch,
        }

        /// <summary>
        /// Installation layouts, each with a dictionary key for its display name. Einzelplatz is 0
        /// and is therefore the default for a field that is never set. The two server-client
        /// variants follow as 1 and 2.
        /// </summary>
        public enum artenInstallation
        {
            /// <summary>
            /// Hauptinstallation
            /// </summary>
            [Woerterbucheintrag("wbInstEinzel")]
            Einzelplatz = 0,

            /// <summary>
            /// Server-Client Installation Server
            /// </summary>
            [Woerterbucheintrag("wbInstServerServer")]
            ServerClientServer,

            /// <summary>
            /// Server-Client Installation Client
            /// </summary>
            [Woerterbucheintrag("wbInstServerClient")]
            ServerClientClient,
        }

        /// <summary>
        /// Interne Auflistung der möglichen zu zeigenden Seiten beim Installationsvorgang.
        /// </summary>
        public enum seitenInstallation
        {
            /// <summary>
            /// Die Willkommen-Seite
            /// </summary>
            [SeiteInstallation(artAnzeigeSeiteInstallation.immer)]
            SeiteWillkommen = 0,

            /// <summary>
            /// Die Installationsarten-Seite
            /// </summary>
            [SeiteInstallation(artAnzeigeSeiteInstallation.neuinstallation)]
            SeiteArtInstallation,

            /// <summary>
            /// Die Seite für die Installations-/Deinstallationspfade
            /// </summary>
            [SeiteInstallation(artAnzeigeSeiteInstallation.neuinstallation)]
            SeitePfad,

            /// <summary>
            /// Shown only when installing new, in the same way as SeiteArtInstallation and
            /// SeitePfad.
            /// </summary>
            [SeiteInstallation(artAnzeigeSeiteInstallation.neuinstallation)]
            SeiteEinstellungenWcf,

            /// <summary>
            /// The only page tied to the update case. It is skipped during a new installation.
            /// </summary>
            [SeiteInstallation(artAnzeigeSeiteInstallation.update)]
            SeiteAngemeldeteBenutzer,

            /// <summary>
            /// Die Seite zur Zusammenfassung der ausgewählten Einstellungen.
            /// </summary>
            [SeiteInstallation(artAnzeigeSeiteInstallation.immer)]
            SeiteUebersicht,
        }

        /// <summary>
        /// Auflistung der möglichen internen Status-Anzeigen der aktuellen Installation.
        /// </summary>
        public enum statusInstallation
        {
            /// <summary>
            /// Die Installation wird vorbereitet.
            /// </summary>
            Initialisierung,

            /// <summary>
            /// Fortschrittsanzeige zur Auflistung der alten Installationskomponenten.
            /// </summary>
            AbwesendErmitteln,

            /// <summary>
            /// Implicit value 2, between AbwesendErmitteln and NeuerErmitteln. The statuses are
            /// numbered by their position in the list.
            /// </summary>
            AnwesendErmitteln,

            /// <summary>
            /// Implicit value 3. Ausfuehren follows as 4, Ausgefuehrt as 5 and Fehlgeschlagen as 6.
            /// </summary>
            NeuerErmitteln,

            /// <summary>
            /// Installationsfortschritt.
            /// </summary>
            Ausfuehren,

            /// <summary>
            /// Installation erfolgreich abgeschlossen.
            /// </summary>
            Ausgefuehrt,

            /// <summary>
            /// Installation fehlgeschlagen.
            /// </summary>
            Fehlgeschlagen,
        }

        /// <summary>
        /// Interne Auflistung der Art der Installation.
        /// </summary>
        public enum typInstallation
        {
            /// <summary>
            /// Komplette Neuinstallation
            /// </summary>
            Installation = 0,

            /// <summary>
            /// Update
            /// </summary>
            Update = 1,

            /// <summary>
            /// Deinstallation
            /// </summary>
            Deinstallation = 2,
        }

        /// <summary>
        /// Values start at 1, so 0 is not a defined choice, yet it is what a field that is never
        /// set holds. Neither InstallationFortfuehren nor InstallationAbbruch is the default.
        /// </summary>
        public enum umgangVoraussetzungen
        {
            /// <summary>
            /// Value 1.
            /// </summary>
            InstallationFortfuehren = 1,

            /// <summary>
            /// Value 2.
            /// </summary>
            InstallationAbbruch = 2,
        }
    }
}
