namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Basis des Viewmodels, das als Hauptfenster die anderen Module aufruft.
    /// </summary>
    public abstract class VmAufrufModulBasis : VmModulBasis
    {
        /// <summary>
        /// Das Viewmodel, das gerade im Hauptfenster angezeigt wird
        /// </summary>
        protected VmModulBasis viewModelAktuell { get; set; }
    }
}
