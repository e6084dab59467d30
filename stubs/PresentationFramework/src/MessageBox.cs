// Steht zur Laufzeit unter Mono für die WPF-Bibliothek PresentationFramework (nicht bei Mono dabei).
// Die Aufzählungen, die in den Signaturen der Meldungsfunktionen (002 Meldungen) stehen, Werte wie in
// WPF, und MessageBox.Show, wie MeldungBasis sie ruft und, nur mit dem Text, die Prüfung eingegebener Werte
// (BasisUntersuchungsdatenPatient.pruefeObWerteEingegebenDatentypPruefung): ohne Oberfläche antwortet niemand, die
// Meldung geht in die Ablaufverfolgung und die vorgegebene Antwort zurück (ohne Vorgabe wie in WPF None).
namespace System.Windows
{
    public sealed class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            Diagnostics.Trace.WriteLine(caption + ": " + messageBoxText);
            return defaultResult;
        }

        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, string.Empty, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None);
        }
    }

    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7
    }

    public enum MessageBoxButton
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4
    }

    public enum MessageBoxImage
    {
        None = 0,
        Hand = 16,
        Stop = 16,
        Error = 16,
        Question = 32,
        Exclamation = 48,
        Warning = 48,
        Asterisk = 64,
        Information = 64
    }
}
