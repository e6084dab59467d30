/*
 * Builds the reader port choices in code instead of reading an XML resource. The list holds eight
 * ports keyed 1 to 8, each labelled with the localized "wbPort" text and its number, and a
 * keyboard entry is provided separately. holeOption parses the stored value and searches a freshly
 * built list, so the localized label is loaded again on each call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Allgemein.Funktionen;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  [DataContract(Name = "option", Namespace = "")]
  public class DictionPortLesegeraet: AuswahlOption
  {
    private const int PORTLEER = 0;

    private DictionPortLesegeraet(string bezeichnungLang, string speicherwert, int schluesselWert)
    {
      this.bezeichnungLang = bezeichnungLang;
      this.speicherWert = speicherwert;
      this.schluessel = schluesselWert;
    }

    public static DictionPortLesegeraetListe ladeListe()
    {
      DictionPortLesegeraetListe liste = new DictionPortLesegeraetListe();
      // Key, stored value and the number in the label are all p, so port 3 has key 3, speicherWert
      // "3" and the label "wbPort" text followed by " 3".
      for (int p = 1; p <= 8; p++)
      {
        string bezeichnung = string.Format(@"{0} {1}", SprachDateien.ladeZeichenKetten("wbPort"), p);
        liste.Add(new DictionPortLesegeraet(bezeichnung, p.ToString(), p));
      }
      return liste;
    }

    public static DictionPortLesegeraetListe ladeListeNurTastatur()
    {
      return new DictionPortLesegeraetListe { holeOptionTastatur() };
    }

    public static DictionPortLesegeraet holeOption(string wertSpeicherung)
    {
      int port;
      wertSpeicherung = anpassungNumerischeSpeicherwerte(wertSpeicherung);
      // A value that does not parse falls back to PORTLEER (0). No list entry has key 0, so
      // FirstOrDefault then returns null, as it also does for numbers outside 1 to 8.
      if (!int.TryParse(wertSpeicherung, out port))
      {
        port = PORTLEER;
      }

      return ladeListe().Where(x => x.schluessel == port).FirstOrDefault();
    }

    /// <summary>
    /// Key 100 lies outside the built list, so holeOption never returns this entry; the stored
    /// value "1" resolves to port 1 there.
    /// </summary>
    public static DictionPortLesegeraet holeOptionTastatur()
    {
      return new DictionPortLesegeraet(SprachDateien.ladeZeichenKetten("wbTastatur"), 1.ToString(), 100);
    }

    public static bool istKeinPortGewaehlt(DictionPortLesegeraet port)
    {
      return holeAuswahlOptionSchluessel(port).inListe(new int[] { -1, PORTLEER });
    }

  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class DictionPortLesegeraetListe: List<DictionPortLesegeraet> { }
}
