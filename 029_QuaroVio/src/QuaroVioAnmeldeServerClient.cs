using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Austausch;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ServiceModel;

/// <summary>
/// Client des Anmeldeservers (Nachrichten über QuaroVioAnmeldeServerCallback)
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class QuaroVioAnmeldeServerClient : System.ServiceModel.DuplexClientBase<QuaroVioAnmeldeServer>, QuaroVioAnmeldeServer {
    
    public QuaroVioAnmeldeServerClient(System.ServiceModel.InstanceContext callbackInstance) : 
            base(callbackInstance) {
    }
    
    public void clientAnmelden(DPVBenutzer benutzerDPV) {
        base.Channel.clientAnmelden(benutzerDPV);
    }
    
    public void clientAbmelden(DPVBenutzer benutzerDPV) {
        base.Channel.clientAbmelden(benutzerDPV);
    }
    
    public System.Collections.Generic.IEnumerable<DPVBenutzer> erstelleListeAngemeldeterBenutzer() {
        return base.Channel.erstelleListeAngemeldeterBenutzer();
    }
}
