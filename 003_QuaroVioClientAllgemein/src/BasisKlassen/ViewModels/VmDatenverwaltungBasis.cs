using QuaroVio.Daten.Allgemein.BasisKlassen;
using Prism.Events;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Generischer Viewmodel für die Verwaltung von Datenbasis-Unterklassen
    /// </summary>
    public abstract class VmDatenverwaltungBasis : VmDatenUebersichtBasis
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmDatenverwaltungBasis()
        {

        }
    }
}
