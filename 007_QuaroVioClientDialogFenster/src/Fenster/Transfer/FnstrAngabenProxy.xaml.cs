using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using System;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.Fenster.Transfer
{
    /// <summary>
    /// Interaktionslogik für FnstrAngabenProxy.xaml
    /// </summary>
    public partial class FnstrAngabenProxy : DialogFensterBasis
    {
        public FnstrAngabenProxy()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }

        /// <summary>
        /// Zeigt das gespeicherte Passwort des Proxys in der PasswordBox (sie bindet kein Passwort)
        /// </summary>
        private void beimLaden(object sender, RoutedEventArgs e)
        {
            if (DataContext is VmAngabenProxyBasis vm && vm.einstellungenProxy != null)
                pswrdbxPasswortProxy.Password = vm.einstellungenProxy.passwortProxy ?? string.Empty;
        }

        /// <summary>
        /// Gibt das eingegebene Passwort an die Proxy-Einstellungen des Viewmodels
        /// </summary>
        private void beimPasswortAendern(object sender, RoutedEventArgs e)
        {
            if (DataContext is VmAngabenProxyBasis vm && vm.einstellungenProxy != null)
                vm.einstellungenProxy.passwortProxy = pswrdbxPasswortProxy.Password;
        }
    }
}
