namespace QuaroVio.Datenbank.Verwaltung.Basisklassen
{
    using System.Collections.Generic;
    using QuaroVio.Server.Allgemein.Basisklassen;
    using QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System;

    /// <summary>
    /// Die Klasse <c>DatenbankInhaltInitialisierer</c> implementiert die Funktionen zum Initialisieren der Datenbanktabellen mit Defaultwerten
    /// falls diese notwendig sind.
    /// </summary>
    public class DatenbankInhaltInitialisierer
    {
        /// <summary>
        /// Gibt die Liste mit den Datenbanktabellen in Form von Klassen zurück.
        /// </summary>
        /// <returns>Die Liste mit den Datenbanktabellen.</returns>
        public List<IInitialisierungInhaltDatenbankTabelle> listeKlassenInitialisierung { get; set; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DatenbankInhaltInitialisierer"/> Klasse.
        /// </summary>
        public DatenbankInhaltInitialisierer()
        {
            // Each entry fills one system table with default content during migration; the list
            // order is the order passed to the migration steps.
            this.listeKlassenInitialisierung = new List<IInitialisierungInhaltDatenbankTabelle>()
            {
                new IntialisierungInhaltDiction(),
                new IntialisierungInhaltEinheitParameter(),
                new IntialisierungInhaltEinheitendefinition(),
                new IntialisierungInhaltGrafikProfil(),
                new IntialisierungInhaltGrafikParameter(),
                new IntialisierungInhaltBdtKennung(),
                new IntialisierungInhaltImportEinstellungen(),
                new IntialisierungInhaltHbA1cNormalbereich(),
                new IntialisierungInhaltUmlaute(),
                new IntialisierungInhaltWatchdogDefinitionVFP(),
                new IntialisierungInhaltZusammenfassungFeldVFP(),
                new IntialisierungInhaltZusammenfassungProfil(),
            };
        }
    }
}
