using System.ServiceModel;
using System.CodeDom.Compiler;
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Auflistungen;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Client der Arztbriefvorlagenverwaltung (Meldungen über QuaroVioArztbriefServerCallback)
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class QuaroVioArztbriefServerClient : System.ServiceModel.DuplexClientBase<QuaroVioArztbriefServer>, QuaroVioArztbriefServer {
    
    public QuaroVioArztbriefServerClient(System.ServiceModel.InstanceContext callbackInstance) : 
            base(callbackInstance) {
    }
    
    public bool pruefeObVorlageVerfuegbar(System.Guid guid, string pfadVorlage, Signatur signatur) {
        return base.Channel.pruefeObVorlageVerfuegbar(guid, pfadVorlage, signatur);
    }
    
    public void vorlageFreigeben(System.Guid guid) {
        base.Channel.vorlageFreigeben(guid);
    }
    
    public System.IO.MemoryStream ladeVorlage(string pfadVorlage, Signatur signatur) {
        return base.Channel.ladeVorlage(pfadVorlage, signatur);
    }
    
    public AuflistungenFehler.FehlerDateiSpeichern SpeichereVorlage(string pfad, System.IO.MemoryStream speicherStrom) {
        return base.Channel.SpeichereVorlage(pfad, speicherStrom);
    }
    
    public System.Collections.Generic.List<string> ladeVorlagenTemplates(string pfad) {
        return base.Channel.ladeVorlagenTemplates(pfad);
    }
}
