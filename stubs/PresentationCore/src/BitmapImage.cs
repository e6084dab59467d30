// Steht zur Laufzeit unter Mono für System.Windows.Media.Imaging.BitmapImage und BitmapCacheOption (PresentationCore):
// FotodateiBasis (016) hält ihr Bild (Bild) in einem BitmapImage und setzt beim Anlegen aus einem Speicherstrom
// StreamSource und CacheOption zwischen BeginInit und EndInit. Hier wird nichts dekodiert (ohne WPF zeigt nichts das
// Bild); beim Übersetzen gilt die echte Bibliothek. Werte wie in WPF.
namespace System.Windows.Media.Imaging
{
    public enum BitmapCacheOption
    {
        Default = 0,
        OnDemand = 0,
        OnLoad = 1,
        None = 2
    }

    public sealed class BitmapImage
    {
        public BitmapCacheOption CacheOption { get; set; }

        public IO.Stream StreamSource { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
