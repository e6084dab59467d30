using QuaroVio.Allgemein.BasisKlassen;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Klasse für die Verwaltung der BasiSDaten WEITERverwenden!!
    /// </summary>
    public interface IBasisDatenKategorie : IBasisDaten, IBasisDatenDatensatz
    {
        /// <summary>
        /// Category value used when filtering lists by category.
        /// </summary>
        string FeldKategorie { get; }
    }
}
