namespace QuaroVio.Konstanten
{
    /// <summary>
    /// Diese Klasse enthält konstanten Text für die frmStammdaten.
    /// Die Masken können geöffnet werden, durch Schlüsselwörter 
    /// (der Code - Namen, nicht des UI). 
    /// </summary>
    public static class Maskenschluessel
    {
        #region Constants
        /// <summary>
        /// Const values are compiled into every assembly that uses them, so rebuild those
        /// assemblies after changing any value here.
        /// </summary>
        public const string SCHLUESSELMASKESTAMMDATEN = "frmStammdaten";
        public const string SCHLUESSELMASKEVERLAUF = "frmVerlauf";
        public const string SCHLUESSELMASKELABORWERTEWEITERE = "frmLaborwerteWeitere";
        public const string SCHLUESSELMASKEVERWANDTERSTAMMDATEN = "frmVerwandterStamm";
        #endregion
    }
}
