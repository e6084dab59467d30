namespace QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte
{
    /// <summary>
    /// Wert eines Feldes im Standardinhalt einer Tabelle.
    /// </summary>
    public interface IInitialisierungInhaltDatenbankWert
    {
        /// <summary>
        /// Name des Feldes in der Datenbanktabelle.
        /// </summary>
        string feld { get; }

        /// <summary>
        /// Der Wert als SQL-Literal.
        /// </summary>
        string HoleWertSQL();
    }
}
