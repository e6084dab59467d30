using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Hauptfenster.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmHauptfenster.xaml
    /// </summary>
    public partial class FrmHauptfenster : QuaroVio.Client.Allgemein.BasisKlassen.Eingabemaske
    {
        #region //// Konstruktor ////
        /// <summary>
        /// Builds the window from FrmHauptfenster.xaml; a failure there is caught so the
        /// constructor still returns, leaving a window that may be only partly built.
        /// </summary>
        public FrmHauptfenster()
        {
            //Fenster Initialisierung
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // Both handlers get the same exception, one to notify the user and one for the
                // shared error reporting.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }
        #endregion

        /// <summary>
        /// Meldet dem Viewmodel des Hauptfensters, dass die Startseite geladen ist (Startparameter wie
        /// --Importdatei werden dann ausgeführt).
        /// </summary>
        private void beimLaden(object sender, RoutedEventArgs e)
        {
            (DataContext as ViewModels.VmHauptfenster)?.kommandoFormularGeladen.Execute(null);
        }
    }
}
