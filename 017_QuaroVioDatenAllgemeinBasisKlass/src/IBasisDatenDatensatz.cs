using QuaroVio.Allgemein.BasisKlassen;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Klasse für die Verwaltung der BasiSDaten WEITERverwenden!!
    /// </summary>
    public interface IBasisDatenDatensatz
    {
        /// <summary>
        /// Der Wert der letztendlich für die Sortierung verwendet wird
        /// </summary>
        string FeldSortierung { get; }

        /// <summary>
        /// ID Feld hier wird der Wert des AutoWert Feldes aus der Datenbank hinterlegt
        /// </summary>
        int FeldSucheID { get; set; }
    }
}
