/// <summary>
/// Client des Statistikservers (Ergebnisse über QuaroVioStatistikServerCallback)
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class QuaroVioStatistikServerClient : System.ServiceModel.DuplexClientBase<QuaroVioStatistikServer>, QuaroVioStatistikServer {
    
    public QuaroVioStatistikServerClient(System.ServiceModel.InstanceContext callbackInstance) : 
            base(callbackInstance) {
    }
    
    public void statistikAbonnieren() {
        base.Channel.statistikAbonnieren();
    }
    
    public void statistikAbbestellen() {
        base.Channel.statistikAbbestellen();
    }
    
    public bool pruefeStatistik() {
        return base.Channel.pruefeStatistik();
    }
    
    public void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur) {
        base.Channel.setzePfadSignatur(signatur);
    }
    
    public void berechneStatistik(string filter) {
        base.Channel.berechneStatistik(filter);
    }
    
    public void abbruchStatistik() {
        base.Channel.abbruchStatistik();
    }
    
    public void ueberblickStatistik() {
        base.Channel.ueberblickStatistik();
    }
}
