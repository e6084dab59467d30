#region --- Using Statements ---

using System.ServiceModel;

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt
{
    /// <summary>
    /// Dienstvertrag des Importdienstes: keine eigenen Operationen, nur der Rückruf IImportDienstRueckruf.
    /// </summary>
    [ServiceContract
        (Name = "QuaroVio.ImportDienst"
        , Namespace = "http://hochschule.example/QuaroVio.QuaroVioImportDienst"
        , SessionMode = SessionMode.Required
        , CallbackContract = typeof(IImportDienstRueckruf)
        )]
    public interface IImportDienst
    {
    } //interface IImportDienst
} //namepsace QuaroVio.DatenKontrakt
