using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank
{
    /// <summary>
    /// Ein Datensatz des Standardinhalts: die Werte der Felder in der Reihenfolge der Feldliste.
    /// </summary>
    public class InitialisierungInhaltDatenbankDatensatz
    {
        public List<IInitialisierungInhaltDatenbankWert> werteDatenbank { get; set; }

        /// <summary>
        /// Die Werte als SQL-Literale, durch Komma getrennt, für den VALUES-Teil der Anweisung.
        /// </summary>
        public string HoleWerteInitialisierung()
        {
            return String.Join(", ", werteDatenbank.Select(x => x.HoleWertSQL()));
        }
    }
}
