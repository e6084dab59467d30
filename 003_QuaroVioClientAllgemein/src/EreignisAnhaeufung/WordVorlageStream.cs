/*
 * Wraps a MemoryStream for passing along; the constructor stores the reference without copying or
 * disposing the stream.
 */
using System.IO;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class WordVorlageStream
    {
        public MemoryStream speicherStrom { get; set; }

        public WordVorlageStream(MemoryStream speicherStrom)
        {
            this.speicherStrom = speicherStrom;
        }
    }
}
