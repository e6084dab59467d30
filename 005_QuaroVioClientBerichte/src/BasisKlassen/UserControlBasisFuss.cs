#region using

using QuaroVio.Client.Allgemein.BasisKlassen;

#endregion

namespace QuaroVio.Client.Berichte.BasisKlassen
{
  /// <summary>
  /// Basisklasse für die Fusszeile
  /// </summary>
  public class UserControlBasisFuss : UserControlBasisBerichte
  {

    /// <summary>
    /// Seitenzähler
    /// </summary>
    private int _seite;

    /// <summary>
    /// Seitenzähler
    /// </summary>
    public int seite
    {
      get { return _seite; }
      set
      {
        _seite = value;
        // The string must match the property name.
        HinweisEigenschaftGeaendert("seite");
      }
    }

    /// <summary>
    /// Anzahl der Seiten
    /// </summary>
    private int _seiten;

    /// <summary>
    /// Anzahl der Seiten
    /// </summary>
    public int seiten
    {   
      get {  return _seiten; }
      set
      {
        // Nothing checks this against seite or against zero, and values are stored as given, so
        // the two can be set in either order.
        _seiten = value;
        HinweisEigenschaftGeaendert("seiten");
      }
    }

  }

}
