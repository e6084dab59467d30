using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Zusammenfassung
  {
  /// <summary>
  /// Angaben zu den zwei weiteren Werten, die in zusammenfassung aufgeführt werden
  /// </summary>
  [DataContract(Name = "optionZusammenfassungWeitereFelder", Namespace = "")]
  public class ZusammenfassungWeitere : AuswahlOption
    {
    private string _format;
    private AuflistungenZusammenfassung.zusammenfassungWeitere _weitere;

    private int _breiteFix;
    private bool _istDatum;
    /// <summary>
    /// Fixed width of the date column that fuegeDatumHinzu puts first.
    /// </summary>
    public const int BREITEDATUMART = 11;

    /// <summary>
    /// Die Formatierung des Speicherwertes in der Tabelle Zusammenfassung
    /// </summary>
    [DataMember(Name = "format", Order = 1)]
    public string format
      {
      get
        {
        return _format;
        }
      set
        {
        _format = value;
        }
      }

    /// <summary>
    /// Der zugeordnete oder nicht zugeordnete Wert
    /// </summary>
    [DataMember(Name = "weitere", Order = 2)]
    public AuflistungenZusammenfassung.zusammenfassungWeitere weitere
      {
      get
        {
        return _weitere;
        }
      set
        {
        _weitere = value;
        }
      }

    /// <summary>
    /// This has no DataMember, so it is never read from the XML and is set only in code, as in
    /// erstelleDatumsobjekt. Zero or less means the width is computed.
    /// </summary>
    public int breiteFix
      {
      get
        {
        return _breiteFix;
        }
      set
        {
        _breiteFix = value;
        }
      }

    /// <summary>
    /// Not serialized either; only the date object created in code sets it to true.
    /// </summary>
    public bool istDatum
      {
      get
        {
        return _istDatum;
        }
      set
        {
        _istDatum = value;
        }
      }

    public double breite
      {
      get
        {
        return ermittleBreite();
        }
      }


    /// <summary>
    /// Liefert eine neue Instanz zurück
    /// </summary>
    public ZusammenfassungWeitere()
      {
      }

    /// <summary>
    /// Ermittelt die Breite der Spalte
    /// </summary>
    /// <returns></returns>
    private double ermittleBreite()
      {
      if (breiteFix > 0)
        {
        return breiteFix;
        }
      // Width comes from the longer of the short label and the format, plus 1.77. Example: a label
      // of 5 characters and a format of 3 give 6.77. A positive breiteFix overrides this, which is
      // how the date column gets 11.
      return Math.Max(holeAuswahlOptionKurz(this).Length, ZusammenfassungWeitere.holeFormat(this).Length) +1.77;
      }

    /// <summary>
    /// Lädt die Liste mit den zusätzlichen Werten
    /// </summary>
    /// <returns></returns>
    public static ZusammenfassungWeitereListe ladeListe()
      {
      DatenbehaelterXml<ZusammenfassungWeitereListe, ZusammenfassungWeitere> tmpSpeicher =
        new DatenbehaelterXml<ZusammenfassungWeitereListe, ZusammenfassungWeitere>
          {
          xmlDatei = "Zusammenfassung.ZusammenfassungWeitereFelder"
          };

      // Unlike the filtered overload, this returns the raw list without the date column.
      return tmpSpeicher.ladeListe();

      }


    /// <summary>
    /// Lädt die Liste nur für eine bestimmte Gruppe
    /// </summary>
    /// <param name="gruppeWeitere">Die gesuchte Gruppe</param>
    /// <returns>Einen passenden Datensatz</returns>
    public static ZusammenfassungWeitereListe ladeListe(AuflistungenZusammenfassung.zusammenfassungWeitere gruppeWeitere)
      {
      DatenbehaelterXml<ZusammenfassungWeitereListe, ZusammenfassungWeitere> tmpSpeicher =
        new DatenbehaelterXml<ZusammenfassungWeitereListe, ZusammenfassungWeitere>
          {
          xmlDatei = "Zusammenfassung.ZusammenfassungWeitereFelder",
          predictorElement = x => x.weitere == gruppeWeitere
          };

      // Only entries of the requested group are kept, and the date column is then put in front.
      ZusammenfassungWeitereListe tmpListe = tmpSpeicher.ladeDatensaetze();
      // Every group-specific list thus starts with the date field at index 0.
      tmpListe.fuegeDatumHinzu();
      return tmpListe;
      }

    /// <summary>
    /// Lädt die Daten für den angegebenen Speicherwert
    /// </summary>
    /// <param name="wertSpeicherung"></param>
    /// <returns></returns>
    public static ZusammenfassungWeitere holeOption(string wertSpeicherung)
      {
      DatenbehaelterXml<ZusammenfassungWeitereListe, ZusammenfassungWeitere> tmpSpeicher =
        new DatenbehaelterXml<ZusammenfassungWeitereListe, ZusammenfassungWeitere>
          {
          xmlDatei = "Zusammenfassung.ZusammenfassungWeitereFelder",
          predictorElement = x => x.speicherWert == wertSpeicherung
          };
      return tmpSpeicher.ladeDatensatz();
      }

    /// <summary>
    /// Ermittelt die Breite aus dem Objekt
    /// </summary>
    /// <param name="feld"></param>
    /// <returns></returns>
    public static double holeBreite(ZusammenfassungWeitere feld)
      {
      // A null field counts as width 0.
      double tmpBreite = 0;

      if (feld != null)
        {
        tmpBreite = feld.breite;
        }

      return tmpBreite;
      }

    /// <summary>
    /// Prüft, ob das Feld ein Datum enthält
    /// </summary>
    /// <param name="feld"></param>
    /// <returns></returns>
    public static bool holeAngabeDatum(ZusammenfassungWeitere feld)
      {
      // A null field counts as not a date.
      bool tmpDatum = false;

      if (feld != null)
        {
        tmpDatum = feld.istDatum;
        }

      return tmpDatum;
      }

    /// <summary>
    /// Ermittelt das Format aus dem Objekt
    /// </summary>
    /// <param name="feld"></param>
    /// <returns></returns>
    public static string holeFormat(ZusammenfassungWeitere feld)
      {
      // A null field yields an empty format, not null.
      string tmpFormat = string.Empty;

      if (feld != null)
        {
        tmpFormat = feld.format;
        }

      return tmpFormat;
      }

    /// <summary>
    /// Erstellt eine Instanz des Datums-Feldes
    /// </summary>
    /// <returns></returns>
    public static ZusammenfassungWeitere erstelleDatumsobjekt()
      {
      return new ZusammenfassungWeitere
        {
        bezeichnungKurz = SprachDateien.ladeZeichenKetten("wbDatum"),
        breiteFix = BREITEDATUMART,
        istDatum = true
        };
      }
    }


  /// <summary>
  /// Liste der weiteren Felder für die Zusammenfassung
  /// </summary>
  [CollectionDataContract(Name = "optionenZusammenfassungWeitereFelder", Namespace = "")]
  public class ZusammenfassungWeitereListe : List<ZusammenfassungWeitere>
    {
    /// <summary>
    /// Fügt am Anfang das Datum-Feld hinzu
    /// </summary>
    public void fuegeDatumHinzu()
      {
      // Copies the current entries before clearing, so that the date object can be inserted first
      // while the original order is kept. Calling this twice adds a second date entry.
      ZusammenfassungWeitereListe tmpSpeicher = new ZusammenfassungWeitereListe();
      tmpSpeicher.AddRange(this);

      this.Clear();

      Add(ZusammenfassungWeitere.erstelleDatumsobjekt());

      foreach (ZusammenfassungWeitere tmpEntry in tmpSpeicher)
        {
        Add(tmpEntry);
        }
      }
    }


  /// <summary>
  /// Die Kategorie, in der die Daten gruppiert werden
  /// </summary>
  [DataContract(Name = "option", Namespace = "")]
  public class ZusammenfassungKategorie : AuswahlOption
    {

    /// <summary>
    /// Lädt die Liste mit allen Kategorien
    /// </summary>
    /// <returns></returns>
    public static ZusammenfassungKategorieListe ladeListe()
      {
      DatenbehaelterXml<ZusammenfassungKategorieListe, ZusammenfassungKategorie> tmpSpeicher =
        new DatenbehaelterXml<ZusammenfassungKategorieListe, ZusammenfassungKategorie>
          {
          xmlDatei = "Zusammenfassung.ZusammenfassungKategorien"
          };
      return tmpSpeicher.ladeListe();
      }

      /// <summary>
      /// Lädt die Daten für den angegebenen Speicherwert für ZusammenfassungKategorie
      /// </summary>
      /// <param name="wertSpeicherung"></param>
      /// <returns></returns>
      public static ZusammenfassungKategorie holeOption(string wertSpeicherung)
      {
      DatenbehaelterXml<ZusammenfassungKategorieListe, ZusammenfassungKategorie> tmpSpeicher =
        new DatenbehaelterXml<ZusammenfassungKategorieListe, ZusammenfassungKategorie>
          {
          xmlDatei = "Zusammenfassung.ZusammenfassungKategorien",
          predictorElement = x => x.speicherWert == wertSpeicherung
          };
      return tmpSpeicher.ladeDatensatz();
      }

      /// <summary>
      /// Liefert eine neue Instanz zurück
      /// </summary>
      public ZusammenfassungKategorie()
      {
      }




    }

  /// <summary>
  /// Die Optionen für Sortierungskategorien in der Zusammenfassung
  /// </summary>
  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class ZusammenfassungKategorieListe : List<ZusammenfassungKategorie>
    {

    }
  }
