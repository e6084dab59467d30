/// <summary>
/// Client für die Übertragung der Datensicherungen (ohne Sitzung)
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class QuaroVioDatensicherungTransferServerClient : System.ServiceModel.ClientBase<QuaroVioDatensicherungTransferServer>, QuaroVioDatensicherungTransferServer {
    
    public QuaroVioDatensicherungTransferServerClient() {
    }
    
    public string erstelleSicherung(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, bool anonym) {
        return base.Channel.erstelleSicherung(signatur, anonym);
    }
    
    public System.IO.Stream ladeSicherung(string pfadSicherung) {
        return base.Channel.ladeSicherung(pfadSicherung);
    }
    
    public void loescheSicherung(string pfadSicherung) {
        base.Channel.loescheSicherung(pfadSicherung);
    }
    
    public void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        base.Channel.setzePfadSignatur(signatur);
    }
    
    public void sicherungZurueckspielen(System.IO.MemoryStream speicherstromSicherung, string nameSicherung, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signaturAktuell, string sprache) {
        base.Channel.sicherungZurueckspielen(speicherstromSicherung, nameSicherung, signatur, signaturAktuell, sprache);
    }
}
