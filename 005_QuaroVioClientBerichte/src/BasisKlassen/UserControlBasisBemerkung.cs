namespace QuaroVio.Client.Berichte.BasisKlassen
{
    /// <summary>
    /// Basisklasse der Berichtselemente mit Fließtext (Bemerkung, Notiz, Serienbriefinhalt, …): der
    /// Text wird beim eigenen Seitenaufbau in Zeilen geteilt, jede Zeile wird ein eigenes Element
    /// desselben Typs.
    /// </summary>
    public class UserControlBasisBemerkung : UserControlBasisBerichte
    {
        /// <summary>
        /// Der dargestellte Text
        /// </summary>
        public virtual string text { get; set; }
    }
}
