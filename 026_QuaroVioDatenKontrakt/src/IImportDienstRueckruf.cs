#region --- Using Statements ---

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt
{
    /// <summary>
    /// Declared without ServiceContract and used as no callback contract here, so none of the shown
    /// services can call it.
    /// </summary>
    public interface IImportDienstRueckruf
    {
        [System.ServiceModel.OperationContract]
        void test(object parameter);
    } //class IImportDienstRueckruf
} //namepsace QuaroVio.DatenKontrakt
