namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Memo record: free text plus a settable label for its status field.
    /// </summary>
    public interface IDatensatzMemo
    {
        /// <summary>
        /// Der Text der im Memo aufgezeichnet wird
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Einsteller für die Bezeichnung des Memostatusfeldes
        /// </summary>
        string Bezeichnung { get; set; }
    }
}
