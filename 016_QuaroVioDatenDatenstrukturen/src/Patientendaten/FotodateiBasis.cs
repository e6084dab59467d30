using System;
using System.IO;
using System.Linq;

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
        }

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
