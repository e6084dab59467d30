using QuaroVio.Allgemein.BasisKlassenMeldungen;
using System;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Schnittstelle für die Verwaltung der <see cref="ListeBasisDatenDatensatz{TBasisDatenDatensatz}"/>
    /// </summary>
    /// <typeparam name="TBasisDatenOrganisation">Die zu übernehmende Datenklasse</typeparam>
    public interface IListeBasisDatenOrganisation<TBasisDatenOrganisation> : IListeBasisDaten<TBasisDatenOrganisation>
        where TBasisDatenOrganisation : IBasisDatenOrganisation
    {
        /// <summary>
        /// Such Feld für Suche in <see cref="IBasisDatenOrganisation"/>
        /// </summary>
        Func<TBasisDatenOrganisation, string> EigenschaftSucheName { get; }

        /// <summary>
        /// Such Feld für Suche in <see cref="IBasisDatenOrganisation"/>
        /// </summary>
        Func<TBasisDatenOrganisation, string> EigenschaftSucheOrt { get; }
    }
}
