using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
  {
    /// <summary>
    /// Liste für die möglichen Antworten ja/nein
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UeberweisungJaNeinListe : List<UeberweisungJaNein>
      {
      }


    /// <summary>
    /// Liste für die möglichen HbA1c-Ziele zur Ueberweisung
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UeberweisungZielHbA1cListe : List<UeberweisungZielHbA1c>
      {
      }


    /// <summary>
    /// Liste für die möglichen HbA1c-Ziele zur Ueberweisung
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UeberweisungHbA1cZielListe : List<UeberweisungHbA1cZiel>
      {
      }


    /// <summary>
    /// Liste für die möglichen Intervalle von Doku-Einträgen
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UeberweisungDokuIntervallListe : List<UeberweisungDokuIntervall>
      {
      }

    /// <summary>
    /// Liste für die möglichen Antworten der Überweisung
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UeberweisungOphthalListe : List<UeberweisungOphthal>
      {
      }
    /// <summary>
    /// Liste für die möglichen Antworten der Überweisung
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UeberweisungVeranlasstListe : List<UeberweisungVeranlasst>
      {
      }

    /// <summary>
    /// Liste für die möglichen zu erreichenden Ziel-RR-Werte der Überweisung
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UeberweisungRRZielListe : List<UeberweisungRRZiel>
      {

      }


    /// <summary>
    /// Liste der Antwortmöglichkeiten für ja/nein
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungJaNein : BasisKlassen.AuswahlOption
      {
      /// <summary>
      /// Speicherwert für Nein für Ueberweisung
      /// </summary>
      public const string SPEICHERWERTNEIN = "2";

      /// <summary>
      /// Lädt die Liste mit dien Auswahlwerten Ja/Nein
      /// </summary>
      /// <returns></returns>
      public static UeberweisungJaNeinListe ladeListe()
        {
        // Each call builds a fresh container for the resource; the list is loaded anew every time
        // rather than cached here.
        UeberweisungJaNeinListe tmpListe = new Datenzugriff.DatenbehaelterXml<UeberweisungJaNeinListe, UeberweisungJaNein>
          {
          xmlDatei = "Ueberweisung.UeberweisungJaNein"
          }.ladeListe();
        return tmpListe;
        }

      /// <summary>
      /// Lädt die Option anhand des WertesSpeicherung
      /// </summary>
      /// <param name="wertSpeicherung"></param>
      /// <returns></returns>
      public static UeberweisungJaNein holeOption(string wertSpeicherung)
        {
        // Matches by string equality on speicherWert, so the stored value must be spelled exactly
        // as in the XML resource. The result is whatever ladeDatensatz yields for that match.
        UeberweisungJaNein tmpIntervall = new Datenzugriff.DatenbehaelterXml<UeberweisungJaNeinListe, UeberweisungJaNein>
          {
          xmlDatei = "Ueberweisung.UeberweisungJaNein",
          predictorElement = x => x.speicherWert == wertSpeicherung,
          }.ladeDatensatz();
        return tmpIntervall;
        }

      }


    /// <summary>
    /// Liste der HbA1c-Ziele zur Überweisugn
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungZielHbA1c : BasisKlassen.AuswahlOption
      {

      /// <summary>
      /// Lädt die Liste mit allen HbA1c-Werte-Einstellungen
      /// </summary>
      /// <returns></returns>
      public static UeberweisungZielHbA1cListe ladeListe()
        {
        // Reads "Ueberweisung.ZielHbA1c". UeberweisungHbA1cZiel reads the separate
        // "Ueberweisung.HbA1cZiel", so the two HbA1c classes are not interchangeable even though
        // their summaries match.
        UeberweisungZielHbA1cListe tmpListe = new Datenzugriff.DatenbehaelterXml<UeberweisungZielHbA1cListe, UeberweisungZielHbA1c>
          {
          xmlDatei = "Ueberweisung.ZielHbA1c"
          }.ladeListe();

        return tmpListe;
        }

      /// <summary>
      /// Lädt die Option anhand des WertesSpeicherung
      /// </summary>
      /// <param name="wertSpeicherung"></param>
      /// <returns></returns>
      public static UeberweisungZielHbA1c holeOption(string wertSpeicherung)
        {
        // The resource name must stay identical to the one in ladeListe, or a stored value may not
        // be found among the listed options.
        UeberweisungZielHbA1c tmpIntervall = new Datenzugriff.DatenbehaelterXml<UeberweisungZielHbA1cListe, UeberweisungZielHbA1c>
          {
          xmlDatei = "Ueberweisung.ZielHbA1c",
          predictorElement = x => x.speicherWert == wertSpeicherung,
          }.ladeDatensatz();
        return tmpIntervall;
        }
      }


    /// <summary>
    /// Liste der HbA1c-Ziele zur Überweisung
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungHbA1cZiel : BasisKlassen.AuswahlOption
      {

      /// <summary>
      /// Lädt die Liste mit allen HbA1c-Zielen
      /// </summary>
      /// <returns></returns>
      public static UeberweisungHbA1cZielListe ladeListe()
        {
        // Reads "Ueberweisung.HbA1cZiel", not the "Ueberweisung.ZielHbA1c" used by
        // UeberweisungZielHbA1c. Values saved through one class are looked up only in its own
        // resource.
        UeberweisungHbA1cZielListe tmpListe = new Datenzugriff.DatenbehaelterXml<UeberweisungHbA1cZielListe, UeberweisungHbA1cZiel>
          {
          xmlDatei = "Ueberweisung.HbA1cZiel"
          }.ladeListe();

        return tmpListe;
        }

      /// <summary>
      /// Lädt die Option anhand des WertesSpeicherung
      /// </summary>
      /// <param name="wertSpeicherung"></param>
      /// <returns></returns>
      public static UeberweisungHbA1cZiel holeOption(string wertSpeicherung)
        {
        // Same resource as ladeListe, so any option shown in the list can be resolved again from
        // its stored value.
        UeberweisungHbA1cZiel tmpZiel = new Datenzugriff.DatenbehaelterXml<UeberweisungHbA1cZielListe, UeberweisungHbA1cZiel>
          {
          xmlDatei = "Ueberweisung.HbA1cZiel",
          predictorElement = x => x.speicherWert == wertSpeicherung,
          }.ladeDatensatz();
        return tmpZiel;
        }
      }


    /// <summary>
    /// Liste der Intervalle zwischen zwei Doku-Einträgen
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungDokuIntervall : BasisKlassen.AuswahlOption
      {

      /// <summary>
      /// Lädt die Liste mit den Intervallen
      /// </summary>
      /// <returns></returns>
      public static UeberweisungDokuIntervallListe ladeListe()
        {
        // The intervals come only from the XML resource. This class converts no interval into
        // days.
        UeberweisungDokuIntervallListe tmpListe = new Datenzugriff.DatenbehaelterXml<UeberweisungDokuIntervallListe, UeberweisungDokuIntervall>
          {
          xmlDatei = "Ueberweisung.Intervall"
          }.ladeListe();
        return tmpListe;
        }

      /// <summary>
      /// Lädt die Zeitangabe anhand des WertesSpeicherung
      /// </summary>
      /// <param name="wertSpeicherung"></param>
      /// <returns></returns>
      public static UeberweisungDokuIntervall holeOption(string wertSpeicherung)
        {
        // A stored value is resolved against "Ueberweisung.Intervall". Renaming the resource means
        // changing both methods together.
        UeberweisungDokuIntervall tmpIntervall = new Datenzugriff.DatenbehaelterXml<UeberweisungDokuIntervallListe, UeberweisungDokuIntervall>
          {
          xmlDatei = "Ueberweisung.Intervall",
          predictorElement = x => x.speicherWert == wertSpeicherung,
          }.ladeDatensatz();
        return tmpIntervall;
        }
      }

    /// <summary>
    /// Liste der Antworten zur augenärztlichen Überweisung
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungOphthal : BasisKlassen.AuswahlOption
      {
      /// <summary>
      /// Lädt die Ergebnis-Liste
      /// </summary>
      /// <returns></returns>
      public static UeberweisungOphthalListe ladeListe()
        {
        // List and lookup share "Ueberweisung.Ophthal"; keep both names in step.
        UeberweisungOphthalListe tmpListe = new Datenzugriff.DatenbehaelterXml<UeberweisungOphthalListe, UeberweisungOphthal>
          {
          xmlDatei = "Ueberweisung.Ophthal"
          }.ladeListe();
        return tmpListe;
        }

      /// <summary>
      /// Lädt die Option anhand des WertesSpeicherung
      /// </summary>
      /// <param name="wertSpeicherung"></param>
      /// <returns></returns>
      public static UeberweisungOphthal holeOption(string wertSpeicherung)
        {
        // Matching is by exact speicherWert.
        UeberweisungOphthal tmpIntervall = new Datenzugriff.DatenbehaelterXml<UeberweisungOphthalListe, UeberweisungOphthal>
          {
          xmlDatei = "Ueberweisung.Ophthal",
          predictorElement = x => x.speicherWert == wertSpeicherung,
          }.ladeDatensatz();
        return tmpIntervall;
        }
      }


    /// <summary>
    /// Liste der Antworten, ob die Überweisung veranlasst wurde
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungVeranlasst : BasisKlassen.AuswahlOption
      {
      /// <summary>
      /// Speicherwert für Nein für Ueberweisung
      /// </summary>
      public const string SPEICHERWERTNEIN = "2";
      /// <summary>
      /// Lädt die Ergebnis-Liste
      /// </summary>
      /// <returns></returns>
      public static UeberweisungVeranlasstListe ladeListe()
        {
        // This class reads "Ueberweisung.Ophthalv", and holeOption uses the same name. Its
        // SPEICHERWERTNEIN "2" is compared against values from this resource, so the XML must keep
        // "2" as its no option.
        UeberweisungVeranlasstListe tmpListe = new Datenzugriff.DatenbehaelterXml<UeberweisungVeranlasstListe, UeberweisungVeranlasst>
          {
          xmlDatei = "Ueberweisung.Ophthalv"
          }.ladeListe();
        return tmpListe;
        }

      /// <summary>
      /// Lädt die Option anhand des WertesSpeicherung
      /// </summary>
      /// <param name="wertSpeicherung"></param>
      /// <returns></returns>
      public static UeberweisungVeranlasst holeOption(string wertSpeicherung)
        {
        // Must use the same resource as ladeListe so that stored values round-trip.
        UeberweisungVeranlasst tmpIntervall = new Datenzugriff.DatenbehaelterXml<UeberweisungVeranlasstListe, UeberweisungVeranlasst>
          {
          xmlDatei = "Ueberweisung.Ophthalv",
          predictorElement = x => x.speicherWert == wertSpeicherung,
          }.ladeDatensatz();
        return tmpIntervall;
        }
      }


      /// <summary>
      /// Liste der RR-Ziele zur Überweisugn
      /// </summary>
      [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungRRZiel : BasisKlassen.AuswahlOption
      {

      /// <summary>
      /// Lädt die Liste mit allen RR-Zielen
      /// </summary>
      /// <returns></returns>
      public static UeberweisungRRZielListe ladeListe()
        {
        // Reads "Ueberweisung.RRZiel"; the list and the lookup must name the same resource.
        UeberweisungRRZielListe tmpListe = new Datenzugriff.DatenbehaelterXml<UeberweisungRRZielListe, UeberweisungRRZiel>
          {
          xmlDatei = "Ueberweisung.RRZiel"
          }.ladeListe();

        return tmpListe;
        }

      /// <summary>
      /// Lädt die Option anhand des WertesSpeicherung
      /// </summary>
      /// <param name="wertSpeicherung"></param>
      /// <returns></returns>
      public static UeberweisungRRZiel holeOption(string wertSpeicherung)
        {
        // A stored value is matched exactly against speicherWert in "Ueberweisung.RRZiel".
        UeberweisungRRZiel tmpIntervall = new Datenzugriff.DatenbehaelterXml<UeberweisungRRZielListe, UeberweisungRRZiel>
          {
          xmlDatei = "Ueberweisung.RRZiel",
          predictorElement = x => x.speicherWert == wertSpeicherung,
          }.ladeDatensatz();
        return tmpIntervall;
        }
      }



    /// <summary>
    /// Liste der Markierungen für den Zeitstrahl-Zeitraum
    /// </summary>
    public class ZeitstrahlLabel : BasisKlassen.AuswahlOption
      {
      string _bezeichnung;
      int _anzTage;
      int _zeitraumVorher;

      /// <summary>
      /// Die Belschriftung der Markierung
      /// </summary>
      public string bezeichnung
        {
        get
          {
          return _bezeichnung;
          }

        set
          {
          _bezeichnung = value;
          }
        }

      /// <summary>
      /// Die Anzahl der Tage für diese Markierung
      /// </summary>
      public int anzTage
        {
        get
          {
          return _anzTage;
          }
        set
          {
          // Only anzTage raises a change notification. Changes to bezeichnung or zeitraumVorher do
          // not reach bound views by themselves.
          _anzTage = value;
          HinweisEigenschaftGeaendert("anzTage");
          }
        }

      /// <summary>
      /// Die Anzahl der Tage vorher, für die Standardanzeige
      /// </summary>
      public int zeitraumVorher
        {
        get
          {
          return _zeitraumVorher;
          }

        set
          {
          _zeitraumVorher = value;
          }
        }

      /// <summary>
      /// Liefert eine neue Instanz zurück. XML-deserialize benötigt dies!
      /// </summary>
      public ZeitstrahlLabel()
        {

        }

      /// <summary>
      /// Erstellt eine neue Instanz mit der Bezeichnung für den Zeitstrahl
      /// </summary>
      /// <param name="bezeichnung">Bezeichnung für den Zeitstrahl</param>
      /// <param name="tage">Anzahl der Tage, die eingezeichnet werden</param>
      public ZeitstrahlLabel(string bezeichnung, int tage)
        {
        // Goes through the properties, so setting anzTage here also fires its notification.
        this.bezeichnung = bezeichnung;
        anzTage = tage;
        }

      }

    /// <summary>
    /// Liste mit Zeitstrahl-Markierungen
    /// </summary>
    public class ZeitstrahlLabelListe : List<ZeitstrahlLabel>
      {
      }

  }
