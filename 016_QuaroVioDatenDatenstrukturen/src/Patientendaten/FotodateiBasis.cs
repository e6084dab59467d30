using System;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Inhalt einer Fotodatei der Fotodokumentation (BildFoto). Der Inhalt wird beim Anlegen in einen
    /// eigenen Speicherstrom kopiert, weil die Aufrufer den übergebenen Strom gleich danach schließen.
    /// </summary>
    public class FotodateiBasis : IDisposable
    {
        private MemoryStream _streamSource = new MemoryStream();

        /// <summary>
        /// Leere Fotodatei (Laden fehlgeschlagen).
        /// </summary>
        public FotodateiBasis()
        {
        }

        /// <summary>
        /// Fotodatei aus dem Speicherstrom ab seiner aktuellen Position.
        /// </summary>
        public FotodateiBasis(MemoryStream speicherstrom)
        {
            speicherstrom.CopyTo(_streamSource);
            _streamSource.Seek(0, SeekOrigin.Begin);
            Bild = new BitmapImage();
            Bild.BeginInit();
            Bild.CacheOption = BitmapCacheOption.OnLoad;
            Bild.StreamSource = _streamSource;
            Bild.EndInit();
        }

        /// <summary>
        /// Das Bild aus dem Speicherstrom, das ein Image zeigt (beim Anlegen gelesen, OnLoad, bleibt also nach
        /// Dispose); null bei einer leeren Fotodatei.
        /// </summary>
        public BitmapImage Bild { get; }

        /// <summary>
        /// Der Speicherstrom mit dem Bildinhalt (zum Speichern auf dem Server).
        /// </summary>
        public MemoryStream HoleStreamSource()
        {
            return _streamSource;
        }

        /// <summary>
        /// Gleicher Bildinhalt, Byte für Byte.
        /// </summary>
        public bool SindBilderIdentisch(FotodateiBasis fotodateiVergleich)
        {
            if (fotodateiVergleich == null)
            {
                return false;
            }
            return _streamSource.ToArray().SequenceEqual(fotodateiVergleich._streamSource.ToArray());
        }

        /// <summary>
        /// Gibt den Speicherstrom frei.
        /// </summary>
        public void Dispose()
        {
            _streamSource.Dispose();
        }
    }
}
