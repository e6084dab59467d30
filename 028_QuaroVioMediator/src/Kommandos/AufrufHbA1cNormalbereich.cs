/*
 * Opens the HbA1c normal-range editor as a modal data grid window bound to a new view model, and
 * closes the window once the dialog returns.
 */
#region Using

using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

#endregion

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Ruft den HbA1c-Normalbereich-Dialog auf
    /// </summary>
    public class AufrufHbA1cNormalbereich
    {
        public static void RufeHbA1cNormalbereichAuf()
        {
            var vmHbA1cNormalbereich = new VmHbA1cNormalbereich();
            var fenster = new FnstrDataGridBearbeiten {DataContext = vmHbA1cNormalbereich};
            fenster.ShowDialog();
            // Close is called whatever value dialogErgebnis has, including null.
            if (vmHbA1cNormalbereich.dialogErgebnis != null && (bool) vmHbA1cNormalbereich.dialogErgebnis)
            {
                fenster.Close();
            }
            else
            {
                fenster.Close();
              
            }
        }
    
    }
}
