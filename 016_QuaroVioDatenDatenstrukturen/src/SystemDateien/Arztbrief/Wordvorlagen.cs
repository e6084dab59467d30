using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Eigenschaften;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Liste;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.Funktionen.Vergleiche;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief
{
    /// <summary>
    /// Serialised as the contract "vfpwordvorlage" with an empty namespace; the DataMember names
    /// below are the stored column names, so renaming a property must keep its Name value.
    /// </summary>
    [DataContract(Name = "vfpwordvorlage", Namespace = "")]
    public class Wordvorlagen : BasisEingabe
    {
        #region Felder
        private int _arztbriefvorlageID = 0;
        private string _beschreibung;
        private string _bezeichnung;
        private WorddokumentServerClient _worddokumentServerClient;
        private string _programm;
        private int _reihenfolge;
        private bool? _istGeloescht;
        private bool _istVorlageVorhanden;
        /// <summary>
        /// Resolved once from the language files when the class is first used; every load, lock,
        /// unlock and delete below uses this table name.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemDPVDocvorlagen");
        private const string BEZEICHNUNGXMLALIAS = "vfpwordvorlage";
        #endregion

        #region Eigenschaften

        #region XML
        /// <summary>
        /// Arztbriefvorlagen_ID
        /// </summary>
        [DataMember(Name = "vrl_id")]
        public int ArztbriefvorlageID
        {
            get { return _arztbriefvorlageID; }
            set
            {
                _arztbriefvorlageID = value;
                HinweisEigenschaftGeaendert("ArztbriefvorlageID");
            }
        }

        /// <summary>
        /// Beschreibung der Arztbriefvorlage
        /// </summary>
        [DataMember(Name = "vrlbesch")]
        [ZeichenkettenKonvertierung()]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set
            {
                _beschreibung = value;
                HinweisEigenschaftGeaendert("Beschreibung");
            }
        }

        /// <summary>
        /// Bezeichnung der Arztbriefvorlage
        /// </summary>
        [DataMember(Name = "vrlname")]
        [ZeichenkettenKonvertierung()]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set
            {
                _bezeichnung = value;
                HinweisEigenschaftGeaendert("Bezeichnung");
            }
        }

        /// <summary>
        /// Pfad der Dokumentvorlage
        /// </summary>
        [DataMember(Name = "vrlpfad")]
        public WorddokumentServerClient WorddokumentServerClient
        {
            get
            {
                return _worddokumentServerClient;
            }
            set
            {

                _worddokumentServerClient = value;
                HinweisEigenschaftGeaendert("WorddokumentServerClient");
            }
        }

        /// <summary>
        /// Programm
        /// </summary>
        [DataMember(Name = "zielprog")]
        public string Programm
        {
            get { return _programm; }
            set
            {
                _programm = value;
                HinweisEigenschaftGeaendert("Programm");
            }
        }

        /// <summary>
        /// Reihenfolge in der Liste der Worddokumente
        /// </summary>
        [DataMember(Name = "reihfolg")]
        public int Reihenfolge
        {
            get { return _reihenfolge; }
            set { _reihenfolge = value; HinweisEigenschaftGeaendert("Reihenfolge"); }
        }

        /// <summary>
        /// Gibt An, ob der Datensatz gelöscht ist oder nicht
        /// </summary>
        [DataMember(Name = "geloescht")]
        public bool? IstGeloescht
        {
            get { return _istGeloescht; }
            set { _istGeloescht = value; HinweisEigenschaftGeaendert("IstGeloescht"); }
        }

        /// <summary>
        /// IstVorlageVorhanden
        /// </summary>
        [DataMember(Name = "dateida")]
        public bool IstVorlageVorhanden
        {
            get { return _istVorlageVorhanden; }
            set
            {
                _istVorlageVorhanden = value;
                HinweisEigenschaftGeaendert("IstVorlageVorhanden");
            }
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Extrahiert die erste Zeile von Beschreibung
        /// </summary>
        [KopierenNichtErlaubt()]
        public string BeschreibungErsteZeile
        {
            get
            {
                return KuerzeText(Beschreibung);
            }
        }

        /// <summary>
        /// Der Dateiname der Vorlage auf dem Server
        /// </summary>
        [KopierenNichtErlaubt()]
        public string Dateiname
        {
            get
            {
                if (WorddokumentServerClient == null)
                    return string.Empty;

                // The file name comes from the server client, so a template without a client shows
                // an empty name instead of throwing.
                return WorddokumentServerClient.HoleDateinameServerOriginal();
            }
        }

        #endregion

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Erstellt eine neue Arztbriefvorlage
        /// </summary>        
        public Wordvorlagen()
        { }

        /// <summary>
        /// Erstellt eine neue Arztbriefvorlage
        /// </summary>
        /// <param name="id">Die ArztbriefvorlageID</param>        
        public Wordvorlagen(int id)
        {
            ArztbriefvorlageID = id;
            // A template created by ID alone gets a fresh server client, so the file operations
            // below can be called on it without a null check.
            WorddokumentServerClient = new WorddokumentServerClient();
        }

        /// <summary>
        /// Erstellt eine neue Arztbriefvorlage mit der Beschreibung leer
        /// </summary>
        /// <param name="id">Die ArztbriefvorlageID</param>
        /// <param name="reihenfolge">Neue eindeutige Reihenfolge</param>
        public Wordvorlagen(int id, int reihenfolge)
        {
            ArztbriefvorlageID = id;
            Reihenfolge = reihenfolge;
            WorddokumentServerClient = new WorddokumentServerClient();
            Bezeichnung = string.Empty;
            Beschreibung = string.Empty;
            // IstGeloescht is nullable; this constructor sets it to false, while the other two
            // leave it null until loaded.
            IstGeloescht = false;
        }

        #endregion


        #region Methoden
        #region Public Methoden

        #region CheckLists

        /// <summary>
        /// Validiert die Dokumentdaten
        /// </summary>
        /// <param name="ausgabeMeldung">Meldung ausgeben</param>
        /// <returns>true = ok, sonst false</returns>
        public bool ValidiereDaten(bool ausgabeMeldung)
        {
            bool istDatenValide = true;

            // Throws if WorddokumentServerClient is null, which is possible after the
            // parameterless constructor or deserialisation without "vrlpfad".
            if (!WorddokumentServerClient.ValidiereDaten(ausgabeMeldung))
                istDatenValide = false;

            return istDatenValide;
        }

        /// <summary>
        /// Bezeichnung erzeugen
        /// </summary>
        public string erstelleBezeichnungDuplikat()
        {
            // Holt die Kopienummer von Dokument
            string kopieNr = WorddokumentServerClient.WorddokumentServer.ErmittleNummerKopie();

            // Bildet die Bezeichnung der Kopie
            string dupletteBezeichnung = Bezeichnung + " (" + SprachDateien.ladeZeichenKetten("wbKopie") + " " + kopieNr.ToString() + ")";

            // For example a template "Befund" with copy number 2 becomes "Befund (<wbKopie text>
            // 2)".
            return dupletteBezeichnung;
        }

        /// <summary>
        /// Methode entsperrt die übergebene Arztbriefvorlage in der Datenbank.
        /// </summary>        
        public void EntsperreArztbriefvorlage()
        {
            // Entsperrt den Datensatz
            DatenbehaelterUntersuchungsdaten.entsperreDatensatz(ArztbriefvorlageID, _bezeichnungTabelle, "vrl_id");
        }

        #endregion

        #region Dateneingabe

        /// <summary>
        /// Anlegen der Kopie in Datenbank und Server
        /// </summary>
        public void SpeichereDuplikat()
        {
            // The record is renamed and saved only after the server copy succeeded, so a failed
            // copy leaves no database entry pointing at a missing file.
            if (WorddokumentServerClient.KopiereUndSpeichereWordDokument())
            {
                // Speichert das Duplikat in Datenbank
                Bezeichnung = erstelleBezeichnungDuplikat();
                SpeichereArztbriefvorlage(this);
            }
        }

        /// <summary>
        /// Führt die Erstellung der Kopie aus der Vorlage auf den Server aus
        /// </summary>
        /// <param name="gewaehltesDokument">Das ausgewählte Vorlagendokument</param>
        public void ErstelleKopieAusTemplate(string gewaehltesDokument)
        {
            if (!string.IsNullOrEmpty(gewaehltesDokument))
            {
                WorddokumentServerClient.ErstelleKopieAusTemplate(gewaehltesDokument);
                // The description takes the file name entered on the client, so the list shows the
                // chosen template file.
                Bezeichnung = WorddokumentServerClient.DateinameEingabe;
            }
        }

        /// <summary>
        /// Stellt das Dokument auf dem Client bereit
        /// </summary>
        public void ErstelleKopieClient()
        {
            // Prüft, ob Dokument vorhanden ist
            if (WorddokumentServerClient.PruefeDateiServerVorhanden())
            {
                // Sendet das Dokument zum Client
                WorddokumentServerClient.ErstelleKopieClient();
            }
            else
            {
                // An empty key means the message has no extra first line, only the file-not-found
                // text.
                ErstelleFehlermeldungDateiNichtVorhanden(string.Empty);
            }
        }

        /// <summary>
        /// Erstellt eine Sicherungskopie des Dokuments
        /// </summary>
        public void ErstelleSicherungskopie()
        {
            // Prüft, ob Dokument vorhanden ist
            if (WorddokumentServerClient.PruefeDateiServerVorhanden())
            {
                // Erstellt die Sicherungskopie
                WorddokumentServerClient.ErstelleSicherungskopie();
            }
            else
            {
                // Here the message is prefixed with the backup-specific text, separated by a line
                // break.
                ErstelleFehlermeldungDateiNichtVorhanden("wbMeldungArztbriefvorlageSichern");
            }
        }

        /// <summary>
        /// Stellt die Originaldatei aus der Sicherungskopie wieder her
        /// </summary>
        public void StelleSicherungskopieWiederHer()
        {
            // Unlike the copy and backup methods, restore does not check first whether the server
            // file exists.
            WorddokumentServerClient.StelleSicherungskopieWiederHer();
        }

        /// <summary>
        /// Erstellt eine Meldung, dass das Worddokument nicht vorhanden ist
        /// </summary>
        /// <param name="wbFehlermeldung">aufzurufende Zusatzmeldung</param>
        public void ErstelleFehlermeldungDateiNichtVorhanden(string wbFehlermeldung)
        {
            // Holt den Dateinamen des Dokuments
            string dateiName = WorddokumentServerClient.HoleDateinameServerOriginal();

            // Wenn Zusatzmeldung nicht leer ist, ihn aufrufen
            string benachrichtigung = !string.IsNullOrEmpty(wbFehlermeldung) ? SprachDateien.ladeZeichenKetten(wbFehlermeldung) : string.Empty;

            // Bildet die eigentlichen Meldungstexte
            string meldungFehler = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWordDokumentNichtVorhanden", dateiName);

            // Title and body come from two different text keys, both with the file name
            // substituted.
            string meldungFehlerTitel = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiNichtvorhanden", dateiName);

            // Setzt das Gesamte zusammen
            MeldungStop.meldung(benachrichtigung + (!string.IsNullOrEmpty(benachrichtigung) ? Environment.NewLine : string.Empty) + meldungFehler, meldungFehlerTitel);
        }

        #endregion

        #region Datenzugriff PostgreSQL

        #region Auslesen

        /// <summary>
        /// Ladet die Arztbriefvorlagen
        /// </summary>
        /// <returns>die Arztbriefvorlagenliste</returns>
        public static WordvorlageListe LadeArztbriefvorlagen()
        {
            // holt die Arztbriefvorlagen aus der Datenbank
            WordvorlageListe wordvorlageListe = DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<WordvorlageListe, Wordvorlagen>(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, string.Empty, "ladeArztbriefvorlagen", ".T.");

            // The load may return null; then no sorting is done and null is passed on to the
            // caller.
            if (wordvorlageListe != null)
            {
                wordvorlageListe.SortiereReihenfolge();
            }

            return wordvorlageListe;
        }

        /// <summary>
        /// Methode liest den Inhalt der uebergebenen ArztbriefvorlageID aus der Datenbank aus. (Neuanlage/Update)
        /// </summary>
        /// <param name="id">Die ID, nach der gesucht werden soll.</param>
        /// <param name="dsGesperrt">übergibt gesperrt true/false</param>
        /// <returns>Ist der Wert fuer dsGesperrt true, kann der DS nicht gesperrt werden. Beim Speichern ist es notwendig, diesen zu ueberprüfen.</returns>
        public static Wordvorlagen ladeArztbriefvorlage(int id, out bool dsGesperrt)
        {
            dsGesperrt = false;
            Wordvorlagen wordvorlagen = null;
            string mapping = BEZEICHNUNGXMLALIAS;

            // -1 stands for "no stored record"; no lock is taken and a new template with ID -1 is
            // returned.
            if (id != -1)
            {
                wordvorlagen = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitSperrung<WordvorlageListe, Wordvorlagen>(id, mapping, _bezeichnungTabelle, "vrl_id", out dsGesperrt);
            }
            // Ist der Datensatz gesperrt, wird null zurückgegeben
            if (dsGesperrt)
            {
                // A record locked by another user yields null, and dsGesperrt tells the caller
                // why.
                return null;
            }
            //wenn unter id kein Datensatz gefunden wurde, wird eine neue Vorlage mit dieser ID erstellt und zurueckgegeben.
            else if (wordvorlagen == null)
            {
                // If no row exists under this ID, a new, unsaved template with the same ID is
                // returned so the caller can fill it in.
                wordvorlagen = new Wordvorlagen(id);
            }

            // Validierung zum vorbefüllen erlaubt
            wordvorlagen.validierungErlaubt = true;

            return wordvorlagen;
        }

        #endregion

        #region Speichern

        /// <summary>
        /// Methode speichert die Daten fuer die uebergebene Arztbriefvorlage in der Datenbank.
        /// </summary>
        /// <param name="arztbriefvorlage">Die Arztbriefvorlage, deren Daten gespeichert werden sollen.</param>
        public static void SpeichereArztbriefvorlage(Wordvorlagen arztbriefvorlage)
        {
            // Saves under the template's own ID; the record's date is not set.
            DatenbehaelterUntersuchungsdaten.speichereDatensatzOhneDatum<WordvorlageListe, Wordvorlagen>(
                arztbriefvorlage, string.Empty, BEZEICHNUNGXMLALIAS, arztbriefvorlage.ArztbriefvorlageID, "vrl_id");
        }
        #endregion

        #region Löschen

        /// <summary>
        /// Methode löscht die übergebene  Arztbriefvorlage in der Datenbank.
        /// </summary>
        /// <param name="arztbriefvorlage">die Arztbriefvorlage von der die arztbriefvorlagen_ID genutzt wird um die Daten zu identifizieren</param>
        /// <param name="dsGesperrt">übergibt gesperrt true/false</param>
        public static void loescheArztbriefvorlage(Wordvorlagen arztbriefvorlage, out bool dsGesperrt)
        {
            dsGesperrt = false;

            // Prüft, ob Datensatz gesperrt ist
            if (DatenbehaelterUntersuchungsdaten.pruefeDatensatzSperrung(arztbriefvorlage.ArztbriefvorlageID, _bezeichnungTabelle, "vrl_id") == false)
            {
                dsGesperrt = true;
                return;
            }

            // Wenn die ID ungleich -1 ist wird der Datensatz in der Datenbank gelöscht.
            //wenn die ID gleich -1 ist wird der Datensatz in der Datenbank nicht gelöscht.

            if (arztbriefvorlage.ArztbriefvorlageID != -1)
            {
                DatenbehaelterUntersuchungsdaten.loescheDatensatz<WordvorlageListe, Wordvorlagen>(
                     arztbriefvorlage, string.Empty, BEZEICHNUNGXMLALIAS, arztbriefvorlage.ArztbriefvorlageID, "vrl_id");
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// ID neu holen
        /// </summary>
        /// <returns>neue ID</returns>
        public static int holeNeueID()
        {
            // Takes the next ID from the "maxabv" counter for this table.
            return BasisEingabe.holeNeueID(_bezeichnungTabelle, "maxabv", "vrl_id");
        }

        /// <summary>
        /// ID zurückstellen
        /// </summary>
        /// <param name="arztbriefvorlageID">die zurückzustellende ID</param>
        public static void setzeIDZurueck(int arztbriefvorlageID)
        {
            // Hands back an ID taken with holeNeueID, for example when a new template is discarded
            // without saving.
            BasisEingabe.setzeIDZurueck(arztbriefvorlageID, "maxabv");
        }

        #endregion
        #endregion
    }
}
