/*
 * View model for the info dialog. It reads the SystemInformationen object once, in the
 * constructor, from Application.Current.Properties under the program-information key. It exposes
 * four of its strings as read-only properties for binding, and they raise no change notification.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Dialog „Info“: Versionen von Client und Server und der Copyright-Vermerk aus den beim Start
    /// abgelegten Programminformationen
    /// </summary>
    public class VmInfo : VmDialogFensterBasis
    {
        private readonly SystemInformationen _systemInformationen;

        public VmInfo()
        {
            // The as cast yields null when the entry is missing or of another type. Every getter
            // then returns null through ?. instead of throwing.
            _systemInformationen = Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen] as SystemInformationen;
        }

        public string clientVersion
        {
            get { return _systemInformationen?.clientVersion; }
        }

        public string VersionServer
        {
            get { return _systemInformationen?.VersionServer; }
        }

        public string clientCopyright
        {
            get { return _systemInformationen?.clientCopyright; }
        }

        public string clientCopyrightInfo
        {
            get { return _systemInformationen?.clientCopyrightInfo; }
        }
    }
}
