namespace Proxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="QuaroVio.StatistikServer", Namespace="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer", ConfigurationName="QuaroVioStatistikServer", CallbackContract=typeof(QuaroVioStatistikServerCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface QuaroVioStatistikServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/statistikAbonnieren", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/statistikAbonnierenResponse")]
        void statistikAbonnieren();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/statistikAbbestellen", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/statistikAbbestellenResponse")]
        void statistikAbbestellen();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/pruefeStatistik", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/pruefeStatistikResponse")]
        bool pruefeStatistik();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/setzePfadSignatur", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/setzePfadSignaturResponse")]
        void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/berechneStatistik", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/berechneStatistikResponse")]
        void berechneStatistik(string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/abbruchStatistik", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/abbruchStatistikResponse")]
        void abbruchStatistik();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/ueberblickStatistik", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/ueberblickStatistikResponse")]
        void ueberblickStatistik();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface QuaroVioStatistikServerCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/SendeNachricht", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioStatistikServer/QuaroVio.StatistikServer/SendeNachrichtResponse")]
        void SendeNachricht(QuaroVio.Allgemein.Austausch.AustauschStatistikBenachrichtigung nachricht);
    }
}
