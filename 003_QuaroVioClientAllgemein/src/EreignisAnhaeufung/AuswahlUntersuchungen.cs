using System;
using System.Collections.Generic;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    /// <summary>
    /// Hands the chosen appointment dates and the output kind to the output screen.
    /// </summary>
    public class AuswahlUntersuchungen
    {
        /// <summary>
        /// tatsächliche Termine, die in die Ausgabe einbezogen werden sollen
        /// </summary>
        public List<DateTime> termine { get; set; }

        /// <summary>
        /// Art der Ausgabe
        /// </summary>
        public AuflistungenAusgaben.artAusgaben ausgabeArt { get; set; }
    }
}
