namespace QuaroVio.Server.Allgemein.Basisklassen
{
    /// <summary>
    /// Standardinhalt einer Datenbanktabelle, der bei der Initialisierung als SQL geschrieben wird.
    /// </summary>
    public interface IInitialisierungInhaltDatenbankTabelle
    {
        /// <summary>
        /// Die INSERT-Anweisungen aller Datensätze der Tabelle.
        /// </summary>
        string ErstelleAnweisungenSQL();
    }
}
