using System;
using System.IO;
using System.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenFehler;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Proxy;

namespace QuaroVio.Daten.Datenstrukturen
{
    /// <summary>
    /// Holds one file as a server path, its original server path, a client path and an in-memory
    /// copy. DateiServerClient decides which side the checks and the extension refer to.
    /// </summary>
    public abstract class DateiServerClientBasis : INotifyPropertyChanged, IXmlSerializable
    {
        [KopierenNichtErlaubt]
        public abstract string Unterordner { get; }

        private DateipfadBasis _dateiServer;
        private DateipfadBasis _dateiServerOriginal;
        private DateipfadBasis _dateiClient;

        private string _dateinameMitOrdner;
        private string _dateinameEingabe;

        private MemoryStream _stromDatei;

        private ServerClient _dateiServerClient;


        public DateipfadBasis DateiServer
        {
            get { return _dateiServer; }
            set
            {
                _dateiServer = value;
                HinweisEigenschaftGeaendert("DateiServer");
            }
        }

        public DateipfadBasis DateiServerOriginal
        {
            get {return _dateiServerOriginal; }
            set
            {
                _dateiServerOriginal = value;
                HinweisEigenschaftGeaendert("DateiServerOriginal");
            }
        }

        public DateipfadBasis DateiClient
        {
            get { return _dateiClient; }
            set
            {
                _dateiClient = value;
                HinweisEigenschaftGeaendert("DateiClient");
            }
        }

        public string DateiNameMitOrdner
        {
            get {return _dateinameMitOrdner; }
            // Unlike the other properties, this setter raises no change notification.
            set { _dateinameMitOrdner = value; }
        }

        public string DateinameEingabe
        {
            get { return _dateinameEingabe; }
            set
            {
                // A rejected name is dropped without a message. The old value, the notification
                // and the server path all stay unchanged. DateiServer must be set before this
                // setter is used.
                if (DateiServer.PruefeDateiname(value))
                {
                    _dateinameEingabe = value;
                    HinweisEigenschaftGeaendert("DateinameEingabe");
                    DateiServer.passeDateinamenPfadAn(value);
                }
            }
        }

        public MemoryStream StromDatei
        {
            get { return _stromDatei; }
            set { _stromDatei = value; }
        }

        public ServerClient DateiServerClient
        {
            get { return _dateiServerClient; }
            set{ _dateiServerClient = value; }
        }

        #region laden Datei vom Pfad in Memory Stream

        /// <summary>
        /// lädt den Strom der Datei vom Server
        /// </summary>
        /// <param name="dateiPfad">Dateipfad</param>
        /// <returns>Speicherstrom der gewählten Datei</returns>
        public virtual MemoryStream LadeSpeicherStromServer(string dateiPfad)
        {
            return ServerStatisch.funktionenClient.ladeDatei(dateiPfad);
        }

        /// <summary>
        /// erzeugt Memory stream vom Dateipfad client
        /// </summary>
        /// <param name="dateiPfad">Dateipfad</param>
        /// <returns>Speicherstrom der gewählten Datei</returns>
        public virtual MemoryStream ErstelleSpeicherStromClient(string dateiPfad)
        {
            MemoryStream ausgabe = null;

            if (File.Exists(dateiPfad))
            {
                // Exceptions from opening or reading the file are not caught here. They reach the
                // caller.
                using (var fileStream = new FileStream(dateiPfad, FileMode.Open, FileAccess.Read))
                using (var memStream = new MemoryStream())
                {
                    fileStream.CopyTo(memStream);
                    // Rewinds so the second copy reads the whole content rather than nothing.
                    memStream.Seek(0, SeekOrigin.Begin);
                    ausgabe = new MemoryStream();
                    memStream.CopyTo(ausgabe);
                    memStream.Close();
                }
            }
            

            // A missing file returns null. After CopyTo the returned stream is positioned at its
            // end, so callers must seek to 0 before reading, as SetzeSpeicherStromClient does.
            return ausgabe;
        }

