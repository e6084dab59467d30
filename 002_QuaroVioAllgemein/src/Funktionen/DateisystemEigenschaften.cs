using System;
using System.IO;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Größe und freier Platz eines Laufwerks
    /// </summary>
    public class DateisystemEigenschaften
    {
        /// <summary>
        /// Freie Bytes, null wenn das Laufwerk keine Angaben liefert
        /// </summary>
        public Int64? BytesFrei { get; private set; }

        /// <summary>
        /// Größe des Laufwerks in Bytes, null wenn das Laufwerk keine Angaben liefert
        /// </summary>
        public Int64? BytesInsgesamt { get; private set; }

        /// <summary>
        /// Ermittelt die Eigenschaften des Laufwerks mit dem Stammverzeichnis wurzel
        /// </summary>
        public static DateisystemEigenschaften holeEigenschaftenDateisystem(string wurzel)
        {
            DateisystemEigenschaften eigenschaften = new DateisystemEigenschaften();
            DriveInfo laufwerk = new DriveInfo(wurzel);
            if (laufwerk.IsReady)
            {
                eigenschaften.BytesFrei = laufwerk.AvailableFreeSpace;
                eigenschaften.BytesInsgesamt = laufwerk.TotalSize;
            }
            return eigenschaften;
        }
    }
}
