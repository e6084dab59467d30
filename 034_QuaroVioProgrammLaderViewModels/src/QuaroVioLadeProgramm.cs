using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using QuaroVioProgrammLader.Ansichten;
using QuaroVioProgrammLader.ViewModels;

// Burns verwalteter Host (BootstrapperCore.config, Eintrag host assemblyName) sucht über dieses
// Attribut die Klasse, die er startet.
[assembly: BootstrapperApplication(typeof(QuaroVioProgrammLader.QuaroVioLadeProgramm))]

namespace QuaroVioProgrammLader
{
    /// <summary>
    /// Oberfläche des Installationspakets (WiX Burn): Burns Host lädt diese BootstrapperApplication
    /// und ruft Run auf. Sie zeigt das Fenster des Programmladers mit dem LadeProgrammViewModel und
    /// hält den Dispatcher, bis das Viewmodel ihn beendet.
    /// </summary>
    public class QuaroVioLadeProgramm : BootstrapperApplication
    {
        /// <summary>
        /// Dispatcher der Oberfläche; Ereignisse der Engine kommen auf anderen Threads an.
        /// </summary>
        public static Dispatcher BootstrapperDispatcher { get; private set; }

        /// <summary>
        /// Das Fenster, in dem die Seiten des Programmladers angezeigt werden.
        /// </summary>
        public static FnstrLadeProgramm hauptFenster { get; private set; }

        /// <summary>
        /// Ergebnis der Ausführung (Status aus ApplyComplete), das Run der Engine beim Beenden übergibt.
        /// </summary>
        private int _ergebnis;

        protected override void Run()
        {
            Engine.Log(LogLevel.Verbose, "QuaroVioLadeProgramm gestartet");
            BootstrapperDispatcher = Dispatcher.CurrentDispatcher;

            // Vor dem Viewmodel angemeldet, damit der Status gemerkt ist, bevor dessen Handler den Dispatcher beendet
            ApplyComplete += (s, e) => _ergebnis = e.Status;

            // Die Seiten und die Spracheinstellungen gehen über Application.Current
            Application anwendung = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            anwendung.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new System.Uri("/QuaroVio.Allgemein.Texte;component/Ressourcen/Woerterbuecher.xaml", System.UriKind.Relative)
            });

            hauptFenster = new FnstrLadeProgramm();
            anwendung.MainWindow = hauptFenster;

            LadeProgrammViewModel viewModel = new LadeProgrammViewModel(this);
            hauptFenster.DataContext = viewModel;
            hauptFenster.Closed += (s, e) => BootstrapperDispatcher.InvokeShutdown();

            Engine.Detect();

            if (Command.Display == Display.Passive || Command.Display == Display.Full)
            {
                hauptFenster.Show();
                viewModel.viewWindowHandle = new WindowInteropHelper(hauptFenster).EnsureHandle();
            }

            Dispatcher.Run();
            Engine.Quit(_ergebnis);
        }
    }
}
