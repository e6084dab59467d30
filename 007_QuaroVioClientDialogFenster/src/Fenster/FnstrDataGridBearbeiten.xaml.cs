using QuaroVio.Client.Allgemein.BasisKlassen;
using System;
using System.Windows;
using System.Windows.Input;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDataGridBearbeiten.xaml
    /// </summary>
    public partial class FnstrDataGridBearbeiten : DialogFensterBasis
    {
        public FnstrDataGridBearbeiten()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }

        /// <summary>
        /// Gibt die geänderte PasswordBox an den Befehl des Viewmodels (kommandoPasswortGeaendert), der im Tag steht
        /// </summary>
        private void beimPasswortAendern(object sender, RoutedEventArgs e)
        {
            ICommand befehl = ((FrameworkElement)sender).Tag as ICommand;
            if (befehl != null && befehl.CanExecute(sender))
                befehl.Execute(sender);
        }
    }
}
