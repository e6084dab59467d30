/// <summary>
/// Client der Serverdienste (Sitzung mit Rückruf über QuaroVioServerDiensteCallback)
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class QuaroVioServerDiensteClient : System.ServiceModel.DuplexClientBase<QuaroVioServerDienste>, QuaroVioServerDienste {
    
    public QuaroVioServerDiensteClient(System.ServiceModel.InstanceContext callbackInstance) : 
            base(callbackInstance) {
    }
    
    public QuaroVioServerDiensteClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(callbackInstance, binding, remoteAddress) {
    }
    
    public void starteServer(System.Guid guidClient) {
        base.Channel.starteServer(guidClient);
    }
    
    public void beendeServer() {
        base.Channel.beendeServer();
    }
    
    public void beendeDatenbankverbindung(System.Guid guidClient) {
        base.Channel.beendeDatenbankverbindung(guidClient);
    }
    
    public void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        base.Channel.setzePfadSignatur(signatur);
    }
    
    public System.Version serverVersion() {
        return base.Channel.serverVersion();
    }
    
    public string ErstelleDateiname(string ordnerPruefung, string dateiEndung) {
        return base.Channel.ErstelleDateiname(ordnerPruefung, dateiEndung);
    }
    
    public string HoleServerInstallationsverzeichnis() {
        return base.Channel.HoleServerInstallationsverzeichnis();
    }
    
    public string HoleVerzeichnisDatensicherungIntern() {
        return base.Channel.HoleVerzeichnisDatensicherungIntern();
    }
    
    public System.IO.MemoryStream ladeDatei(string virtuellerPfad) {
        return base.Channel.ladeDatei(virtuellerPfad);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    void QuaroVioServerDienste.speicherDatei(DatenTransferNachricht request) {
        base.Channel.speicherDatei(request);
    }
    
    public void loescheDatei(string virtuellerPfad) {
        base.Channel.loescheDatei(virtuellerPfad);
    }
    
    public QuaroVio.Allgemein.Auflistungen.AuflistungenFehler.FehlerDateiKopieren KopiereDatei(string pfadDateiQuelle, string pfadDateiZiel, bool sollUeberschriebenWerden) {
        return base.Channel.KopiereDatei(pfadDateiQuelle, pfadDateiZiel, sollUeberschriebenWerden);
    }
    
    public bool dateiVorhanden(string virtuellerPfad) {
        return base.Channel.dateiVorhanden(virtuellerPfad);
    }
    
    public string ladeDaten(string xmlAufgabenDatei, string xmlAustauschDatei) {
        return base.Channel.ladeDaten(xmlAufgabenDatei, xmlAustauschDatei);
    }
    
    public bool datenSatzSperren(string xmlAufgabenDatei) {
        return base.Channel.datenSatzSperren(xmlAufgabenDatei);
    }
    
    public System.IO.MemoryStream ladeBriefkopf(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        return base.Channel.ladeBriefkopf(signatur);
    }
    
    public void importiereBriefkopf(System.IO.MemoryStream speicherstrom) {
        base.Channel.importiereBriefkopf(speicherstrom);
    }
    
    public void speichereDaten(string aufgabentext, string zuSpeichern) {
        base.Channel.speichereDaten(aufgabentext, zuSpeichern);
    }
    
    public int holeNeueID(string tabelle, string bezeichnungId, string sortierFeld) {
        return base.Channel.holeNeueID(tabelle, bezeichnungId, sortierFeld);
    }
    
    public void setzeIDZurueck(int idZumZuruecksetzen, string bezeichnungFeldId) {
        base.Channel.setzeIDZurueck(idZumZuruecksetzen, bezeichnungFeldId);
    }
    
    public System.IO.MemoryStream erstelleSicherung(bool anonym) {
        return base.Channel.erstelleSicherung(anonym);
    }
    
    public System.IO.MemoryStream erstellePatiententransfer(string listePatienten, QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer.artVerarbeitungInterneNotizen verarbeitungNotizenIntern) {
        return base.Channel.erstellePatiententransfer(listePatienten, verarbeitungNotizenIntern);
    }
    
    public string speicherePatiententransfer(System.IO.MemoryStream speicherStromPatiententransfer, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        return base.Channel.speicherePatiententransfer(speicherStromPatiententransfer, signatur);
    }
    
    public System.IO.MemoryStream holeFehlerprotokoll() {
        return base.Channel.holeFehlerprotokoll();
    }
    
    public bool PruefeErstellungDatensicherungIntern(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        return base.Channel.PruefeErstellungDatensicherungIntern(signatur);
    }
    
    public void ErstelleDatensicherungIntern(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        base.Channel.ErstelleDatensicherungIntern(signatur);
    }
    
    public QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur sicherungZurueckspielenErmittleSignatur(System.IO.MemoryStream speicherstromDiction) {
        return base.Channel.sicherungZurueckspielenErmittleSignatur(speicherstromDiction);
    }
    
    public QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signaturEinspielen(System.IO.MemoryStream speicherstromSignatur) {
        return base.Channel.signaturEinspielen(speicherstromSignatur);
    }
    
    public void signaturAnmelden(System.IO.MemoryStream speicherstromSignatur, string sprache) {
        base.Channel.signaturAnmelden(speicherstromSignatur, sprache);
    }
    
    public string ladePercentil(string feld, double wert, double alter, string geschlecht) {
        return base.Channel.ladePercentil(feld, wert, alter, geschlecht);
    }
    
    public object rufeProzedurAuf(string bezeichnungProzedur, object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10) {
        return base.Channel.rufeProzedurAuf(bezeichnungProzedur, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10);
    }
    
    public System.IO.MemoryStream ladeDatenbankdatei(string formatExport, string artExport, QuaroVio.Allgemein.BasisKlassen.ExportDatenbank.ExportDatenbankBasis datei, string artExportEigeneAuswertungen) {
        return base.Channel.ladeDatenbankdatei(formatExport, artExport, datei, artExportEigeneAuswertungen);
    }
    
    public QuaroVio.Allgemein.BasisKlassen.ExportDatenbank.ExportDatenbankListe LadeListeDatenbankdateien(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, bool mitSensordaten) {
        return base.Channel.LadeListeDatenbankdateien(signatur, mitSensordaten);
    }
    
    public QuaroVio.Allgemein.BasisKlassen.ExportDatenbank.ExportDatenbankListe ladeListeStatistikdateien() {
        return base.Channel.ladeListeStatistikdateien();
    }
    
    public System.Collections.Generic.List<System.IO.DriveInfo> ladeFestplatten() {
        return base.Channel.ladeFestplatten();
    }
    
    public System.Collections.Generic.List<System.IO.DirectoryInfo> ladeVerzeichnisse(string pfad, out QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.VerzeichnisZugriffFehler zugriffFehler) {
        return base.Channel.ladeVerzeichnisse(pfad, out zugriffFehler);
    }
    
    public bool starteImportDienstNeu(bool loescheDateien, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        return base.Channel.starteImportDienstNeu(loescheDateien, signatur);
    }
    
    public string aufbereitungImportdaten(System.IO.MemoryStream importDatei, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, System.DateTime zeitpunktFilterVon, System.DateTime zeitpunktFilterBis) {
        return base.Channel.aufbereitungImportdaten(importDatei, signatur, zeitpunktFilterVon, zeitpunktFilterBis);
    }
    
    public System.IO.MemoryStream speichereCGMDaten(System.IO.MemoryStream cgmDaten, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        return base.Channel.speichereCGMDaten(cgmDaten, signatur);
    }
    
    public System.Collections.Generic.List<string> erstelleListeVerwendeteTabellenNamen() {
        return base.Channel.erstelleListeVerwendeteTabellenNamen();
    }
    
    public string info() {
        return base.Channel.info();
    }
    
    public void speicherDatei(string virtuellerPfad, System.IO.Stream dateiStrom) {
        DatenTransferNachricht inValue = new DatenTransferNachricht();
        inValue.virtuellerPfad = virtuellerPfad;
        inValue.dateiStrom = dateiStrom;
        ((QuaroVioServerDienste)(this)).speicherDatei(inValue);
    }
}
