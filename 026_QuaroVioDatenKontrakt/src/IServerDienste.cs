/*
 * Declares the main session-based duplex WCF contract of the server: helper and start/stop calls,
 * file access by virtual path, data loading and locking, letterhead and signature handling,
 * database access, backups, drive and directory browsing and import processing. The server can
 * push plain text to the client through the meldung callback. No operation sets IsInitiating to
 * false or IsTerminating, so any call may start the session and none ends it by contract.
 */
#region --- Using Statements ---

using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenFehler;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Allgemein.BasisKlassen.ExportDatenbank;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.DatenKontrakt.NachrichtenKontrakt;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt
{
    [ServiceContract
        (Name = "QuaroVio.ServerDienste"
        , Namespace = "http://hochschule.example/QuaroVio.QuaroVioServerDienste"
        , SessionMode = SessionMode.Required
        , CallbackContract = typeof(IServerDiensteRueckruf)
        )]
    public interface IServerDienste
    {
        #region --- Hilfsmethoden ---

        [OperationContract]
        string info();

        #endregion --- Hilfsmethoden ---

        #region --- Start- / Endmethoden ---

        [OperationContract]
        void starteServer(Guid guidClient);

        [OperationContract]
        void beendeServer();

        [OperationContract]
        void beendeDatenbankverbindung(Guid guidClient);

        /// <summary>
        /// setzePfadSignatur also appears on the statistics, watchdog, DDG and backup contracts,
        /// each taking a Signatur; here it travels over the client's session.
        /// </summary>
        [OperationContract]
        void setzePfadSignatur(Signatur signatur);

        [OperationContract]
        Version serverVersion();

        #endregion --- Start- / Endmethoden ---

        #region --- DateiDienst ---

        [OperationContract]
        string ErstelleDateiname(string ordnerPruefung, string dateiEndung);

        [OperationContract]
        string HoleServerInstallationsverzeichnis();

        [OperationContract]
        string HoleVerzeichnisDatensicherungIntern();

        [OperationContract]
        MemoryStream ladeDatei(string virtuellerPfad);

        /// <summary>
        /// Taking a message contract lets the virtual path travel as a header beside the file
        /// stream body instead of as a second parameter.
        /// </summary>
        [OperationContract]
        void speicherDatei(DatenTransferNachricht nachricht);

        [OperationContract]
        void loescheDatei(string virtuellerPfad);

        /// <summary>
        /// The copy outcome comes back as a FehlerDateiKopieren value in the reply.
        /// </summary>
        [OperationContract]
        FehlerDateiKopieren KopiereDatei(string pfadDateiQuelle, string pfadDateiZiel, bool sollUeberschriebenWerden);

        [OperationContract]
        bool dateiVorhanden(string virtuellerPfad);

        #endregion --- DateiDienst ---

        #region --- DatenDienst ---

        [OperationContract]
        string ladeDaten(string xmlAufgabenDatei, string xmlAustauschDatei);

        [OperationContract]
        bool datenSatzSperren(string xmlAufgabenDatei);

        #endregion --- DatenDienst ---

        #region --- SignaturDienst ---

        [OperationContract]
        MemoryStream ladeBriefkopf(Signatur signatur);

        [OperationContract]
        void importiereBriefkopf(MemoryStream speicherstrom);

        #endregion --- SignaturDienst ---

        #region --- Datenbank ---

        [OperationContract]
        void speichereDaten(string aufgabentext, string zuSpeichern);

        [OperationContract]
        int holeNeueID(string tabelle, string bezeichnungId, string sortierFeld);

        [OperationContract]
        void setzeIDZurueck(int idZumZuruecksetzen, string bezeichnungFeldId);

        [OperationContract]
        MemoryStream erstelleSicherung(bool anonym);

        /// <summary>
        /// artVerarbeitungInterneNotizen comes from the static import of
        /// AuflistungenPatiententransfer, and listePatienten is passed as one string rather than as
        /// a list.
        /// </summary>
        [OperationContract]
        MemoryStream erstellePatiententransfer(string listePatienten, artVerarbeitungInterneNotizen verarbeitungNotizenIntern);

        [OperationContract]
        string speicherePatiententransfer(MemoryStream speicherStromPatiententransfer, Signatur signatur);

        [OperationContract]
        MemoryStream holeFehlerprotokoll();

        [OperationContract]
        bool PruefeErstellungDatensicherungIntern(Signatur signatur);

        /// <summary>
        /// Marked one-way: the client returns as soon as the message is sent and receives neither a
        /// result nor a fault from this call.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ErstelleDatensicherungIntern(Signatur signatur);

        [OperationContract]
        Signatur sicherungZurueckspielenErmittleSignatur(MemoryStream speicherstromDiction);

        [OperationContract]
        Signatur signaturEinspielen(MemoryStream speicherstromSignatur);

        [OperationContract]
        void signaturAnmelden(MemoryStream speicherstromSignatur, string sprache);

        [OperationContract]
        string ladePercentil(string feld, double wert, double alter, string geschlecht);

        /// <summary>
        /// Arguments and result are typed object, so each value passed must be of a type the data
        /// contract serializer knows, such as a primitive or a declared known type.
        /// </summary>
        [OperationContract]
        object rufeProzedurAuf(string bezeichnungProzedur, object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10);

        [OperationContract]
        MemoryStream ladeDatenbankdatei(string formatExport, string artExport, ExportDatenbankBasis datei, string artExportEigeneAuswertungen);

        [OperationContract]
        ExportDatenbankListe LadeListeDatenbankdateien(Signatur signatur, bool mitSensordaten);

        [OperationContract]
        ExportDatenbankListe ladeListeStatistikdateien();

        #endregion --- Datenbank ---

        #region --- Festplatte / Verzeichnis ---

        [OperationContract]
        List<DriveInfo> ladeFestplatten();

        /// <summary>
        /// The out parameter is sent back in the reply beside the directory list, so one request
        /// yields both the entries and the VerzeichnisZugriffFehler value.
        /// </summary>
        [OperationContract]
        List<DirectoryInfo> ladeVerzeichnisse(string pfad, out VerzeichnisZugriffFehler zugriffFehler);

        #endregion --- Festplatte / Verzeichnis ---

        #region --- Importdienst ---

        [OperationContract]
        bool starteImportDienstNeu(bool loescheDateien, Signatur signatur);

        [OperationContract]
        MemoryStream speichereCGMDaten(MemoryStream cgmDaten, Signatur signatur);

        /// <summary>
        /// No check on the order of zeitpunktFilterVon and zeitpunktFilterBis exists at contract
        /// level.
        /// </summary>
        [OperationContract]
        string aufbereitungImportdaten(MemoryStream importDatei, Signatur signatur, DateTime zeitpunktFilterVon, DateTime zeitpunktFilterBis);

        [OperationContract]
        List<string> erstelleListeVerwendeteTabellenNamen();

        #endregion --- Importdienst ---
    } //class IServerDienste

    /// <summary>
    /// Callback contract for IServerDienste; meldung is request-reply, so the server waits for the
    /// client to handle each message.
    /// </summary>
    public interface IServerDiensteRueckruf
    {
        [OperationContract]
        void meldung(string benachrichtigung);
    } //class IServerDiensteRueckruf
} //namepsace QuaroVio.DatenKontrakt
