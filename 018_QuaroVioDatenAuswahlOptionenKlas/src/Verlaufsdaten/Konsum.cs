/*
 * Option type for the XML file Verlauf.Konsum, with static helpers that load all of its entries or
 * the one entry matching a stored value. Its public static holeOption is the method that the
 * reflection helpers in AuswahlOption look up by name. A null value can be replaced by the option
 * for the keine-Angabe value.
 */
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten {
   [DataContract(Name = "option", Namespace = "")]
   public class Konsum : BasisKlassen.AuswahlOption {
      const string SPEICHERWERTKEINEANGABE = "";
      #region statische funktionen
      public static KonsumListe ladeListe() {
         QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<KonsumListe, Konsum> behaelter = new Datenzugriff.DatenbehaelterXml<KonsumListe, Konsum>();
         behaelter.xmlDatei = "Verlauf.Konsum";
         return behaelter.ladeListe();
      }

      /// <summary>
      /// Copies the loaded entries into a base-typed AuswahlListe, so callers can use its lookups;
      /// the same option objects are added.
      /// </summary>
      public static QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlListe LadeListeFreiWaehlbar() {
         QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlListe optionen = new BasisKlassen.AuswahlListe();
         optionen.AddRange(ladeListe());
         return optionen;
      }

      /// <summary>
      /// Reloads the file on each call and returns the entry whose speicherWert equals
      /// wertSpeicherung exactly.
      /// </summary>
      public static Konsum holeOption(string wertSpeicherung) {
         QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<KonsumListe, Konsum> behaelter = new Datenzugriff.DatenbehaelterXml<KonsumListe, Konsum>();
         behaelter.xmlDatei = "Verlauf.Konsum";
         behaelter.predictorElement = x => x.speicherWert == wertSpeicherung;
         return behaelter.ladeDatensatz();
      }

      /// <summary>
      /// Passes a non-null option through unchanged; for null it loads the option with the
      /// SPEICHERWERTKEINEANGABE value.
      /// </summary>
      public static Konsum SetzeStandardwertKeineAngabe(Konsum eigenschaft) {
         if (eigenschaft == null) {
            eigenschaft = holeOptionKeineAngabe();
         }
         return eigenschaft;
      }

      public static Konsum holeOptionKeineAngabe() {
         return holeOption(SPEICHERWERTKEINEANGABE);
      }

      #endregion
   }
}
