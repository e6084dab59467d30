#region using

using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

#endregion

namespace QuaroVio.Client.Berichte.BasisKlassen
{
  /// <summary>
  /// Basisklasse für die Schulungsübersicht
  /// </summary>
  public class UserControlBasisSchulungsuebersicht : UserControlBasisBerichte
  {
   
    /// <summary>
    /// enthält Informationen zur Schulung
    /// </summary>
    private Schulung _schulung;

    /// <summary>
    /// enthält Informationen zur Schulung
    /// </summary>
    public Schulung schulung
    {
      get { return _schulung; }
      set
      {
        _schulung = value;
        // The name passed must match the property name; renaming one without the other stops
        // listeners that go by name from seeing the change.
        HinweisEigenschaftGeaendert("schulung");
      }
    }

  }

}
