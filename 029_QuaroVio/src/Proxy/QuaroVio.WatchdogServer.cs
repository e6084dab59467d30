    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="QuaroVio.WatchdogServer", Namespace="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer", ConfigurationName="QuaroVioWatchdogServer", CallbackContract=typeof(QuaroVioWatchdogServerCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface QuaroVioWatchdogServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/watchdogAbbonieren", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/watchdogAbbonierenResponse")]
        void watchdogAbbonieren();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/watchdogAbbestellen", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/watchdogAbbestellenResponse")]
        void watchdogAbbestellen();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/setzePfadSignatur", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/setzePfadSignaturResponse")]
        void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/starteDatenaufbereitung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/starteDatenaufbereitungResponse")]
        void starteDatenaufbereitung(System.DateTime bezugsDatum);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/ueberblickDatenaufbereitung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/ueberblickDatenaufbereitungResponse")]
        void ueberblickDatenaufbereitung();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface QuaroVioWatchdogServerCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/sendeWatchdogNachricht", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioWatchdogServer/QuaroVio.WatchdogServer/sendeWatchdogNachrichtResponse")]
        void sendeWatchdogNachricht(QuaroVio.Allgemein.Austausch.AustauschWatchdogBenachrichtigung nachricht);
    }
