/*
 * Represents a selectable import period and turns its kind into a concrete start and end date
 * relative to today. Assigning artZeitraum at once calls setzeDatumZeitraum. That method picks one
 * of the private range methods through a delegate, runs it with DateTime.Today and writes both
 * bounds, and each write raises a change notification. holeZeitraumImport depends on this: after
 * it finds the entry by stored value, it assigns the enum cast from the key, so the returned
 * object already carries its dates. Current-period kinds end today, while previous-period kinds
 * end on the last day of that period.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Import
{
  [DataContract(Namespace = "", Name = "option")]
  public class ZeitraumImport : AuswahlOption
  {
    /// <summary>
    /// Shared signature of the range methods: it takes a reference date and returns the start and
    /// end as a named tuple.
    /// </summary>
    private delegate (DateTime datumVon, DateTime datumBis) ErstelleDatumFilterZeitraumVonBisHandler(DateTime datumReferenz);

    #region odentliche Eigenschaften

    [AuswahlOptionAuflistung()]
    public AuflistungenImport.artFilterungZeitraum artZeitraum
    {
      get { return _artZeitraum; }
      set {
        _artZeitraum = value;
        // The range is recomputed on every assignment, even with an unchanged value, so the bounds
        // follow the day of the assignment.
        setzeDatumZeitraum();
      }
    }
    AuflistungenImport.artFilterungZeitraum _artZeitraum;

    public DateTime zeitpunktFilterVon
    {
      get { return _zeitpunktFilterVon; }
      set
      {
        _zeitpunktFilterVon = value;
        HinweisEigenschaftGeaendert("zeitpunktFilterVon");
      }
    }
    DateTime _zeitpunktFilterVon;

    public DateTime zeitpunktFilterBis
    {
      get { return _zeitpunktFilterBis; }
      set
      {
        _zeitpunktFilterBis = value;
        HinweisEigenschaftGeaendert("zeitpunktFilterBis");
      }
    }
    DateTime _zeitpunktFilterBis;

    #endregion

    public void setzeDatumZeitraum()
    {
      // Starts with the all-data range, so an enum value that no case below handles still gets a
      // range.
      ErstelleDatumFilterZeitraumVonBisHandler methodeDatumFilterZeitraumVonBis = holeDatumZeitraumAlleDaten; ;
      switch (artZeitraum)
      {
        case AuflistungenImport.artFilterungZeitraum.wocheAktuell:
          methodeDatumFilterZeitraumVonBis = holeDatumZeitraumWocheAktuell;
          break;
        case AuflistungenImport.artFilterungZeitraum.wocheLetzte:
          methodeDatumFilterZeitraumVonBis = holeDatumZeitraumWocheLetzte;
          break;
        case AuflistungenImport.artFilterungZeitraum.monatAktuell:
          methodeDatumFilterZeitraumVonBis = holeDatumZeitraumMonatAktuell;
          break;
        case AuflistungenImport.artFilterungZeitraum.monatLetzter:
          methodeDatumFilterZeitraumVonBis = holeDatumZeitraumMonatLetzter;
          break;
        case AuflistungenImport.artFilterungZeitraum.quartalAktuell:
          methodeDatumFilterZeitraumVonBis = holeDatumZeitraumQuartalAktuell;
          break;
        case AuflistungenImport.artFilterungZeitraum.quartalLetztes:
          methodeDatumFilterZeitraumVonBis = holeDatumZeitraumQuartalLetztes;
          break;
        case AuflistungenImport.artFilterungZeitraum.jahrAktuell:
          methodeDatumFilterZeitraumVonBis = holeDatumZeitraumJahrAktuell;
          break;
        case AuflistungenImport.artFilterungZeitraum.jahrLetztes:
          methodeDatumFilterZeitraumVonBis = holeDatumZeitraumJahrLetztes;
          break;
        case AuflistungenImport.artFilterungZeitraum.alleDaten:
          methodeDatumFilterZeitraumVonBis = holeDatumZeitraumAlleDaten;
          break;
      }

      // DateTime.Today has no time part, so every bound set here falls at midnight.
      var DatumWert = methodeDatumFilterZeitraumVonBis(DateTime.Today);
      zeitpunktFilterVon = DatumWert.datumVon;
      zeitpunktFilterBis = DatumWert.datumBis;
    }

    (DateTime datumVon, DateTime datumBis) holeDatumZeitraumAlleDaten(DateTime datumReferenz)
    {
      // Uses a fixed start in 1900 and runs up to the reference day.
      return (new DateTime(1900, 1, 1), datumReferenz);
    }

    (DateTime datumVon, DateTime datumBis) holeDatumZeitraumWocheAktuell(DateTime datumReferenz)
    {
      // Counts the days since Monday. DayOfWeek counts Sunday as 0, so adding 6 and taking the
      // result modulo 7 maps Monday to 0 and Sunday to 6. Example: Wednesday is 3, which gives 9 %
      // 7 = 2, so the range starts two days back, on Monday.
      int wochenTagVonMontag =7 + (int)datumReferenz.DayOfWeek - 1;
      wochenTagVonMontag = wochenTagVonMontag % 7;
      return (datumReferenz.AddDays(-wochenTagVonMontag), datumReferenz);
    }

    (DateTime datumVon, DateTime datumBis) holeDatumZeitraumWocheLetzte(DateTime datumReferenz)
    {
      int wochenTagVonMontag = 7 + (int)datumReferenz.DayOfWeek - 1;
      wochenTagVonMontag = wochenTagVonMontag % 7;
      // Goes back to this week's Monday and then one more week. On a Wednesday that is 2 + 7 = 9
      // days back. datumBis adds 6 days to reach the Sunday of that week.
      DateTime datumVon = datumReferenz.AddDays(-wochenTagVonMontag-7);
      DateTime datumBis = datumVon.AddDays(6);
      return (datumVon, datumBis);
    }

    (DateTime datumVon, DateTime datumBis) holeDatumZeitraumMonatAktuell(DateTime datumReferenz)
    {
      return (new DateTime(datumReferenz.Year, datumReferenz.Month, 1), datumReferenz);
    }

    (DateTime datumVon, DateTime datumBis) holeDatumZeitraumMonatLetzter(DateTime datumReferenz)
    {
      DateTime datumVon = new DateTime(datumReferenz.Year, datumReferenz.Month, 1);
      // Last month starts one month before the first of this month. It ends the day before the
      // first of this month, so the date arithmetic takes care of month lengths and the move from
      // January back to December.
      return (datumVon.AddMonths(-1), datumVon.AddDays(-1));
    }

    (DateTime datumVon, DateTime datumBis) holeDatumZeitraumQuartalAktuell(DateTime datumReferenz)
    {
      // The switch handles only results 1 to 4 from this extension method. Any other value leaves
      // the start in January.
      int quartal = datumReferenz.Quartal();
      AuflistungenZeitstrahl.monate artMonat = AuflistungenZeitstrahl.monate.Januar;

      switch (quartal)
      {
        case 1:
          artMonat = AuflistungenZeitstrahl.monate.Januar;
          break;
        case 2:
          artMonat = AuflistungenZeitstrahl.monate.April;
          break;
        case 3:
          artMonat = AuflistungenZeitstrahl.monate.Juli;
          break;
        case 4:
          artMonat = AuflistungenZeitstrahl.monate.Oktober;
          break;
      }
      // The month enum is cast straight to the month number that the DateTime constructor needs.
      DateTime datumVon = new DateTime(datumReferenz.Year, (int)artMonat, 1);
      return (datumVon, datumReferenz);
    }

    (DateTime datumVon, DateTime datumBis) holeDatumZeitraumQuartalLetztes(DateTime datumReferenz)
    {
      // Subtracting 1 turns the first quarter into 0. Case 0 then picks October of the year
      // before.
      int quartal = datumReferenz.Quartal()-1;
      int jahr = datumReferenz.Year;

      AuflistungenZeitstrahl.monate artMonat = AuflistungenZeitstrahl.monate.Januar;

      switch (quartal)
      {
        
        case 0:
          artMonat = AuflistungenZeitstrahl.monate.Oktober;
          jahr -= 1;
          break;
        case 1:
          artMonat = AuflistungenZeitstrahl.monate.Januar;
          break;
        case 2:
          artMonat = AuflistungenZeitstrahl.monate.April;
          break;
        case 3:
          artMonat = AuflistungenZeitstrahl.monate.Juli;
          break;
      }
      DateTime datumVon = new DateTime(jahr, (int)artMonat, 1);
      // Finds the quarter's last day: it moves to day 1, adds the months left in the quarter, and
      // steps back one day. Example: for an October start, (10 - 1) % 3 = 0, so 3 months are
      // added, giving the first day of the next year, and the day before that is the last day of
      // December.
      DateTime datumBis = datumVon.Date
        .AddDays(1 - datumVon.Day)
        .AddMonths(3 - (datumVon.Month - 1) % 3)
        .AddDays(-1);

      return (datumVon, datumBis);
    }

    (DateTime datumVon, DateTime datumBis) holeDatumZeitraumJahrAktuell(DateTime datumReferenz)
    {
      return (new DateTime(datumReferenz.Year, 1, 1), datumReferenz);
    }

    (DateTime datumVon, DateTime datumBis) holeDatumZeitraumJahrLetztes(DateTime datumReferenz)
    {
      // Covers the whole previous calendar year, whatever the current day is.
      return (new DateTime(datumReferenz.Year - 1, 1, 1), new DateTime(datumReferenz.Year - 1, 12, 31));
    }


    /// <summary>
    /// Unlike holeZeitraumImport, this method neither assigns artZeitraum nor computes dates
    /// itself.
    /// </summary>
    public static ZeitraumImportListe ladeListe()
    {
      XmlDatenbehaelter<ZeitraumImportListe, ZeitraumImport, AuflistungenImport.artFilterungZeitraum> daten = new XmlDatenbehaelter
        <ZeitraumImportListe, ZeitraumImport, AuflistungenImport.artFilterungZeitraum>()
      {
        xmlDatei = "Import.ZeitraumImport"
      };
      return daten.ListeLaden();
    }

    public static ZeitraumImport holeZeitraumImport(string wertSpeicherung)
    {
      DatenbehaelterXml<ZeitraumImportListe, ZeitraumImport> daten = new DatenbehaelterXml<ZeitraumImportListe, ZeitraumImport>()
      {
        xmlDatei = "Import.ZeitraumImport",
        predictorElement = delegate (ZeitraumImport x)
        {
          return (x.speicherWert == wertSpeicherung);
        }
      };
      ZeitraumImport zeitraumimport = daten.ladeDatensatz();
      if (zeitraumimport != null)
      {
        // Assigning the property runs setzeDatumZeitraum, so the returned entry already has its
        // bounds filled for today.
        zeitraumimport.artZeitraum = (AuflistungenImport.artFilterungZeitraum)zeitraumimport.schluessel;
      }


      return zeitraumimport;
    }
  }

  [CollectionDataContract(Namespace = "", Name = "optionen")]
  public class ZeitraumImportListe : List<ZeitraumImport>
  {
  }
}
