namespace QuaroVio.Datenbank.Verwaltung.Datenbankfunktionen
{
    using System.Collections.Generic;
    using System.Linq;
    using QuaroVio.Server.Allgemein.Hilfsobjekte;
    using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
    using QuaroVio.Server.Daten.Modelle;

    /// <summary>
    /// Die Klasse <c>DatenbankSignaturen</c> implementiert die Funktionen zum Laden der Signaturen der verfügbaren DPV-Datenbanken.
    /// </summary>
    public class DatenbankSignaturen
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DatenbankSignaturen"/> Klasse.
        /// </summary>
        public DatenbankSignaturen()
        {
        }

        /// <summary>
        /// Lädt die Signaturen der verfügbaren DPV-Datenbanken aus der PostgreSQL-Datenbank.
        /// </summary>
        /// <returns>Eine Liste mit Signaturen.</returns>
        public List<(string Signatur, string Zentrum)> LadeListeSignaturen()
        {
            // Connects to the maintenance database "postgres" to list databases, then opens each
            // one starting with "dpv_".
            var datenbanken = LadeListeVerfuegbareDatenbanken();

            var listeSignaturen = new List<(string Signatur, string Zentrum)>();
            // Only databases named with the "dpv_" prefix count as DPV databases; other databases
            // on the server are skipped.
            foreach (var dpvDatenbanknamen in datenbanken.Where(x => x.StartsWith("dpv_")))
            {
                listeSignaturen.Add(HoleAngabenZentrum(dpvDatenbanknamen));
            }

            return listeSignaturen;
        }

        /// <summary>
        /// Holt die Informationen aus den jeweiligen Dictionaries der Datenbanken.
        /// </summary>
        /// <param name="nameDatenbank">Der Name der Datenbank.</param>
        /// <returns>Ein Tupel mit der Signatur und dem Zentrum.</returns>
        private (string Signatur, string Zentrum) HoleAngabenZentrum(string nameDatenbank)
        {
            // A separate connection is opened for every database, so the listing cost grows with
            // the number of DPV databases.
            var datenbankzugriff = new Datenbankzugriff(nameDatenbank, 5500, "postgres", "localhost");

            using (var modelDPV = new DPVModel(datenbankzugriff.ErstelleParameterVerbindungDatenbank()))
            {
                // First throws when a DPV database has an empty diction table, which aborts the
                // whole listing.
                var dictionDaten = modelDPV.diction.First();
                return (dictionDaten.signatur, dictionDaten.klinik);
            }
        }

        /// <summary>
        /// Lädt alle Datenbanknamen der vorhandenen Datenbanken aus der PostgreSQL.
        /// </summary>
        /// <returns>Die vorhandenen Datenbanknamen.</returns>
        private List<string> LadeListeVerfuegbareDatenbanken()
        {
            var listeVorhandeneDatenbanken = new List<string>();
            var datenbankzugriff = new Datenbankzugriff("postgres", 5500, "postgres", "localhost");

            using (var model = new DatenbankModel(datenbankzugriff.ErstelleParameterVerbindungDatenbank()))
            {
                listeVorhandeneDatenbanken = model.HoleVorhandeneDatenbanken();

                return listeVorhandeneDatenbanken;
            }
        }
    }
}
