/// <summary>
/// Client des Watchdogservers (Nachrichten über QuaroVioWatchdogServerCallback)
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class QuaroVioWatchdogServerClient : System.ServiceModel.DuplexClientBase<QuaroVioWatchdogServer>, QuaroVioWatchdogServer {
    
    public QuaroVioWatchdogServerClient(System.ServiceModel.InstanceContext callbackInstance) : 
            base(callbackInstance) {
    }
    
    public void watchdogAbbonieren() {
        base.Channel.watchdogAbbonieren();
    }
    
    public void watchdogAbbestellen() {
        base.Channel.watchdogAbbestellen();
    }
    
    public void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        base.Channel.setzePfadSignatur(signatur);
    }
    
    public void starteDatenaufbereitung(System.DateTime bezugsDatum) {
        base.Channel.starteDatenaufbereitung(bezugsDatum);
    }
    
    public void ueberblickDatenaufbereitung() {
        base.Channel.ueberblickDatenaufbereitung();
    }
}
