    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="QuaroVio.StatistikServer", Namespace="http://hochschule.example/QuaroVio.QuaroVioStatistikServer", ConfigurationName="QuaroVioStatistikServer", CallbackContract=typeof(QuaroVioStatistikServerCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface QuaroVioStatistikServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/statistikAbonnieren", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/statistikAbonnierenResponse")]
        void statistikAbonnieren();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/statistikAbbestellen", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/statistikAbbestellenResponse")]
        void statistikAbbestellen();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/pruefeStatistik", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/pruefeStatistikResponse")]
        bool pruefeStatistik();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/setzePfadSignatur", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/setzePfadSignaturResponse")]
        void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/berechneStatistik", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/berechneStatistikResponse")]
        void berechneStatistik(string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/abbruchStatistik", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/abbruchStatistikResponse")]
        void abbruchStatistik();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/ueberblickStatistik", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/ueberblickStatistikResponse")]
        void ueberblickStatistik();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface QuaroVioStatistikServerCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/SendeNachricht", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/SendeNachrichtResponse")]
        void SendeNachricht(QuaroVio.Allgemein.Austausch.AustauschStatistikBenachrichtigung nachricht);
    }
