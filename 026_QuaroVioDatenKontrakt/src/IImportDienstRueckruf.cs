#region --- Using Statements ---

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt
{
    /// <summary>
    /// Rückruf des Importdienstes (CallbackContract von IImportDienst).
    /// </summary>
    public interface IImportDienstRueckruf
    {
        [System.ServiceModel.OperationContract]
        void test(object parameter);
    } //class IImportDienstRueckruf
} //namepsace QuaroVio.DatenKontrakt
