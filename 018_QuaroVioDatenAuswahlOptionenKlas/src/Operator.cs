/*
 * Operator options pair a display text with a calculation operator string and are read from the
 * XML source "Allgemein.Operator". They come back either as the whole list or as the entry with a
 * given storage value. Both setters raise a change notification through
 * HinweisEigenschaftGeaendert, so bound views see new values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
   [CollectionDataContract(Name = "optionenOperator", Namespace = "")]
   public class OperatorListe : List<Operator>
   {
      #region public-Methoden
      public OperatorListe()
      {}
      #endregion
   }

   [DataContract(Name = "optionOperator", Namespace = "")]
   public class Operator : QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
   {
      private string _operatorBerechnung;
      /// <summary>
      /// Hides the base property with new, so it serialises as "bezlang" at Order 7 and notifies on
      /// each set. Code holding the object as AuswahlOption reaches the base property and bypasses
      /// this notification.
      /// </summary>
      [DataMember(Name = "bezlang", Order = 7)]
      public new string bezeichnungLang
      {
         get
         {
            return base.bezeichnungLang;
         }
         set
         {
            base.bezeichnungLang = value;
            base.HinweisEigenschaftGeaendert("bezeichnungLang");
         }
      }
      [DataMember(Name = "operator", Order = 8)]
      public string operatorBerechnung
      {
         get
         {
            return _operatorBerechnung;
         }
         set
         {
            _operatorBerechnung = value;
            base.HinweisEigenschaftGeaendert("operatorBerechnung");
         }
      }

      #region public-Methoden
      public static OperatorListe ladeliste()
      {
         DatenbehaelterXml<OperatorListe, Operator> ladeAuswahlOptionen;
         ladeAuswahlOptionen = new DatenbehaelterXml<OperatorListe, Operator>();
         ladeAuswahlOptionen.xmlDatei = "Allgemein.Operator";

         return ladeAuswahlOptionen.ladeListe();
      }

      public static Operator holeOperatorSpeicherwert(string speicherwert)
      {
         DatenbehaelterXml<OperatorListe, Operator> datenbehaelterListe;
         Operator output;


         datenbehaelterListe = new DatenbehaelterXml<OperatorListe, Operator>();
         datenbehaelterListe.xmlDatei = "Allgemein.Operator";
         // Exact, case-sensitive match on speicherWert. Each call creates its own container, so
         // nothing is reused between lookups.
         datenbehaelterListe.predictorElement = x => x.speicherWert == speicherwert;
         output = datenbehaelterListe.ladeDatensatz();

         return output;
      }

      public Operator()
      {}
      #endregion
   }

}
