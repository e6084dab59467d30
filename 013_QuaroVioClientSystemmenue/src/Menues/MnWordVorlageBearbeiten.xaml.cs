/*
 * Code-behind of a WPF Ribbon menu whose only member is the constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnWordVorlageBearbeiten.xaml
    /// </summary>
    public partial class MnWordVorlageBearbeiten : Ribbon
    {
        public MnWordVorlageBearbeiten()
        {
            // Named elements from the XAML stay null until this returns.
            InitializeComponent();
        }
    }
}
