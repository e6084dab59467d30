    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface QuaroVioImportDienstCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioImportDienst/QuaroVio.ImportDienst/test", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioImportDienst/QuaroVio.ImportDienst/testResponse")]
        void test(object parameter);
    }
