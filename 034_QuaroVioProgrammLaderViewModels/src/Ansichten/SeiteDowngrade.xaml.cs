using System.Windows.Controls;

namespace QuaroVioProgrammLader.Ansichten
{
    /// <summary>
    /// Seite des Programmladers; DataContext ist das LadeProgrammViewModel (FnstrLadeProgramm reicht es weiter).
    /// </summary>
    public partial class SeiteDowngrade : Page
    {
        public SeiteDowngrade()
        {
            InitializeComponent();
        }
    }
}
