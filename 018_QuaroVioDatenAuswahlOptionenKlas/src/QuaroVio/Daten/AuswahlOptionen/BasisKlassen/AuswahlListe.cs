/*
 * Holds AuswahlOption entries and finds one of them by schluessel, reihenfolge or speicherWert.
 * Each lookup returns the first match in list order, or null when nothing matches.
 * pruefeSpeicherwertEnthalten only reports whether any entry matches.
 */
using System.Collections.Generic;
using System.Linq;

using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.BasisKlassen {
   /// <summary>
   /// Liste mit Elementen des Typs Auswahloption
   /// </summary>
   [CollectionDataContract(Name = "optionen", Namespace = "")]
   public class AuswahlListe : List<AuswahlOption> {
      public const int SCHLUESSEL1 = 1;
      public const int REIHENFOLGE1 = 1;


      /// <summary>
      /// When several entries share a key, the one listed first wins and the others are never
      /// returned.
      /// </summary>
      public AuswahlOption ladeAuswahlOptionSchluessel(int identifizierer) {
         return this.Where(x => x.schluessel == identifizierer).FirstOrDefault();
      }

      public AuswahlOption ladeAuswahlOptionReihenfolge(int identifizierer) {
         return this.Where(x => x.reihenfolge == identifizierer).FirstOrDefault();
      }

      public AuswahlOption ladeAuswahlOptionSpeicherwert(string speicherwert) {
         return this.Where(x => x.speicherWert == speicherwert).FirstOrDefault();
      }

      public bool pruefeSpeicherwertEnthalten(string speicherWert) {
         return this.Exists(x => x.speicherWert == speicherWert);
      }
   }
}
