namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenReferenzwerte
    {
        #region Enum

        /// <summary>
        /// Enums für Formelmäßigen Bereiche
        /// </summary>
        public enum pruefungDemans
        {
            groesse = 0,    //cm
            alter = 1       //Jahre
        }

        #endregion
    }
}
