using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Rechte des angemeldeten Anwenders (beim Anmelden in den Eigenschaften der Anwendung abgelegt)
    /// </summary>
    public abstract partial class VmClientBasis
    {
        /// <summary>
        /// Hat der angemeldete Anwender Administratorrechte
        /// </summary>
        public bool adminrechteVorhanden
        {
            get
            {
                Anwender anwender = Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender] as Anwender;
                return anwender != null && anwender.adminrechteVorhanden;
            }
        }
    }
}
