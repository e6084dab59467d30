using System;

namespace QuaroVio.Server.Allgemein.Hilfsobjekte
{
    /// <summary>
    /// Zugangsdaten einer PostgreSQL-Datenbank (Name, Port, Benutzer, Rechner), aus denen die
    /// Verbindungszeichenkette für die Datenbankmodelle erstellt wird.
    /// </summary>
    public class Datenbankzugriff
    {
        public string nameDatenbank { get; }

        public int portDatenbank { get; }

        public string benutzerDatenbank { get; }

        public string hostDatenbank { get; }

        public Datenbankzugriff(string nameDatenbank, int portDatenbank, string benutzerDatenbank, string hostDatenbank)
        {
            this.nameDatenbank = nameDatenbank;
            this.portDatenbank = portDatenbank;
            this.benutzerDatenbank = benutzerDatenbank;
            this.hostDatenbank = hostDatenbank;
        }

        /// <summary>
        /// Verbindungszeichenkette für die Modelle (DbContext) dieser Datenbank.
        /// </summary>
        public string ErstelleParameterVerbindungDatenbank()
        {
            return String.Format("Host={0};Port={1};Database={2};Username={3}", this.hostDatenbank, this.portDatenbank, this.nameDatenbank, this.benutzerDatenbank);
        }
    }
}
