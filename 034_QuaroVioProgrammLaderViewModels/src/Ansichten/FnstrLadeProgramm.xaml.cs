using System.Windows.Navigation;

namespace QuaroVioProgrammLader.Ansichten
{
    /// <summary>
    /// Fenster des Programmladers: zeigt die Seiten (QuaroVioProgrammLader.Ansichten.Seite…), die das
    /// LadeProgrammViewModel ansteuert; es beginnt mit der Willkommensseite. Die Seiten erben den
    /// DataContext (das Viewmodel) nicht über die Navigation, darum reicht das Fenster ihn weiter.
    /// </summary>
    public partial class FnstrLadeProgramm : NavigationWindow
    {
        public FnstrLadeProgramm()
        {
            InitializeComponent();
            Navigated += (s, e) =>
            {
                if (e.Content is System.Windows.FrameworkElement seite)
                    seite.DataContext = DataContext;
            };
            Navigate(new SeiteWillkommen());
        }
    }
}
