using QuaroVio.Allgemein.BasisKlassen;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Klasse für die Verwaltung der BasiSDaten WEITERverwenden!!
    /// </summary>
    public interface IBasisDatenOrganisation : IBasisDaten, IBasisDatenDatensatz
    {
        /// <summary>
        /// Feld für die Darstellung der Suchfelder
        /// </summary>
        string FeldSucheName { get; }

        /// <summary>
        /// Feld für die Darstellung der Suchfelder
        /// </summary>
        string FeldSucheOrt { get; }
    }
}
