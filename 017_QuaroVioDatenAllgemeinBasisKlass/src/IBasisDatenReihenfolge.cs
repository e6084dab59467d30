namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Klasse für die Übernahme der OP-Daten von Lotus
    /// </summary>
    public interface IBasisDatenReihenfolge : IBasisDatenDatensatz
    {
        /// <summary>
        /// Feld für die Sortierung der Anzeige nach Zeitverlauf
        /// </summary>
        int FeldSortierungReihenfolge { get; set; }
    }
}
