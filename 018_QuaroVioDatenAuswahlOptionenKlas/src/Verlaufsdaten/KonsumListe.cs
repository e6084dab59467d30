/*
 * Typed list of Konsum, using the same optionen contract name as AuswahlListe.
 */
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten {
   [CollectionDataContract(Name = "optionen", Namespace = "")]
   public class KonsumListe : List<Konsum> {
   }
}