        /// <summary>
        /// Speicher Datei Streaom auf Server
        /// </summary>
        /// <param name="dateiname">Dateiname auf dem Server</param>
        /// <param name="dateiPfadServer">Dateipfad auf dem Server</param>
        /// <param name="speicherstrom">Datei als Memorystream</param>
        /// <returns>Speicherstatus wahr o. falsch (fehlgeschlagen)</returns>
        protected virtual bool SpeichereDateiStreamAufServer(string dateiname, string dateiPfadServer, MemoryStream speicherstrom)
        {
            bool erfolgreich = false;

            try
            {
                if (speicherstrom != null)
                {
                    // Rewound so the whole stream is sent, whatever position a previous read left.
                    speicherstrom.Seek(0, SeekOrigin.Begin);
                    ServerStatisch.funktionenClient.speicherDatei(dateiPfadServer, speicherstrom);
                    erfolgreich = true;
                }
            }
            catch (IOException ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            catch (System.Exception ex) 
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            // A null stream and every caught exception end here. An exception is therefore
            // reported twice: once as an error and once as the save failure.
            if (!erfolgreich)
            {
                string meldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSpeichern", dateiname);
                MeldungFehler.meldung(meldung);
            }

            return erfolgreich;
        }

        /// <summary>
        /// Lädt Datei als Memory Stream vom Server
        /// </summary>
        /// <param name="dateipfadBasis">Baiskdaten des Dateipfads im Server mit File Transfer Header daten (Pfad, Dateiname)</param>
        /// <returns>Datei als Memorystream und Meldung</returns>
        public Tuple<MemoryStream, string> LadeDateiVonServer(DateipfadBasis dateipfadBasis)
        {
            MemoryStream dateispeicher = null;
            string meldung = string.Empty;

            try
            {
                // With an empty file name nothing is loaded and the message stays empty. Callers
                // must therefore check Item1 for null and not rely on the message alone.
                if (!string.IsNullOrEmpty(dateipfadBasis.Dateiname))
                {
                    dateispeicher = LadeSpeicherStromServer(dateipfadBasis.PfadAbsolut);

                    // A null result from the server produces the load error message without an
                    // exception.
                    if (dateispeicher == null)
                    {
                        meldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiLaden", dateipfadBasis.Dateiname);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                meldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiLaden", dateipfadBasis.Dateiname);
                dateispeicher = null;
            }

            return new Tuple<MemoryStream, string>(dateispeicher, meldung);
        }
        #endregion

        public void AktualisiereStromDatei(MemoryStream strom)
        {
            StromDatei = new MemoryStream();
            // The source is rewound, so its position changes for the caller. The new StromDatei is
            // left positioned at its end.
            strom.Seek(0, SeekOrigin.Begin);
            strom.CopyTo(StromDatei);
        }

        /// <summary>
        /// Kopie einer Datei auf dem Server von einem Dateipfad Original auf eine Zielpfad
        /// und Aktualisier des Dateiobjekts im Speicher auf Zielpfad nach erfolgreicher Kopie
        /// </summary>
        /// <param name="dateipfadServerZiel">Dateipfad auf dem SErver an den kopiert wird</param>
        /// <returns>Status, wahr bei fehlerfreie Kopie</returns>
        public bool SpeichereDateiServerAufServer(string dateipfadServerZiel)
        {
            // The copy source is always DateiServerOriginal.
            return SpeichereDateiServerAufServer(dateipfadServerZiel, DateiServerOriginal);
        }

        /// <summary>
        /// Kopie einer Datei auf dem Server von einem Dateipfad Original auf eine Zielpfad
        /// und Aktualisier des Dateiobjekts im Speicher auf Zielpfad nach erfolgreicher Kopie
        /// </summary>
        /// <param name="dateipfadServerZiel">Dateipfad auf dem SErver an den kopiert wird</param>
        /// <param name="dateipfadServerQuelle">Dateipfadstruktur der Datei die kopiert wird auf dem Server</param>
        /// <returns>Status, wahr bei fehlerfreie Kopie</returns>
        public bool SpeichereDateiServerAufServer(string dateipfadServerZiel, DateipfadBasis dateipfadServerQuelle)
        {
            FehlerDateiKopieren fehlerdateikopieren = FehlerDateiKopieren.UnbekannterFehler;


            // Without a source name the result stays UnbekannterFehler, so the user sees the copy
            // error for the target file.
            if (!string.IsNullOrEmpty(dateipfadServerQuelle.Dateiname))
            {
                fehlerdateikopieren = ServerStatisch.funktionenClient.KopiereDatei(dateipfadServerQuelle.PfadAbsolut, dateipfadServerZiel, true);
            }
            

            switch (fehlerdateikopieren)
            {
                case FehlerDateiKopieren.UnbekannterFehler:
                    // Messages name the file from the target path, not from the source.
                    MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiKopieren", Path.GetFileName(dateipfadServerZiel)));
                    break;
                case FehlerDateiKopieren.PfadZuLang:
                    MeldungFehler.meldung(SprachDateien.ladeWoerterbuchEintragAusEnum(fehlerdateikopieren));
                    break;
                case FehlerDateiKopieren.OriginalNichtVorhanden:
                    MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiNichtvorhanden", Path.GetFileName(dateipfadServerZiel)));
                    break;
                case FehlerDateiKopieren.KeinFehler:
                    break;
            }

            // Only KeinFehler yields true. PfadZuLang and a missing file both return false
            // after their message.
            return fehlerdateikopieren == FehlerDateiKopieren.KeinFehler;
        }

        /// <summary>
        /// Speichert eine Datei vom Server als Datei am Client
        /// </summary>
        /// <param name="dateipfadServerQuelle">Dateipfad auf dem Server (Quelle) als DateipfadBasis</param>
        /// <param name="dateiClientZiel">Dateipfad auf dem Client (Ziel)</param>
        /// <returns>Status des Speichervorgangs</returns>
        public bool SpeichereDateiServerAufClient(DateipfadBasis dateipfadServerQuelle, string dateiClientZiel)
        {
            bool speicherStatus = false;

            if (!string.IsNullOrEmpty(dateipfadServerQuelle.Dateiname))
            {
                Tuple<MemoryStream, string> dateiServer = LadeDateiVonServer(dateipfadServerQuelle);

                // The stream from the server is disposed here, so none of it outlives this call.
                using (MemoryStream memStream = dateiServer.Item1)
                {
                    if (memStream != null && memStream.Length > 0)
                    {
                        memStream.Seek(0, SeekOrigin.Begin);
                        
                        // FileMode.Create overwrites an existing client file.
                        using (var dateistrom = new FileStream(dateiClientZiel, FileMode.Create))
                        {
                            memStream.CopyTo(dateistrom);
                        }

                        memStream.Close();
                    }


                    // A stream that is not null but empty still counts as success, even though no
                    // client file is written for it.
                    speicherStatus = memStream != null && string.IsNullOrEmpty(dateiServer.Item2);

                }  
                
            }

            return speicherStatus;
        }

        /// <summary>
        /// Löscht die Datei am Client wenn vorhanden
        /// </summary>
        public void LoescheDateiClient()
        {
            try
            {
                // File.Exists is false for a null or empty path, so nothing is deleted then.
                if (File.Exists(DateiClient.PfadAbsolut))
                {
                    File.Delete(DateiClient.PfadAbsolut);
                }
            }
            catch (System.Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiLoeschen", DateiClient.Dateiname));
            }
        }

        /// <summary>
        /// Lösche die Datei auf dem Server wenn vorhanden
        /// </summary>
        public void LoescheDateiServer()
        {
            try
            {
                // Deletes the original server path, not DateiServer.PfadAbsolut.
                ServerStatisch.funktionenClient.loescheDatei(DateiServerOriginal.PfadAbsolut);
            }
            catch (System.Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiLoeschen", DateiServer.Dateiname));
            }
        }

        /// <summary>
        /// Löscht die Datei beim Server wenn vorhanden ohne Benutzerfrage und Orifinaldateipfad
        /// </summary>
        public void LoescheDateiServerWennVorhanden()
        {
            // Deletes without asking the user.
            if (PruefeDateiServerVorhanden())
            {
                LoescheDateiServer();
            }
        }

        /// <summary>
        /// Löscht die Datei am Server wenn vorhanden nachdem der Benutzer
        /// bestätigt
        /// </summary>
        public void LoescheDateiServerWennVorhanden(string schluesselWoerterbuchMeldung, string schluesselWoerterbuchTitel)
        {
            if (PruefeDateiServerVorhanden())
            {
                string meldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(schluesselWoerterbuchMeldung, DateiServerOriginal.Dateiname);
                string meldungWeiter = SprachDateien.ladeZeichenKetten("wbMeldungDateiGeloeschtNichtWiederherstellbar");
                // Two line breaks separate the question from the warning that deletion cannot be
                // undone.
                MessageBoxResult antwort = MeldungFrage.meldungFrage(meldung + System.Environment.NewLine + System.Environment.NewLine + meldungWeiter, SprachDateien.ladeZeichenKetten(schluesselWoerterbuchTitel));

                // Only Yes deletes. Every other answer keeps the file.
                if (antwort.Equals(MessageBoxResult.Yes))
                {
                    LoescheDateiServer();
                }
            }
        }

        /// <summary>
        /// Prüft ob die Datei auf dem Server vorhanden ist
        /// </summary>
        /// <returns>Status, wahr wenn Datei vorhanden ist</returns>
        public bool PruefeDateiServerVorhanden()
        {
            // The short circuit avoids a server call when no original path is set.
            return !string.IsNullOrEmpty(DateiServerOriginal.PfadAbsolut) && ServerStatisch.funktionenClient.dateiVorhanden(DateiServerOriginal.PfadAbsolut);
        }

        /// <summary>
        /// Prüft den Server auf eine Datei mit Auswahl ob Datei vorhanden
        /// </summary>
        /// <param name="dateipfadBasis">Dateipfadbasis, wo die Datei liegen soll</param>
        /// <param name="ortPruefung">Ort der Prüfung</param>
        /// <param name="ausgabeMeldung">Status ob Meldung ausgegeben werde</param>
        /// <returns>Status, wahr wenn die Datei vorhanden ist</returns>
        public bool PruefeDateiVorhanden(DateipfadBasis dateipfadBasis, ServerClient ortPruefung, bool ausgabeMeldung)
        {
            bool ausgabe = false;

            switch (ortPruefung)
            {
                case ServerClient.Server:
                    ausgabe = ServerStatisch.funktionenClient.dateiVorhanden(dateipfadBasis.PfadAbsolut);
                    break;
                case ServerClient.Client:
                    ausgabe = File.Exists(dateipfadBasis.PfadAbsolut);
                    break;
                case ServerClient.Unbekannt:
                default:
                    break;
            }

            // The message appears only when the file is missing and a message was requested. An
            // unknown location always counts as missing.
            if (!ausgabe & ausgabeMeldung)
            {
                MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiNichtvorhanden", dateipfadBasis.Dateiname));
            }

            return ausgabe;
        }

        /// <summary>
        /// Prüfung ob alle Dateipfade für die ausgewählte Datei gesetzt ist
        /// </summary>
        /// <returns>Status der Prüfung</returns>
        public bool PruefeDateiGewaehlt()
        {
            bool ausgabe = false;

            // For an unknown location the result is always false and the stop message is shown.
            switch (DateiServerClient)
            {
                case ServerClient.Server:
                    ausgabe = PruefePfadeServerGesetzt();
                    break;
                case ServerClient.Client:
                    ausgabe = PruefeAllePfadeGesetzt();
                    break;
                case ServerClient.Unbekannt:
                default:
                    break;
            }

            if (!ausgabe)
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDateiNichtAusgewaehlt"));
            }

            return ausgabe;
        }

        /// <summary>
        /// prüft alle Pfade für sämtliche Dateien
        /// </summary>
        protected bool PruefeAllePfadeGesetzt()
        {
            // Client files need the client path plus at least one of the two server paths.
            return (PruefeDateiPfadGesetzt(DateiServer) || PruefeDateiPfadGesetzt(DateiServerOriginal)) && PruefeDateiPfadGesetzt(DateiClient);
        }
        /// <summary>
        /// Prüft die Pfade für den Serverteil auf Existenz
        /// </summary>
        /// <returns>Status der Prüfung </returns>
        protected bool PruefePfadeServerGesetzt()
        {
            // Server files need both the current and the original server path.
            return PruefeDateiPfadGesetzt(DateiServer) && PruefeDateiPfadGesetzt(DateiServerOriginal);
        }

        /// <summary>
        /// Prüft ob Pfade innerhalb der ServerPfade unterschiedlich 
        /// </summary>
        /// <returns> wahr wenns unterschiedlich</returns>
        protected bool PruefeUnterschiedeServerPfade()
        {
            bool ausgabe = false;

            // Comparison is ordinal and case-sensitive, so "A.pdf" and "a.pdf" count as different.
            // A null DateiServer yields false.
            if (PruefeDateiPfadGesetzt(DateiServerOriginal) && DateiServer != null)
            {
                ausgabe = !DateiServerOriginal.PfadAbsolut.Equals(DateiServer.PfadAbsolut);
            }

            return ausgabe;
        }

        /// <summary>
        /// prüft ob der Dateiname in Objekt gesetzt ist
        /// </summary>
        /// <param name="datei">Datei als Objekt</param>
        /// <returns>Status wahr wenn gesetzt</returns>
        protected bool PruefeDateinameGesetzt(DateipfadBasis datei)
        {
            return datei != null && !string.IsNullOrEmpty(datei.Dateiname);
        }

        /// <summary>
        /// prüft ob der Dateipfad in Objekt gesetzt ist
        /// </summary>
        /// <param name="datei">Datei als Objekt</param>
        /// <returns>Status wahr wenn gesetzt</returns>
        public bool PruefeDateiPfadGesetzt(DateipfadBasis datei)
        {
            return datei != null && !string.IsNullOrEmpty(datei.PfadAbsolut);
        }


        /// <summary>
        /// Prüfung dass Dateiname gesetzt ist
        /// </summary>
        /// <param name="ausgabeMeldung">Meldungsausgabe Status</param>
        /// <returns>Status der Pfade-Prüfung</returns>
        protected bool PruefeDateinamenGesetzt(bool ausgabeMeldung)
        {
            bool ausgabe = true;

            if (string.IsNullOrEmpty(DateinameEingabe))
            {
                ausgabe = false;

                if (ausgabeMeldung)
                {
                    string meldungString = SprachDateien.ladeZeichenKetten("wbMeldungDateinameFehlend");
                    MeldungStop.meldung(meldungString);
                }

            }
            else if (!PruefeDateinameGesetzt(DateiServer) && !PruefeDateinameGesetzt(DateiClient))
            {

                if (ausgabeMeldung)
                {
                    string meldungString = SprachDateien.ladeZeichenKetten("wbMeldungDateiNichtAusgewaehlt");
                    MeldungStop.meldung(meldungString);
                }
                ausgabe = false;

            }

            return ausgabe;
        }

        /// <summary>
        /// prüft ob die auswätlte Datei vorhanden am client, wenn der Name und der Pfad gesetzt ist
        /// </summary>
        /// <returns>Status der Prüfung</returns>
        protected bool PruefeDateiClientAusgeweaehltVorhanden()
        {
            // A selection without a name or path is not treated as an error here. Only a client
            // file that is set but absent fails, and it shows a message.
            if (PruefeDateinameGesetzt(DateiClient) && PruefeDateiPfadGesetzt(DateiClient) && 
                !PruefeDateiVorhanden(DateiClient, ServerClient.Client, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prüft Syntax des Dateinamens
        /// </summary>
        /// <param name="ausgabeMeldung"> Meldungsausgabe Status</param>
        /// <returns>Status der Prüfung, wahr wenn gültig</returns>
        protected bool PruefeDateinameServerValide(bool ausgabeMeldung)
        {
            // A missing name fails without a message, even when ausgabeMeldung is true.
            if (DateiServer == null|| string.IsNullOrEmpty(DateiServer.Dateiname))
            {
                return false;
            }

            bool ausgabe = DateiServer.PruefeDateiname(DateiServer.Dateiname);

            if (!ausgabe & ausgabeMeldung)
            {
                // The message lists every invalid file name character, separated by spaces.
                string meldungString = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateinameInvalide", string.Join(" ", Path.GetInvalidFileNameChars()));
                MeldungStop.meldung(meldungString);
            }

            return ausgabe;
        }

        /// <summary>
        /// Prüft ob Originaldatei gleich und bereits vorhanden
        /// </summary>
        /// <returns>Status, wahr wenn vorhanden</returns>
        public bool PruefeDateiBereitsVorhanden()
        {
            if (DateiServer == null || string.IsNullOrEmpty(DateiServer.Dateiname))
            {
                return false;
            }

            // The same name as the original is the file itself, not a conflict. The comparison is
            // case-sensitive.
            if (DateiServerOriginal != null && !string.IsNullOrEmpty(DateiServerOriginal.Dateiname) && 
                DateiServer.Dateiname.Equals(DateiServerOriginal.Dateiname))
            {
                return false;
            }


            // Checked without the generic message, so only the more specific "already exists"
            // message is shown.
            bool ausgabe = PruefeDateiVorhanden(DateiServer, ServerClient.Server, false);

            if (ausgabe)
            {
                MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiBestehtBereits", DateiServer.Dateiname));
            }

            return ausgabe;
        }

        /// <summary>
        /// erstellt Serverpfad mit Dateiname 
        /// </summary>
        /// <param name="dateiname">Dateiname</param>
        public string HolePfadServer(string dateiname, bool istMitOrdner)
        {
            // The application properties must hold a Signatur under this key, otherwise the call
            // throws.
            Signatur signatur = (Signatur)Application.Current.Properties[eigenschaftenApplication.signaturEinrichtung];
            // The server path is relative. For example, signature folder "S1", Unterordner
            // "Bilder" and name "a.pdf" give "Datenbank\Daten\S1\Bilder\a.pdf".
            string ordner = System.IO.Path.Combine("Datenbank\\Daten", signatur.HoleOrdnerSignatur());
            // When istMitOrdner is true, dateiname is expected to contain its subfolder already,
            // like DateiNameMitOrdner. Unterordner is then not added again.
            if(!istMitOrdner)
            {
                ordner = System.IO.Path.Combine(ordner, Unterordner);
            }
            
            return System.IO.Path.Combine(ordner, dateiname);
        }

        /// <summary>
        /// setzt DateinameServer Mit Ordner und über Set DAteinaem
        /// </summary>
        /// <param name="dateiname">Dateiname</param>
        /// <param name="unterordner">Unterordner</param>
        public void SetzeDateinameServerMitOrdner(string dateiname, string unterordner)
        {
            // An empty name leaves DateiNameMitOrdner and DateiServer unchanged. DateiServer must
            // not be null.
            if (!string.IsNullOrEmpty(dateiname)) 
            {
                // The server path is built with the Unterordner property, not the unterordner
                // parameter, so the two can differ.
                DateiNameMitOrdner = Path.Combine(unterordner, dateiname);
                DateiServer.Dateiname = dateiname;
                DateiServer.PfadAbsolut = HolePfadServer(dateiname, false);
            }
        }

        /// <summary>
        /// holt den Dateiname des Dateinamens mit Ordner
        /// </summary>
        public string ErmittleDateiname() 
        {
            string ausgabe = DateiNameMitOrdner;

            if (!string.IsNullOrEmpty(DateiNameMitOrdner))
            {
                // Splits only on backslashes. "Bilder\a.pdf" gives "a.pdf", while forward slashes
                // stay part of the name. Null or empty is returned unchanged.
                string[] daten = DateiNameMitOrdner.Split('\\');
                ausgabe = daten[daten.Length-1];
            }

            return ausgabe;
        }

        /// <summary>
        /// Holt Dateiendung für die Datei Server oder Clietn Typ
        /// </summary>
        /// <returns>Dateiendung</returns>
        protected string HoleDateiendung()
        {
            // An unknown location returns an empty extension.
            string eingabeEndung = string.Empty;

            switch (DateiServerClient)
            {
                case ServerClient.Server:
                    eingabeEndung = DateiServer.DateiEndung;
                    break;
                case ServerClient.Client:
                    eingabeEndung = DateiClient.DateiEndung;
                    break;
                case ServerClient.Unbekannt:
                default:
                    break;
            }

            return eingabeEndung;
        }

        /// <summary>
        /// Holt den Server Originaldateinamen als string
        /// </summary>
        /// <returns>Originaldateiname</returns>
        public string HoleDateinameServerOriginal()
        {
            string ausgabe = string.Empty;
            if(DateiServerOriginal != null)
            {
                ausgabe = DateiServerOriginal.Dateiname;
            }

            return ausgabe;
        }

        /// <summary>
        /// Erstellt SpeicherStrom aus Clientdatei und wenn erfolgreich in Objekt Datei global speichern
        /// </summary>
        /// <param name="dateiPfadClient">Dateipfad am CLient</param>
        protected void SetzeSpeicherStromClient(string dateiPfadClient)
        {
            try
            {
                if (File.Exists(dateiPfadClient))
                {
                    // Replaced only after the file was found. If the read still returns null, the
                    // exception is caught and StromDatei remains an empty stream.
                    StromDatei = null;  
                    StromDatei = new MemoryStream();
                    MemoryStream speicherstrom = ErstelleSpeicherStromClient(dateiPfadClient);
                    speicherstrom.Seek(0, SeekOrigin.Begin);
                    speicherstrom.CopyTo(StromDatei);
                    StromDatei.Seek(0, SeekOrigin.Begin);
                }
            }
            catch (System.Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);  
            }
        }
        /// <summary>
        /// Erstellt SpeicherStrom aus Serverdatei und wenn erfolgreich in Objekt Datei global speichern
        /// </summary>
        /// <param name="dateiPfad">Dateipfad auf dem Server</param>
        public void SetzeSpeicherStromServer(string dateiPfad)
        {
            try
            {
                // Cleared first, so a null result or an exception leaves StromDatei null. The
                // client variant instead keeps the old stream when the file is missing.
                StromDatei = null;
                MemoryStream speicherstrom = LadeSpeicherStromServer(dateiPfad);
                if (speicherstrom != null)
                {
                    StromDatei = new MemoryStream();
                    speicherstrom.Seek(0, SeekOrigin.Begin);
                    speicherstrom.CopyTo(StromDatei);
                    StromDatei.Seek(0, SeekOrigin.Begin);
                }
            }
            catch (System.Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Ereignisfunktion, Gibt Hinweis auf Änderung einer Eigenschaft aus
        /// </summary>
        /// <param name="eigenschaft">Name der in der XAML vorhanden sein muss z.B. private string text => "Text"</param>
        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Funktionen FileStream

        public override string ToString()
        {
            // A null or empty name is shown as an empty string.
            if (!string.IsNullOrEmpty(DateiNameMitOrdner))
            {
                return DateiNameMitOrdner.ToString();
            }
            else
            {
                return string.Empty;
            }
            
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            // Returns null, as IXmlSerializable expects when no schema is supplied.
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // The element text is read before the subclass hook runs, so LeseXML can rely on
            // DateiNameMitOrdner. The order and encoding must mirror WriteXml.
            DateiNameMitOrdner = Kodierung.DecodeEncodedNonAsciiCharacters(reader.ReadElementContentAsString());
            LeseXML();
        }

        public abstract void LeseXML();

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Written as the element text before SchreibeXML. ReadXml reads this string first and
            // decodes it with the matching Kodierung call.
            writer.WriteString(Kodierung.EncodeNonAsciiCharacters(DateiNameMitOrdner));
            SchreibeXML();
        }

        public abstract void SchreibeXML();

        #endregion
    }
}
