    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="QuaroVio.DatensicherungTransferServer", Namespace="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer", ConfigurationName="QuaroVioDatensicherungTransferServer", SessionMode=System.ServiceModel.SessionMode.NotAllowed)]
    public interface QuaroVioDatensicherungTransferServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/erstelleSicherung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/erstelleSicherungResponse")]
        string erstelleSicherung(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, bool anonym);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/ladeSicherung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/ladeSicherungResponse")]
        System.IO.Stream ladeSicherung(string pfadSicherung);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/loescheSicherung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/loescheSicherungResponse")]
        void loescheSicherung(string pfadSicherung);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/setzePfadSignatur", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/setzePfadSignaturResponse")]
        void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/sicherungZurueckspielen", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer/QuaroVio.DatensicherungTransferServer/sicherungZurueckspielenResponse")]
        void sicherungZurueckspielen(System.IO.MemoryStream speicherstromSicherung, string nameSicherung, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signaturAktuell, string sprache);
    }
