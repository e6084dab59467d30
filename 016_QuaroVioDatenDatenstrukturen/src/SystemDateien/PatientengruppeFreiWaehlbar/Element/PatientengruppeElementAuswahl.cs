/*
 * Selection element for the freely selectable patient group, whose options come from a list. After
 * loading, bearbeitungNachLaden fills listeAuswahlOption from one of several dedicated loaders
 * picked by gruppeAuswahl, or from language-file strings for any other value. It then may sort the
 * list, may preselect an option through a method named in MethodeSpeicherwertListeSelektiert, and
 * otherwise falls back to the option with key 1. The chosen option then feeds the content check,
 * the display text and the search criterion, which is built by filling placeholders in
 * abfrageBedingung.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
  [
    DataContract(Name = "PatientengruppeElementAuswahl", Namespace = "")
  ]
  public class PatientengruppeElementAuswahl : PatientengruppeElementAuswahlBasis
  {
    // Zugriff auf die Auswahllisten Funktion ermöglichen
    public string holeSpeicherwertLandEinrichtung()
    {
      // Being public, this method can be named in MethodeSpeicherwertListeSelektiert, because
      // GetMethod with only a name finds public methods only.
      return AuswahlOptionen.Klassen.Land.holeSpeicherwertLandEinrichtung();
    }

    protected override string erstelleKriteriumSuche()
    {
      string kriteriumSuche = abfrageBedingung;

      // A null abfrageBedingung is returned as null without substitution.
      if (abfrageBedingung != null)
      {
        // Each placeholder is replaced at every occurrence, for example "§feld§ = '§eingabe§'"
        // with field "X" and stored value "A" becomes "X = 'A'".
        kriteriumSuche = kriteriumSuche.Replace("§feld§", abfrageFeld);
        // This reads the chosen option, so it relies on gewaehlteAuswahlOption being set, which
        // istInhaltOkay checks.
        kriteriumSuche = kriteriumSuche.Replace("§eingabe§", gewaehlteAuswahlOption.speicherWert);
        kriteriumSuche = kriteriumSuche.Replace("§schluessel§", gewaehlteAuswahlOption.schluessel.ToString());
      }

      return kriteriumSuche;
    }

    protected override bool istInhaltOkay()
    {
      bool inhaltOkay = true;

      // Content counts as valid exactly when an option is chosen.
      if (gewaehlteAuswahlOption == null)
      {
        inhaltOkay = false;
      }

      return inhaltOkay;
    }

    protected override void leereFelder()
    {
      base.leereFelder();
      // After the base fields are cleared, the selection goes back to the option with key 1 of the
      // already loaded list.
      gewaehlteAuswahlOption = listeAuswahlOption.ladeAuswahlOptionSchluessel(1);
    }

    protected override string erstelleTextFuerAnzeige()
    {
      return AuswahlOption.holeAuswahlOptionLang(gewaehlteAuswahlOption);
    }

    // Liste der Auswahloptionen nach dem Laden gestalten.
    protected override void bearbeitungNachLaden()
    {
      // Zuerst abtesten, ob im gruppeAuswahl nicht eine besondere Auswahlliste angegeben ist
      switch (gruppeAuswahl)
      {
        case "pfdLand":
          listeAuswahlOption = (AuswahlListe)AuswahlOptionen.Klassen.Land.ladeLaender();
          break;

        case "pfdDiabTypen":
          listeAuswahlOption = (AuswahlListe)AuswahlOptionen.Klassen.Diabetestyp.DiabTyp.LadeAlleDiabetestypen();
          break;

        case "pfdInsulinArt":
          listeAuswahlOption = (AuswahlListe)AuswahlOptionen.Klassen.Insulintherapie.InsulinArt.ladeListe(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat.anzeigePatientengruppeFreiwaehlbar, false);
          break;

        case "pfdInsulinPraeparat":
          listeAuswahlOption = (AuswahlListe)AuswahlOptionen.Klassen.Insulintherapie.Insulinpraeparat.ladeListePatientengruppe(false);
          break;

        case "pfdInsulinPumpe":
          listeAuswahlOption = (AuswahlListe)AuswahlOptionen.Klassen.Insulintherapie.Insulinpraeparat.ladeListePatientengruppe(true);
          break;

        case "pfdGeschlecht":
          listeAuswahlOption = (AuswahlListe)AuswahlOptionen.Klassen.Geschlecht.ladeListe();
          break;

        case "pfdCGMSGeraet":
          listeAuswahlOption = (AuswahlListe)AuswahlOptionen.Sensor.CGMSGeraet.ladeListe();
          break;

        case "pfdSchulungGruppe":
          listeAuswahlOption = (AuswahlListe)SchulungGruppe.ladeListe();
          break;

        case "pfdBetreuenderArzt":
          listeAuswahlOption = BetreuenderArzt.LadeBetreuendeAerztePatientengruppeFreiwaehlbar();
          break;

        default:
          // For any other group name, gruppeAuswahl is used as a key into the language files, and
          // the strings found there become the options.
          listeAuswahlOption = AuswahlOption.ladeAuswahl(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(gruppeAuswahl));
          break;
      }

      // Liste sortieren
      if (sortierungListe != null)
      {
        // Any non-null sortierungListe triggers an in-place sort by long label; its actual value
        // is not read here, and the key 1 fallback below selects by key, not by position.
        listeAuswahlOption.Sort((x, y) => x.bezeichnungLang.CompareTo(y.bezeichnungLang));
      }

      // Wenn eine Methode für die Hollung des Standard-Wertes in untergeordneten Klassen
      // überschrieben wird, dann diese aufrufen
      if (!String.IsNullOrEmpty(MethodeSpeicherwertListeSelektiert))
      {
        try
        {
          // The method is looked up on the runtime type by name and invoked without arguments; if
          // none is found, ?. yields null, so no option is preselected, and a non-string result
          // makes the cast throw.
          string speicherwertGewaehlt = (string)this.GetType().GetMethod(MethodeSpeicherwertListeSelektiert)?.Invoke(this, null); 

          if (!String.IsNullOrEmpty(speicherwertGewaehlt))
          {
            gewaehlteAuswahlOption = listeAuswahlOption.ladeAuswahlOptionSpeicherwert(speicherwertGewaehlt);
          }
        }
        catch (Exception ex)
        {
          // Errors from lookup, cast or the invoked method are reported together with the method
          // name, and processing continues to the fallback below.
          QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex, MethodeSpeicherwertListeSelektiert);
        }
      }

      // Wenn kein Element ausgewählt ist, dann hier das erste setzen
      if (gewaehlteAuswahlOption == null)
      {
        // This runs both when no preselection method is set and when it gave no usable value.
        gewaehlteAuswahlOption = listeAuswahlOption.ladeAuswahlOptionSchluessel(1);
      }
    }
  }
}
