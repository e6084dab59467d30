    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface QuaroVioDDGServerCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/sendeDDGNachricht", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/sendeDDGNachrichtResponse")]
        void sendeDDGNachricht(QuaroVio.Allgemein.Austausch.AustauschDDGBenachrichtigung nachricht);
    }
