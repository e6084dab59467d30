using System.Windows.Controls;

namespace QuaroVioProgrammLader.Ansichten
{
    /// <summary>
    /// Seite des Programmladers; DataContext ist das LadeProgrammViewModel (FnstrLadeProgramm reicht es weiter).
    /// </summary>
    public partial class SeiteAngemeldeteBenutzer : Page
    {
        public SeiteAngemeldeteBenutzer()
        {
            InitializeComponent();
        }
    }
}
