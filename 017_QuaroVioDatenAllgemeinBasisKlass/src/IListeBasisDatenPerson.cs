using QuaroVio.Allgemein.BasisKlassenMeldungen;
using System;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Schnittstelle für die Verwaltung der <see cref="ListeBasisDatenDatensatz{TBasisDatenDatensatz}"/>
    /// </summary>
    /// <typeparam name="TBasisDatenPerson">Die zu übernehmende Datenklasse</typeparam>
    public interface IListeBasisDatenPerson<TBasisDatenPerson> : IListeBasisDaten<TBasisDatenPerson>
        where TBasisDatenPerson : IBasisDatenPerson
    {
        /// <summary>
        /// Such Feld für Suche in <see cref="IBasisDatenPerson"/>
        /// </summary>
        Func<TBasisDatenPerson, string> EigenschaftSucheVorname { get; }

        /// <summary>
        /// Such Feld für Suche in <see cref="IBasisDatenPerson"/>
        /// </summary>
        Func<TBasisDatenPerson, string> EigenschaftSucheNachname { get; }
    }
}
