/*
 * Loads the background colour choices from "System.Hintergrundfarben" and tracks whether a colour
 * fetched by holeOption was changed afterwards. ladeListe drops entries flagged istOptionVersteckt
 * and sorts the rest by bezeichnungLang. holeOption records the speicherWert it loaded, and
 * hatSichWertGeaendert later compares that record with the current value.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  [DataContract(Name = "optionFarbe", Namespace = "")]
  public class Hintergrundfarbe: AuswahlOption
  {
    /// <summary>
    /// Set only by holeOption. Entries from ladeListe keep null here, so hatSichWertGeaendert
    /// reports a change for them whenever their speicherWert is not null.
    /// </summary>
    private string _speicherWertStart;

    public static HintergrundfarbeListe ladeListe()
    {
      DatenbehaelterXml<HintergrundfarbeListe, Hintergrundfarbe> xml = new DatenbehaelterXml<HintergrundfarbeListe, Hintergrundfarbe>() { xmlDatei = "System.Hintergrundfarben" };
      HintergrundfarbeListe liste = xml.ladeListe();

      // Hidden entries are removed before sorting, so they never appear in the returned list but
      // can still be loaded through holeOption, which does not filter them.
      liste.RemoveAll(x => x.istOptionVersteckt);
      liste.sortiereAlphabetisch();

      return liste;
    }

    public static Hintergrundfarbe holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<HintergrundfarbeListe, Hintergrundfarbe> xml = new DatenbehaelterXml<HintergrundfarbeListe, Hintergrundfarbe>() { xmlDatei = "System.Hintergrundfarben", predictorElement = x => x.speicherWert == wertSpeicherung };
      Hintergrundfarbe hintergrundfarbe = xml.ladeDatensatz();
      
      // ursprüngliche Einstellung zu speicher, // falls jemand im Dialog ausgewählt hat und mit Abbrechen schließt
      if (hintergrundfarbe != null)
        hintergrundfarbe._speicherWertStart = hintergrundfarbe.speicherWert;
      return hintergrundfarbe;
    }

    public static bool hatSichWertGeaendert(Hintergrundfarbe hintergrundfarbe)
    {
      return hintergrundfarbe._speicherWertStart != hintergrundfarbe.speicherWert;
    }
  }

  [CollectionDataContract(Name = "optionenFarbe", Namespace = "")]
  public class HintergrundfarbeListe: List<Hintergrundfarbe>
  {
    public void sortiereAlphabetisch()
    {
      Sort(delegate (Hintergrundfarbe a, Hintergrundfarbe b)
      {
        return a.bezeichnungLang.CompareTo(b.bezeichnungLang);
      });
    }
  }
}
