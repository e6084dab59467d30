/*
 * Code-behind of a WPF UserControl whose only member is the constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmWordVorlageBearbeiten.xaml
    /// </summary>
    public partial class FrmWordVorlageBearbeiten : UserControl
    {
        public FrmWordVorlageBearbeiten()
        {
            // Named elements from the XAML stay null until this returns.
            InitializeComponent();
        }
    }
}
