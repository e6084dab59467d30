/*
 * Loads the license agreement text for printing: the constructor asks a language helper for the
 * resource name matching the user's language setting, opens that embedded resource from the
 * QuaroVio.Allgemein.Texte assembly and keeps its full text in LizenzText for the print view.
 */
using System.IO;
using System.Reflection;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Funktionen;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckLizenzvertrag
///
/// ViewModel für den Druck des Lizenzvertrags.
/// </summary>
public class VmDruckLizenzvertrag : VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckLizenzvertrag
  ///
  /// Klassenkonstruktor
  /// Lädt den Lizenztext in der eingestellten Sprache.
  /// </summary>
  public VmDruckLizenzvertrag()
  {
    // The helper receives the language setting, the assembly name, the resource namespace and a
    // file name pattern with a placeholder, and returns the full manifest resource name.
    string ressource = SprachAbhaengigeFunktionen.holeNameRessourceSprachabhaengigMitNamensraum(BenutzerKonfiguration.LadeSpracheinstellung(),
                                                                                                 "QuaroVio.Allgemein.Texte",
                                                                                                 "QuaroVio.Allgemein.Texte.Ressourcen.Sprachdateien.Lizenzvertrag",
                                                                                                 "lizenzvertrag_#<?>#.txt");

    // If no embedded resource has that name, the stream is null and the StreamReader constructor
    // throws, so construction fails.
    StreamReader re = new StreamReader(Assembly.Load("QuaroVio.Allgemein.Texte").GetManifestResourceStream(ressource));

    LizenzText = re.ReadToEnd();
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft LizenzText

  /// <summary>
  /// Eigenschaft LizenzText
  ///
  /// Text der Lizenzbedingungen.
  /// </summary>
  private string _lizenzText;
  public string LizenzText
  {
    get
    {
      return _lizenzText;
    }
    set
    {
      _lizenzText = value;
    }
  }

  #endregion

  #endregion
}
