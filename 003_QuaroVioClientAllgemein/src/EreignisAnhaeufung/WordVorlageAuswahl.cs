/*
 * Identifies the Word template to load, either by file name alone or from a Wordvorlagen record.
 * The record constructor also takes the memory stream and the server/client flag from the record's
 * WorddokumentServerClient and picks the matching Worddokument.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Eigene;
using System.IO;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class WordVorlageAuswahl
    {
        /// <summary>
        /// Dateiname ist Bestand. gewaehlterDateiname ist ausgewählt zu ladenden WordVorlage
        /// </summary>
        public string gewaehlterDateiname { get; set; }

        public Daten.Datenstrukturen.SystemDateien.Arztbrief.Wordvorlagen GewaehlteWordVorlage { get; set; }

        public MemoryStream SpeicherStrom { get; set; }

        public AuflistungenAllgemein.ServerClient DateiServerClient { get; set; }

        public Worddokument Worddokument { get; set; }

        /// <summary>
        /// Sets only the file name; every other property stays unset.
        /// </summary>
        public WordVorlageAuswahl(string dateiname)
        {
            gewaehlterDateiname = dateiname;
        }

        public WordVorlageAuswahl(Daten.Datenstrukturen.SystemDateien.Arztbrief.Wordvorlagen wordVorlage)
        {
            GewaehlteWordVorlage = wordVorlage;
            // With a null template, or one without WorddokumentServerClient, SpeicherStrom and
            // Worddokument stay null and DateiServerClient stays at the enum's zero value.
            if (wordVorlage != null)
            {
                if (wordVorlage.WorddokumentServerClient != null)
                {
                    // Casts to DateiServerClientBasis; an object of any other type throws
                    // InvalidCastException.
                    SpeicherStrom = ((DateiServerClientBasis)wordVorlage.WorddokumentServerClient).StromDatei;
                    DateiServerClient = ((DateiServerClientBasis)wordVorlage.WorddokumentServerClient).DateiServerClient;
                    // Server takes WorddokumentServerOriginal and Client takes WorddokumentClient;
                    // any other enum value leaves Worddokument null.
                    switch (DateiServerClient)
                    {
                        case AuflistungenAllgemein.ServerClient.Server:
                            Worddokument = GewaehlteWordVorlage.WorddokumentServerClient.WorddokumentServerOriginal;
                            break;
                        case AuflistungenAllgemein.ServerClient.Client:
                            Worddokument = GewaehlteWordVorlage.WorddokumentServerClient.WorddokumentClient;
                            break;
                    }
                }
            }
        }
    }
}
