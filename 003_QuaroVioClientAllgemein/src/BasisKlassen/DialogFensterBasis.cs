using System;
using System.Windows;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Basis der Dialogfenster. Das Fenster folgt dem Dialogergebnis seines Viewmodels
    /// (Eigenschaft dialogErgebnis): sobald es gesetzt ist, schließt es mit diesem Ergebnis.
    /// </summary>
    public class DialogFensterBasis : Window
    {
        public static readonly DependencyProperty DialogErgebnisEigenschaft = DependencyProperty.Register("DialogErgebnis", typeof(bool?), typeof(DialogFensterBasis), new PropertyMetadata(null, beimDialogErgebnisAendern));

        public bool? DialogErgebnis
        {
            get { return (bool?)GetValue(DialogErgebnisEigenschaft); }
            set { SetValue(DialogErgebnisEigenschaft, value); }
        }

        public DialogFensterBasis()
        {
            SetBinding(DialogErgebnisEigenschaft, new Binding("dialogErgebnis"));
        }

        private static void beimDialogErgebnisAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DialogFensterBasis fenster = (DialogFensterBasis)d;
            bool? ergebnis = (bool?)e.NewValue;
            if (ergebnis == null) return;

            try
            {
                // Nur ein modal gezeigtes Fenster nimmt ein DialogResult an und schließt damit
                fenster.DialogResult = ergebnis;
            }
            catch (InvalidOperationException)
            {
                fenster.Close();
            }
        }
    }
}
