using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungenURI
    {
        /// <summary>
        /// Builds a BitmapImage from a URI; the properties only take effect when set between
        /// BeginInit and EndInit. IgnoreImageCache forces a fresh read even if the same URI was
        /// loaded before. OnLoad reads the whole image during EndInit, so the file is not held open
        /// afterwards and can be replaced or deleted.
        /// </summary>
        public static ImageSource ErstelleBildAusUri(this Uri quelle)
        {
            BitmapImage gesuchtesBild = new BitmapImage();
            gesuchtesBild.BeginInit();
            gesuchtesBild.UriSource = quelle;
            gesuchtesBild.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
            gesuchtesBild.CacheOption = BitmapCacheOption.OnLoad;
            gesuchtesBild.EndInit();

            return gesuchtesBild;
        }
    }
}
