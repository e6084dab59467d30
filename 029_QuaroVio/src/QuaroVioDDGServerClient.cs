using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;

/// <summary>
/// Client der DDG-Anerkennung (Nachrichten über QuaroVioDDGServerCallback)
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class QuaroVioDDGServerClient : System.ServiceModel.DuplexClientBase<QuaroVioDDGServer>, QuaroVioDDGServer {
    
    public QuaroVioDDGServerClient(System.ServiceModel.InstanceContext callbackInstance) : 
            base(callbackInstance) {
    }
    
    public void ddgAnerkennungAbbonieren() {
        base.Channel.ddgAnerkennungAbbonieren();
    }
    
    public void ddgAnerkennungAbbestellen() {
        base.Channel.ddgAnerkennungAbbestellen();
    }
    
    public void setzePfadSignatur(Signatur signatur) {
        base.Channel.setzePfadSignatur(signatur);
    }
    
    public void starteDatenaufbereitung(string artAnerkennung, string stufeAnerkennung, DateTime bezugsDatum) {
        base.Channel.starteDatenaufbereitung(artAnerkennung, stufeAnerkennung, bezugsDatum);
    }
    
    public void ueberblickDatenaufbereitung() {
        base.Channel.ueberblickDatenaufbereitung();
    }
}
