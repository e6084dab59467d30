using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte
  {
  /// <summary>
  /// Liste der Arten von Messwerteber, die für den NutzerPatient eingegeben wurde.
  /// BZ, RR, Diabetes und Gewicht.
  /// </summary>
  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class VerwandteArtMessungListe : List<VerwandteArtMessung>
    {
    }


  /// <summary>
  /// Liste der Geschwister-Mehrlinsarten (Verschiedenes, Zwilling, Drilling, Vierling)
  /// </summary>
  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class GeschwisterMehrlingListe : List<GeschwisterMehrling>
    {
    }


  /// <summary>
  /// Liste mit den Beziehungen
  /// </summary>
  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class VerwandteBeziehungListe : List<VerwandteBeziehung>
    {
    }


  /// <summary>
  /// Liste der Arten von Messwerteber, die für den NutzerPatient eingegeben wurde.
  /// BZ, RR, Diabetes und Gewicht
  /// </summary>
  [DataContract(Name = "option", Namespace = "")]
  public class VerwandteArtMessung : BasisKlassen.AuswahlOption
    {
    /// <summary>
    /// Ermittelt die Liste für die möglichen Arten von Messungen
    /// </summary>
    /// <returns></returns>
    public static VerwandteArtMessungListe ladeListe()
      {
      Datenzugriff.DatenbehaelterXml<VerwandteArtMessungListe, VerwandteArtMessung> tmpListe =
        new Datenzugriff.DatenbehaelterXml<VerwandteArtMessungListe, VerwandteArtMessung>
          {
          xmlDatei = "Verwandte.VerwandteMesswerte"
          };

      return tmpListe.ladeListe();
      }

    /// <summary>
    /// Holt eine Option anhand des Speicherwertes
    /// </summary>
    /// <param name="wertSpeicherung">Der gesuchte Speicherwert</param>
    /// <returns></returns>
    public static VerwandteArtMessung holeOption(string wertSpeicherung)
      {
      Datenzugriff.DatenbehaelterXml<VerwandteArtMessungListe, VerwandteArtMessung> tmpSpeicher =
        new Datenzugriff.DatenbehaelterXml<VerwandteArtMessungListe, VerwandteArtMessung>
          {
          xmlDatei = "Verwandte.VerwandteMesswerte",
          predictorElement = x => x.speicherWert == wertSpeicherung
          };
      return tmpSpeicher.ladeDatensatz();
      }
    }


  /// <summary>
  /// Die Beziehungskonstellationen zwischen richtigem NutzerPatient und Verwandte
  /// </summary>
  [DataContract(Name = "option", Namespace = "")]
  public class VerwandteBeziehung : BasisKlassen.AuswahlOption
    {
    // Speicherwerte
    private const string KINDSPEICHERWERT = "K";
    /// <summary>
    /// These stored values must match the speicherWert entries in "Verwandte.VerwandteBeziehung"
    /// and "Verwandte.GeschwisterMehrling"; the label logic switches on them.
    /// </summary>
    private const string ELTERNSPEICHERWERT = "E";
    private const string GESCHWISTERSPEICHERWERT = "G";
    private const string HALBGESCHWISTERSPEICHERWERT = "H";
    /// <summary>
    /// Z, D and V are compared with the GeschwisterMehrling option, not with the relationship.
    /// </summary>
    private const string ZWILLINGSPEICHERWERT = "Z";
    private const string DRILLINGSPEICHERWERT = "D";
    private const string VIERLINGSPEICHERWERT = "V";


    /// <summary>
    /// Lädt die Liste mit den möglichen Beziehungen
    /// </summary>
    /// <returns>Die Liste mit allen Beziehungskonstellationen</returns>
    public static VerwandteBeziehungListe ladeListe()
      {
      Datenzugriff.DatenbehaelterXml<VerwandteBeziehungListe, VerwandteBeziehung> tmpListe =
        new Datenzugriff.DatenbehaelterXml<VerwandteBeziehungListe, VerwandteBeziehung>
          {
          xmlDatei = "Verwandte.VerwandteBeziehung"
          };

      return tmpListe.ladeListe();
      }

    /// <summary>
    /// Holt sich den Datensatz mit einer bestimmten ID
    /// </summary>
    /// <param name="wertSpeicherung">Die zu holende ID</param>
    /// <returns>Der Datensatz, falls vorhanden</returns>
    public static VerwandteBeziehung holeOption(string wertSpeicherung)
      {
      Datenzugriff.DatenbehaelterXml<VerwandteBeziehungListe, VerwandteBeziehung> tmpSpeicher =
        new Datenzugriff.DatenbehaelterXml<VerwandteBeziehungListe, VerwandteBeziehung>
          {
          xmlDatei = "Verwandte.VerwandteBeziehung",
          predictorElement = x => x.speicherWert == wertSpeicherung
          };
      return tmpSpeicher.ladeDatensatz();
      }

    /// <summary>
    /// Lädt die Liste für die Beziehungskonstellationen beim Patientenstammdaten-Bearbeiten
    /// </summary>
    /// <returns></returns>
    public static BasisKlassen.AuswahlListe LadeListeFreiWaehlbar()
      {
      BasisKlassen.AuswahlListe tmpReturn = new BasisKlassen.AuswahlListe();

      // Every relationship from the resource is copied unchanged; nothing is filtered out here.
      tmpReturn.AddRange(ladeListe());

      return tmpReturn;
      }


    /// <summary>
    /// Bildet die richtige Bezeichnung der Beziehung des Verwandten zu einem Patienten
    /// (Mehrlingsgeburten werden nur als Zwillinge, Drillinge und Vierlinge unterschieden.)
    /// </summary>
    /// <param name="beziehung">Der Typ des Verwandtheitsverhältnisses</param>
    /// <param name="geschl">Das Geschlecht des Verwandten</param>
    /// <param name="verwendeVerwandtenID">ob die Beziehung Eltern/Kind aus Sicht des Verwandten
    /// bezeichnet wird; sonst wird sie umgekehrt</param>
    /// <param name="mehrling">Zwilling, Drilling oder Vierling bei eineiigen Mehrlingen</param>
    /// <param name="eineiig">NutzerPatient ist eine eineiige Mehrlingsgeburt (Derzeit nur Zwilling,
    /// Drilling oder Vierling verfügbar)</param>
    /// <returns>Die Bezeichnung der Versandtbeziehung</returns>
    public static string holeBezeichnungBeziehung(
      VerwandteBeziehung beziehung,
      Geschlecht geschl,
      bool verwendeVerwandtenID,
      GeschwisterMehrling mehrling,
      bool eineiig)
      {
      // Variable zur Rückgabe
      string bezeichnung = SprachDateien.ladeZeichenKetten("wbUnbekannt");

      // Geschlecht des interessierenden Verwandten
      AuflistungenStammdaten.geschlecht tmpGeschlechtVerwandter;

      // Aufruf von Geschlecht.holeEnumWert mit Ergebnisüberprüfung
      bool tmpGeprueft;
      // tmpGeprueft reports whether the sex could be mapped. Without it the returned enum value
      // cannot be relied on.
      tmpGeschlechtVerwandter = Geschlecht.holeEnumWert(geschl, out tmpGeprueft); 

      // Falls der Speicherwert für das Geschlecht nicht bekannt ist, wird mit 
      // Ergebnis der Funktion holeEnumWert eine unbrauchbare Wert geliefert,
      // der durch den vorher initialisierten String mit "Unbekannt" abgelöst.
      if (!tmpGeprueft)
        {
        // An unmappable sex gives the "unknown" text before any relationship is looked at.
        return bezeichnung;
        }

      // Einige Deklarationen für später
      string zusatzMehrling;

      // Abfrage des Speicherwertes für zu prüfende Beziehung
      switch (holeAuswahlSpeicherWert(beziehung))
        {

        // Fall Elternteil
        case ELTERNSPEICHERWERT: // Abfrage: Elternteil

          // Ohne Verwandten-ID wird die Beziehung umgekehrt
          if (verwendeVerwandtenID)
            {
            // With the relative's view the relative is the parent. Otherwise the same record is
            // read from the patient's side and named as the child.
            bezeichnung = holeBezeichnungElternteil(tmpGeschlechtVerwandter);
            }
          else
            {
            bezeichnung = holeBezeichnungKind(tmpGeschlechtVerwandter);
            }
          break;

        // Fall Kind
        case KINDSPEICHERWERT: // Abfrage: Kind

          // Ohne Verwandten-ID wird die Beziehung umgekehrt
          if (verwendeVerwandtenID)
            {
            // The mirror of the parent case: a child seen from the other side is named as parent.
            bezeichnung = holeBezeichnungKind(tmpGeschlechtVerwandter);
            }
          else
            {
            bezeichnung = holeBezeichnungElternteil(tmpGeschlechtVerwandter);
            }
          break;

        // Fall Geschwister
        case GESCHWISTERSPEICHERWERT: // Abfrage: Geschwister

          // Wird bei Mehrlingen speziell behandelt
          zusatzMehrling = "";

          // Weitere Mehrlingunterscheidung
          switch (holeAuswahlSpeicherWert(mehrling))
            {
            // Any other multiple-birth value leaves the prefix empty, so the relative is named as
            // a plain sibling.
            case ZWILLINGSPEICHERWERT: zusatzMehrling = SprachDateien.ladeZeichenKetten("wbZwillingGenitiv"); break;
            case DRILLINGSPEICHERWERT: zusatzMehrling = SprachDateien.ladeZeichenKetten("wbDrillingGenitiv"); break;
            case VIERLINGSPEICHERWERT: zusatzMehrling = SprachDateien.ladeZeichenKetten("wbVierlingGenitiv"); break;
            }

          // Textbaustein für Nichteineiige Mehrlinge, bzw. feste Struktur von Geschwistern
          if (eineiig && !string.IsNullOrEmpty(zusatzMehrling))
            {
            // The "identical" adjective is added only for a recognised twin, triplet or
            // quadruplet. Its gender form follows the relative's sex, and gemischt is treated like
            // weiblich.
            string zusatzEineiig = string.Empty;

            // Geschlecht eines NutzerPatient
            switch (tmpGeschlechtVerwandter)
              {
              case AuflistungenStammdaten.geschlecht.weiblich:
              case AuflistungenStammdaten.geschlecht.gemischt:
                zusatzEineiig = "wbEineiigFemininum";
                break;
              case AuflistungenStammdaten.geschlecht.maenlich:
              case AuflistungenStammdaten.geschlecht.maennlich:
                zusatzEineiig = "wbEineiigMaskulinum";
                break;
              case AuflistungenStammdaten.geschlecht.nichtBinaer:
                zusatzEineiig = "wbEineiigNeutrum";
                break;
              }

            // Textbaustein von Drilling+eineiig im Genitiv: Textbaustein vorher
            zusatzMehrling = SprachDateien.ladeZeichenKetten(zusatzEineiig) + " " + zusatzMehrling;
            }

          // Geschlecht des Verwandten
          switch (tmpGeschlechtVerwandter)
            {
            // Textbaustein beim Fall Schwester
            case AuflistungenStammdaten.geschlecht.weiblich:
            // gemischt is named as female here, as in all the helpers below.
            case AuflistungenStammdaten.geschlecht.gemischt:

              // Im Fall eines Mehrlings
              if (!string.IsNullOrEmpty(zusatzMehrling))
                {
                // With a prefix the lower-case variant of the noun is used, because it follows the
                // prefix. Example: identical female twin gives the feminine adjective, a space,
                // the twin genitive, and then the lower-case sister text.
                bezeichnung = zusatzMehrling + SprachDateien.ladeZeichenKetten("wbSchwesterMinuskel");
                }

              // in jedem anderen Fall
              else
                {
                bezeichnung = SprachDateien.ladeZeichenKetten("wbSchwester");
                }

              break;

            // Textbaustein beim Fall  Bruder
            case AuflistungenStammdaten.geschlecht.maenlich:
            case AuflistungenStammdaten.geschlecht.maennlich:

              // Im Fall eines Mehrlings
              if (!string.IsNullOrEmpty(zusatzMehrling))
                {
                bezeichnung = zusatzMehrling + SprachDateien.ladeZeichenKetten("wbBruderMinuskel");
                }

              // in jedem anderen Fall
              else
                {
                bezeichnung = SprachDateien.ladeZeichenKetten("wbBruder");
                }

              break;

            // Textbaustein beim Fall  Geschwister
            case AuflistungenStammdaten.geschlecht.nichtBinaer:

              // Im Fall eines Mehrlings
              if (!string.IsNullOrEmpty(zusatzMehrling))
                {
                bezeichnung = zusatzMehrling + SprachDateien.ladeZeichenKetten("wbGeschwisterkindMinuskel");
                }

              // in jedem anderen Fall
              else
                {
                bezeichnung = SprachDateien.ladeZeichenKetten("wbGeschwisterkind");
                }

              break;

            }

          break;

        // Abfrage: HalbGeschwister
        case HALBGESCHWISTERSPEICHERWERT:

          // Textbaustein beim Fall  HalbGeschwister
          bezeichnung = holeBezeichnungHalbgeschwister(tmpGeschlechtVerwandter);

          // A relationship value outside E, K, G and H keeps the "unknown" text.
          break;
        }

      return bezeichnung;
      }

    /// <summary>
    /// Liefert für das Kind des Vaters oder der Mutter die richte Bezeichnung
    /// </summary>
    /// <param name="geschlecht">Geschlecht des Kindes</param>
    /// <returns></returns>
    private static string holeBezeichnungKind(AuflistungenStammdaten.geschlecht geschlecht)
      {
      string tmpReturn = "";

      switch (geschlecht)
        {
        case AuflistungenStammdaten.geschlecht.maenlich:
        case AuflistungenStammdaten.geschlecht.maennlich:
          tmpReturn = "wbSohn";
          break;
        case AuflistungenStammdaten.geschlecht.weiblich:
        case AuflistungenStammdaten.geschlecht.gemischt:
          tmpReturn = "wbTochter";
          break;
        case AuflistungenStammdaten.geschlecht.nichtBinaer:
          tmpReturn = "wbKind";
          break;
        }

      return SprachDateien.ladeZeichenKetten(tmpReturn);
      }

    /// <summary>
    /// Ermittelt die Elternteile anhand des Geschlechtes
    /// </summary>
    /// <param name="geschlecht"></param>
    /// <returns></returns>
    private static string holeBezeichnungElternteil(AuflistungenStammdaten.geschlecht geschlecht)
      {
      string tmpReturn = "";

      switch (geschlecht)
        {
        case AuflistungenStammdaten.geschlecht.maenlich:
        case AuflistungenStammdaten.geschlecht.maennlich:
          tmpReturn = "wbVater";
          break;
        case AuflistungenStammdaten.geschlecht.weiblich:
        case AuflistungenStammdaten.geschlecht.gemischt:
          tmpReturn = "wbMutter";
          break;
        case AuflistungenStammdaten.geschlecht.nichtBinaer:
          tmpReturn = "wbElternteil";
          break;
        }

      return SprachDateien.ladeZeichenKetten(tmpReturn);
      }

    /// <summary>
    /// Ermittelt die Halbgeschwister anhand des Geschlechtes
    /// </summary>
    /// <param name="geschlecht"></param>
    /// <returns></returns>
    private static string holeBezeichnungHalbgeschwister(AuflistungenStammdaten.geschlecht geschlecht)
      {
      string tmpReturn = "";

      switch (geschlecht)
        {
        case AuflistungenStammdaten.geschlecht.maenlich:
        case AuflistungenStammdaten.geschlecht.maennlich:
          tmpReturn = "wbHalbbruder";
          break;
        case AuflistungenStammdaten.geschlecht.weiblich:
        case AuflistungenStammdaten.geschlecht.gemischt:
          tmpReturn = "wbHalbschwester";
          break;
        case AuflistungenStammdaten.geschlecht.nichtBinaer:
          tmpReturn = "wbHalbgeschwister";
          break;
        }

      return SprachDateien.ladeZeichenKetten(tmpReturn);
      }


    /// <summary>
    /// Prüft, ob auf die Beziehung zwischen richtigem NutzerPatient und Verwandte (bei der Defaultbelegung
    /// der Patientenkonstellation) als Kind, Geschwister oder Halbgeschwister angesehen wird
    /// </summary>
    /// <param name="tmpBeziehung"></param>
    /// <returns></returns>
    public static bool istKindGeschwisterHalbgeschwister(VerwandteBeziehung tmpBeziehung)
      {
      string tmpSpeicherWert = holeAuswahlSpeicherWert(tmpBeziehung);

      // Parent is the only known relationship excluded.
      return (tmpSpeicherWert == KINDSPEICHERWERT || istGeschwister(tmpBeziehung) || tmpSpeicherWert == HALBGESCHWISTERSPEICHERWERT);
      }


    /// <summary>
    /// Prüft, ob es sich um eine Geschwisterbeziehung handelt
    /// </summary>
    /// <param name="tmpBeziehung"></param>
    /// <returns></returns>
    public static bool istGeschwister(VerwandteBeziehung tmpBeziehung)
      {
      return holeAuswahlSpeicherWert(tmpBeziehung) == GESCHWISTERSPEICHERWERT;
      }

    /// <summary>
    /// Prüft, ob eine Beziehung angegeben wurde
    /// </summary>
    /// <param name="tmpBeziehung"></param>
    /// <returns></returns>
    public static bool istBeziehungAngegeben(VerwandteBeziehung tmpBeziehung)
      {
      return !string.IsNullOrEmpty(holeAuswahlSpeicherWert(tmpBeziehung));
      }

    /// <summary>
    /// Invertiert die Beziehung zwischen richtigem NutzerPatient und Verwandte, iim Prinzip Eltern und Kind.
    /// Geschwister sind sich ja gleich (am Ende dann doch eher wie zweieiige Mehrlinge)
    /// </summary>
    /// <param name="tmpBeziehung"></param>
    /// <returns></returns>
    public static VerwandteBeziehung invertiereBeziehung(VerwandteBeziehung tmpBeziehung)
      {
      // Only parent and child are swapped, each fetched fresh by its stored value. Siblings,
      // half-siblings and unknown values are returned as they were passed.
      switch (holeAuswahlSpeicherWert(tmpBeziehung))
        {
        case ELTERNSPEICHERWERT:
          tmpBeziehung = holeOption(KINDSPEICHERWERT);
          break;
        case KINDSPEICHERWERT:
          tmpBeziehung = holeOption(ELTERNSPEICHERWERT);
          break;
        }

      return tmpBeziehung;
      }
    }
  }
