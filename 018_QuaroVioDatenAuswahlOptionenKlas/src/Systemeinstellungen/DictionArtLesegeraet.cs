/*
 * Holds the reader-type choices loaded from "Lesegeraete.ArtLesegeraet" and classifies a chosen
 * entry by its numeric key rather than by its stored string. holeOption matches on speicherWert,
 * but the four checks read the key through holeAuswahlOptionSchluessel and compare it with the
 * constants. Both the stored value and the key of each XML entry must therefore stay consistent
 * with the constants here.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Allgemein.Erweiterungen;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  [DataContract(Name = "option", Namespace = "")]
  public class DictionArtLesegeraet: AuswahlOption
  {
    /// <summary>
    /// Stored string used only by holeOptionKeinLesegeraet; the checks below rely on the key
    /// SCHLUESSELKEINLESEGERAET instead.
    /// </summary>
    private const string SPEICHERWERTLKEINLESEGERAET = "1";
    private const int    SCHLUESSELKEINLESEGERAET = 1;
    private const int    SCHLUESSELCTAPIALT = 4;
    private const int    SCHLUESSELCTAPINEU = 5;
    private const int    SCHLUESSELCHERRYTASTATURMODE1 = 7;
    private const int    SCHLUESSELCHERRYTASTATURMODE23 = 14;

    public static DictionArtLesegeraetListe ladeListe()
    {
      DatenbehaelterXml<DictionArtLesegeraetListe, DictionArtLesegeraet> xml = new DatenbehaelterXml<DictionArtLesegeraetListe, DictionArtLesegeraet>() { xmlDatei = "Lesegeraete.ArtLesegeraet" };
      return xml.ladeListe();
    }

    public static DictionArtLesegeraet holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<DictionArtLesegeraetListe, DictionArtLesegeraet> xml = new DatenbehaelterXml<DictionArtLesegeraetListe, DictionArtLesegeraet>() { xmlDatei = "Lesegeraete.ArtLesegeraet", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }

    public static DictionArtLesegeraet holeOptionKeinLesegeraet()
    {
      return holeOption(SPEICHERWERTLKEINLESEGERAET);
    }

    /// <summary>
    /// Uses &lt;= rather than ==, so a key of 0 or a negative key also counts as no reader chosen,
    /// whereas istKeinLesegeraet is true only for key 1.
    /// </summary>
    public static bool istKeinLesegeraetGewaehlt(DictionArtLesegeraet geraet)
    {
      return holeAuswahlOptionSchluessel(geraet) <= SCHLUESSELKEINLESEGERAET;
    }
    
    public static bool istKeinLesegeraet(DictionArtLesegeraet geraet)
    {
      return holeAuswahlOptionSchluessel(geraet) == SCHLUESSELKEINLESEGERAET;
    }

    /// <summary>
    /// True when the key is SCHLUESSELCTAPIALT or SCHLUESSELCTAPINEU, tested through inListe; a key
    /// of 7 or 14 satisfies istCherryTastatur instead.
    /// </summary>
    public static bool BenoetigtSchnittstelleExterneDLL(DictionArtLesegeraet geraet)
    {
      return holeAuswahlOptionSchluessel(geraet).inListe(new int[] { SCHLUESSELCTAPIALT, SCHLUESSELCTAPINEU });
    }

    public static bool istCherryTastatur(DictionArtLesegeraet geraet)
    {
      return holeAuswahlOptionSchluessel(geraet).inListe(new int[] { SCHLUESSELCHERRYTASTATURMODE1, SCHLUESSELCHERRYTASTATURMODE23 });
    }
  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class DictionArtLesegeraetListe: List<DictionArtLesegeraet> { }
}
