using QuaroVio.Allgemein.BasisKlassen;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Klasse für die Verwaltung der BasiSDaten WEITERverwenden!!
    /// </summary>
    public interface IBasisDatenPerson : IBasisDaten , IBasisDatenDatensatz
    {
        /// <summary>
        /// Feld für die Darstellung der Suchfelder
        /// </summary>
        string FeldSucheVorname { get; }

        /// <summary>
        /// Feld für die Darstellung der Suchfelder
        /// </summary>
        string FeldSucheNachname { get; }
    }
}
