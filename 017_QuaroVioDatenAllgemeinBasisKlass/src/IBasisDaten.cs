namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Schnittstelle aller Datenklassen (<see cref="BasisDaten"/>), Grundlage der Listen <see cref="IListeBasisDaten{TBasisdaten}"/>
    /// </summary>
    public interface IBasisDaten
    {
    }
}
