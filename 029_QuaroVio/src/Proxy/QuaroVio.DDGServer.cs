namespace Proxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface QuaroVioDDGServerCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/sendeDDGNachricht", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/sendeDDGNachrichtResponse")]
        void sendeDDGNachricht(QuaroVio.Allgemein.Austausch.AustauschDDGBenachrichtigung nachricht);
    }
}
