using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Generischer Viewmodel für die Verwaltung von Datenbasis-Unterklassen
    /// </summary>
    public abstract class VmAusgabenBasis : VmModulBasis
    {
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmAusgabenBasis()
        {

        }
               
    }
}
