/*
 * Names the two directions, entschluesseln = 0 (the default) and verschluesseln = 1.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenVerschluesselung
    {
        #region Enum

        public enum richtungVerschluesselung
        {
            entschluesseln = 0,
            verschluesseln = 1
        }

        #endregion
    }
}
