using QuaroVio.Allgemein.BasisKlassenMeldungen;
using System.Collections.Generic;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Schnittstelle für die Verwaltung der <see cref="ListeBasisDatenDatensatz{TBasisDatenDatensatz}"/>
    /// </summary>
    /// <typeparam name="TBasisDaten">Die zu übernehmende Datenklasse</typeparam>
    public interface IListeBasisDatenDatensatz<TBasisDaten> : IListeBasisDaten<TBasisDaten>
        where TBasisDaten : IBasisDaten , IBasisDatenDatensatz
    {
        /// <summary>
        /// Suche nach einem bestimmten Eintrag anhand des <see cref="IBasisDaten.Id"/> Feldes
        /// </summary>
        /// <param name="id">Die zu suchende <see cref="IBasisDaten.Id"/> nach der Gesucht wird</param>
        /// <returns>Die Person die passend ist</returns>
        TBasisDaten SucheID(int id);
        /// <summary>
        /// Sortiert die Liste nach Name
        /// </summary>
        void SortiereName();
        /// <summary>
        /// Prüft ob ein Datensatz einem anderen entspricht
        /// </summary>
        /// <param name="datensatz">Die zu prüfende Klasse</param>
        /// <returns></returns>
        bool IstDatensatzVorhanden(TBasisDaten datensatz);

        /// <summary>
        /// Holt in Dahängigkeit der Eintragsart die Bezeichnungen des Datensatzes
        /// </summary>
        /// <returns>Liste mit den Werten</returns>
        List<string> HoleListeNamen();
    }
}
