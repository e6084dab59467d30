namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
  /// <summary>
  /// Interface für eine Liste von Zuordnungs Datensätzen - wenn die Daten 1:1 einem Patienten zugeordnet werden
  /// Bsp.: Alle Werte, welche eine Messung haben, können diesem Interface zugeordnet werden 
  /// </summary>
  public interface IListeBasisDatenZuordnungPatient<TBasisDaten> : IListeBasisDaten<TBasisDaten> where TBasisDaten : IBasisDaten, IBasisDatenZuordnungPatient
  {
    /// <summary>
    /// Takes a list of the same record type; each record implements IBasisDatenZuordnungPatient, so
    /// it carries a one-to-one patient assignment.
    /// </summary>
    void setzeZuordnungPatient(IListeBasisDaten<TBasisDaten> listeZuordnungen);
  }
}
