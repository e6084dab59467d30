/*
 * "Since when" options are built in code rather than from XML. The list holds three special
 * entries followed by one entry per year, from the current year down to 1900, and each entry's key
 * is its list position. Lookups rebuild the whole list, normalise the input through
 * anpassungNumerischeSpeicherwerte, and pick the entry with that storage value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using QuaroVio.Daten.Allgemein;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Konstanten;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
   public class SeitWannDaListe : List<SeitWannDa>
   {}

 
   public class SeitWannDa : AuswahlOption
   {
      public const string SPEICHERWERTLEER = "0";
      public const string SPEICHERWERTNICHTERUIERBAR = "-1";
      public const string SPEICHERWERTVERBLIEBENIN = "-2";

      /// <summary>
      /// Private, so entries can only arise inside ladeListe.
      /// </summary>
      private SeitWannDa(string bezeichnungLang, string speicherwert, int schluesselWert)
      {
         this.bezeichnungLang = bezeichnungLang;
         this.speicherWert = speicherwert;
         this.schluessel = schluesselWert;
      }

      public static SeitWannDaListe ladeListe()
      {
         SeitWannDaListe seitWannDaListe = new SeitWannDaListe();
         int laufDatum;
         DateTime datum = Sonstige.AKTUELLESDATUM;

         // Each schluessel is the count before adding, which is the entry's index. The empty entry
         // gets 0, the two special entries get 1 and 2, and the current year gets 3.
         seitWannDaListe.Add(new SeitWannDa("", SPEICHERWERTLEER, seitWannDaListe.Count));
         seitWannDaListe.Add(new SeitWannDa(SprachDateien.ladeZeichenKetten("wbUnklar"), SPEICHERWERTNICHTERUIERBAR, seitWannDaListe.Count));
         seitWannDaListe.Add(new SeitWannDa(SprachDateien.ladeZeichenKetten("wbVerbliebenIn"), SPEICHERWERTVERBLIEBENIN, seitWannDaListe.Count));
         // With current year Y the list ends with 3 + (Y − 1899) entries, with 1900 at the last
         // index. The year text serves as both label and storage value.
         for(laufDatum = datum.Year; laufDatum >= 1900; laufDatum--)
         {
            seitWannDaListe.Add(new SeitWannDa(laufDatum.ToString(), laufDatum.ToString(), seitWannDaListe.Count));
         }

         return seitWannDaListe;
      }

      public static SeitWannDa holeOption(string wertSpeicherung)
      {
         wertSpeicherung = anpassungNumerischeSpeicherwerte(wertSpeicherung);
         SeitWannDa seitWannDa;
         // Returns null when nothing matches, for example a year before 1900 or after the current
         // one.
         seitWannDa = ladeListe().Where(x => x.speicherWert == wertSpeicherung).FirstOrDefault();

         return seitWannDa;
      }

      public static Task<SeitWannDa> HoleSeitWannDa(System.Threading.CancellationToken cancelToken, string speicherwert)
      {
         return Task.FromResult(holeOption(speicherwert));
      }
   }
}
