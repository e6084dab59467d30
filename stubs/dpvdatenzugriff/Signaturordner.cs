// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Unterordner, die der Server im Ordner einer Signatur liest und beschreibt, ohne sie anzulegen
// (Server.speichereCGMDaten und importiereVorhandeneCGMSDaten: cgmsdaten; LadeListeDatenbankdateien:
// em, cgms; speicherDatei für Fotodokumentation: fotos). Die Komponente legt sie mit der Signatur an.
using System.IO;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        private static readonly string[] _unterordnerSignatur = { "cgmsdaten", "em", "cgms", "fotos" };

        /// <summary>
        /// legt die Unterordner im Ordner einer neuen Signatur an
        /// </summary>
        private static void legeUnterordnerSignaturAn(string ordnerSignatur)
        {
            foreach (string unterordner in _unterordnerSignatur)
            {
                Directory.CreateDirectory(Path.Combine(ordnerSignatur, Tabellenablage.pfad(unterordner)));
            }
        }
    }
}
