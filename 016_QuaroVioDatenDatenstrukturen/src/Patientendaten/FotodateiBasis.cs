using System.IO;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Inhalt einer Fotodatei der Fotodokumentation (BildFoto). Der Inhalt wird beim Anlegen aus dem
    /// Speicherstrom kopiert, weil die Aufrufer den Strom gleich danach schließen.
    /// </summary>
    public class FotodateiBasis
    {
        private readonly byte[] _inhalt = new byte[0];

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
            using (MemoryStream kopie = new MemoryStream())
            {
                speicherstrom.CopyTo(kopie);
                _inhalt = kopie.ToArray();
            }
        }
    }
}
