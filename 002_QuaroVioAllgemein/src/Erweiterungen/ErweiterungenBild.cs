using System;
using System.Windows.Controls;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungenBild
    {
        /// <summary>
        /// Entferner die Referenz auf das Bild, damit die Datei wieder gelöscht werden kann.
        /// </summary>
        /// <param name="bild">Das WPF-Image-Element</param>
        public static void EntferneQuelle(this Image bild)
        {
            // Setting Source to null drops the element's reference to the image, so the file can
            // be deleted afterwards.
            bild.Source = null;
            bild = null;
        }

        /// <summary>
        /// Setzt die Quelle der Uri als Bild
        /// </summary>
        /// <param name="bild">Das anzuzeigende Bild</param>
        public static void SetzeQuelleVonUri(this Image bild)
        {
            // Source must be set and its string form must be a valid URI. The reload bypasses the
            // image cache, so a changed file is read anew.
            bild.Source = ErweiterungenURI.ErstelleBildAusUri(new Uri(bild.Source.ToString()));
        }
    }
}
