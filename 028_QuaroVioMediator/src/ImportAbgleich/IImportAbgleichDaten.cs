namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Schnittstelle der Klassen zum Angleich von Datensätzen aus einem Import bzw. der Datenbank
    /// (implementiert von ImportAbgleichDatenBasis; über die Schnittstelle wird kein Member aufgerufen)
    /// </summary>
    public interface IImportAbgleichDaten
    {
    }
}
