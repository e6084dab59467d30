#region using

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System.Windows;

#endregion

namespace QuaroVio.Client.Berichte.BasisKlassen
{
  /// <summary>
  /// Diese Klasse dient der Anzeige der im DPV unterstützten Therapien datum- und uhrzeitbezogen
  /// </summary>
  public class UserControlBasisArztbriefInsulintherapie : UserControlArztbriefWerteBasis
  {
    /// <summary>
    /// beinhaltet die Daten der verschiedenen Arten von Insulintherapien
    /// </summary>
    private BasisInsulinTherapie _insulinTherapie;

    /// <summary>
    /// beinhaltet die Daten der verschiedenen Arten von Insulintherapien
    /// </summary>
    public BasisInsulinTherapie insulinTherapie
    {
      get { return _insulinTherapie; }
      set { _insulinTherapie = value; }
    }

    /// <summary>
    /// enthält die die verwendeten Einheiten
    /// </summary>
    private Einheitendefinition _definitionEinheiten;

    /// <summary>
    /// enthält die die verwendeten Einheiten
    /// </summary>
    public Einheitendefinition definitionEinheiten
    {
      get { return _definitionEinheiten; }
      set { _definitionEinheiten = value; }
    }

    /// <summary>
    /// gibt die Einheit zur Berechnung der Ernährung an
    /// </summary>
    private Einheit _einheitErnaehrung;

    /// <summary>
    /// gibt die Einheit zur Berechnung der Ernährung an
    /// </summary>
    public Einheit einheitErnaehrung
    {
      get { return _einheitErnaehrung; }
      set { _einheitErnaehrung = value; }
    }

    /// <summary>
    /// enthält die Daten der ersten und letzten Therapie 
    /// </summary>
    private CT _therapieUebersicht;

    /// <summary>
    /// enthält die Daten der ersten und letzten Therapie 
    /// </summary>
    public CT therapieUebersicht
    {
      get { return _therapieUebersicht; }
      set { _therapieUebersicht = value; }
    }

    /// <summary>
    /// enthält die Information, ob es sich um eine WORD-Ausgabe handelt
    /// </summary>
    private bool _ausgabeWord;

    /// <summary>
    /// enthält die Information, ob es sich um eine WORD-Ausgabe handelt
    /// </summary>
    public bool ausgabeWord
    {
      get { return _ausgabeWord; }
      set { _ausgabeWord = value; }
    }

    /// <summary>
    /// enthält die Information, ob es sich um einen zusammengefassten Arztbrief handelt
    /// </summary>
    private bool _arztbriefAggregiert;

    /// <summary>
    /// enthält die Information, ob es sich um einen zusammengefassten Arztbrief handelt
    /// </summary>
    public bool arztbriefAggregiert
    {
      get { return _arztbriefAggregiert; }
      set { _arztbriefAggregiert = value; }
    }

    /// <summary>
    /// Konstruktor der Ansicht
    /// </summary>
    public UserControlBasisArztbriefInsulintherapie()
    {

    }

    /// <summary>
    /// Konstruktor der Ansicht
    /// </summary>
    /// <param name="therapie">enthält die Insulintherapie</param>
    /// <param name="therapieCT">enthält die Insulintherapiezusammenfassung zu Beginn und am Ende des Anzeigezeitraums</param>
    /// <param name="ausgabeWord">gibt an, ob es sich um eine Word-Ausgabe handelt</param>
    /// <param name="arztbriefAggregiert">gibt an, ob es sich um einen aggregierten Arztbrief handelt</param>
    public UserControlBasisArztbriefInsulintherapie(BasisInsulinTherapie therapie, CT therapieCT, bool ausgabeWord, bool arztbriefAggregiert)
    {
      insulinTherapie = therapie;
      therapieUebersicht = therapieCT;
      this.ausgabeWord = ausgabeWord;
      this.arztbriefAggregiert = arztbriefAggregiert;
      // Without a therapy, neither the unit definition nor the nutrition unit is set, and the
      // later steps do nothing.
      if (insulinTherapie != null)
      {
        // The application property must hold an EinheitendefinitionListe; a missing entry or
        // another type throws here. The definition chosen is the one matching the examination
        // date.
        definitionEinheiten = ((EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(insulinTherapie.untersuchungsdatum);
        // The unit stored with the therapy takes precedence over the date-based definition.
        einheitErnaehrung = insulinTherapie.ernaehrungseinheit;
      }
      // The carbohydrate unit of the definition is the fallback, used only when the therapy has no
      // unit of its own; it is also skipped when no definition matched.
      if (einheitErnaehrung == null && definitionEinheiten != null)
      {
        einheitErnaehrung = definitionEinheiten.kohlenhydrate;
      }
      // The unit may still be null here, and then the label is left as it is.
      if (einheitErnaehrung != null)
      {
        // The short label is overwritten on the unit object itself with all spaces removed, e.g.
        // "a b c" becomes "abc".
        einheitErnaehrung.bezeichnungKurz = AuswahlOption.holeAuswahlOptionKurz(einheitErnaehrung).Replace(" ", "");
      }
    }
  }
}
