namespace QuaroVio.Server.Allgemein.Basisklassen
{
    /// <summary>
    /// Grundlage aller Entitäten (Tabellen und Views) der PostgreSQL-Datenbank.
    /// </summary>
    public abstract class DatenbankBasis
    {
        /// <summary>
        /// Schlüssel des Datensatzes, von jeder Entität aus ihrem Schlüsselfeld geliefert.
        /// </summary>
        public abstract int primaerschluessel { get; }
    }
}
