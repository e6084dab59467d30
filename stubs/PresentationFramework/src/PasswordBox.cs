// Steht zur Laufzeit unter Mono für die WPF-Klasse System.Windows.Controls.PasswordBox (PresentationFramework).
// Nur was die Anmeldung (VmAnmeldung.anmeldung) liest: das eingegebene Passwort als Text und als SecureString
// (eine Kopie, wie in WPF) und das Leeren. Ohne Oberfläche; beim Übersetzen gilt die echte Bibliothek.
using System.Security;

namespace System.Windows.Controls
{
    public sealed class PasswordBox
    {
        public string Password { get; set; } = string.Empty;

        public SecureString SecurePassword
        {
            get
            {
                SecureString kopie = new SecureString();
                foreach (char zeichen in Password)
                {
                    kopie.AppendChar(zeichen);
                }
                return kopie;
            }
        }

        public void Clear()
        {
            Password = string.Empty;
        }
    }
}
