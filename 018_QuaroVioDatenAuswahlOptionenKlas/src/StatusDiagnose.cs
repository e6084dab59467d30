/*
 * Diagnosis status options are read from the XML source "ICD.StatusDiagnose", either as the whole
 * list or as the entry whose storage value matches. No sorting or extra filtering is applied, and
 * each call builds its own container.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
   using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

   [CollectionDataContract(Name = "optionen", Namespace = "")]
   public class StatusDiagnoseListe : List<StatusDiagnose>
   {
      #region public-Methoden
      public StatusDiagnoseListe()
      {}
      #endregion
   }

   [DataContract(Name = "option", Namespace = "")]
   public class StatusDiagnose : AuswahlOption
   {
      #region public-Methoden
      public static StatusDiagnoseListe ladeListe()
      {
         DatenbehaelterXml<StatusDiagnoseListe, StatusDiagnose> ladeAuswahlOptionen;

         ladeAuswahlOptionen = new DatenbehaelterXml<StatusDiagnoseListe, StatusDiagnose>();
         ladeAuswahlOptionen.xmlDatei = "ICD.StatusDiagnose";

         return ladeAuswahlOptionen.ladeListe();
      }

      public static StatusDiagnose holeOption(string wertSpeicherung)
      {
         DatenbehaelterXml<StatusDiagnoseListe, StatusDiagnose> datenbehaelterListe;
         StatusDiagnose output;


         datenbehaelterListe = new DatenbehaelterXml<StatusDiagnoseListe, StatusDiagnose>();
         datenbehaelterListe.xmlDatei = "ICD.StatusDiagnose";
         // Exact, case-sensitive comparison. The result is whatever ladeDatensatz returns for this
         // predicate, including its no-match case.
         datenbehaelterListe.predictorElement = x => x.speicherWert == wertSpeicherung;
         output = datenbehaelterListe.ladeDatensatz();

         return output;
      }


      public StatusDiagnose()
      {}
      #endregion
   }

}
