using QuaroVio.Allgemein.BasisKlassenMeldungen;
using System;
using System.Collections.Generic;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Schnittstelle für die Verwaltung der <see cref="ListeBasisDatenDatensatz{TBasisDatenDatensatz}"/>
    /// </summary>
    /// <typeparam name="TBasisDatenKategorie">Die zu übernehmende Datenklasse</typeparam>
    public interface IListeBasisDatenKategorie<TBasisDatenKategorie> : IListeBasisDaten<TBasisDatenKategorie>
        where TBasisDatenKategorie : IBasisDatenKategorie
    {
        /// <summary>
        /// Such Feld für Suche in <see cref="IBasisDatenKategorie"/>
        /// </summary>
        Func<TBasisDatenKategorie, string> EigenschaftSucheKategorie { get; }

        /// <summary>
        /// Filtere nach Namen
        /// </summary>
        /// <param name="kategorie">Der zu filterte Name</param>
        /// <returns>Gefilterte Liste</returns>
        IList<TBasisDatenKategorie> FiltereListeKategorie(string kategorie);
    }
}
