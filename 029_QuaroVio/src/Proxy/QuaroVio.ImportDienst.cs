namespace Proxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface QuaroVioImportDienstCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uni-valrotor.QuaroVio.QuaroVioImportDienst/QuaroVio.ImportDienst/test", ReplyAction="http://uni-valrotor.QuaroVio.QuaroVioImportDienst/QuaroVio.ImportDienst/testResponse")]
        void test(object parameter);
    }
}
