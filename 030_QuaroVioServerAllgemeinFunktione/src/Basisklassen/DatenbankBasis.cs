using System;

namespace QuaroVio.Server.Allgemein.Basisklassen
{
    /// <summary>
    /// Grundlage aller Entitäten (Tabellen und Views) der PostgreSQL-Datenbank.
    /// </summary>
    public abstract class DatenbankBasis
    {
        /// <summary>
        /// Ganzzahliger Schlüssel des Datensatzes; Entitäten mit int-Schlüssel liefern ihn, Entitäten
        /// mit Text- oder Int64-Schlüssel haben keinen.
        /// </summary>
        public virtual int primaerschluessel => throw new NotImplementedException();
    }
}
