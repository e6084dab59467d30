/*
 * Options for a patient's treatment status are read from the XML source "Stamm.AktuellerStatus".
 * They are looked up by storage value, either synchronously or wrapped in a completed task. A
 * default status is fetched through STATUSWEITERBEHANDELT, and death is detected by comparing the
 * option's key with SCHLUESSELTOD rather than its text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
   /// <summary>
   /// enthält die Liste der in der Behandlung auswählbaren Status für den Patienten
   /// </summary>
   [CollectionDataContract(Name = "optionen", Namespace = "")]
   public class StatusBehandlungListe : List<StatusBehandlung>
   {
      #region public-Methoden
      public StatusBehandlungListe()
      { }
      #endregion
   }

   /// <summary>
   /// beschreibt den Status des Patienten in Bezug auf die aktuell erfolgende Behandlung beim Empfänger
   /// </summary>
   [DataContract(Name = "option", Namespace = "")]
   public class StatusBehandlung : QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
   {
      /// <summary>
      /// Must equal the schluessel of the death entry in the loaded data, since istStatusTod
      /// compares against it.
      /// </summary>
      public const int SCHLUESSELTOD = 4;
      public const string STATUSTOD = "Tod";
      private const string STATUSWEITERBEHANDELT = "weiterbehandelt";

      #region public-Methoden
      public static StatusBehandlungListe ladeListe()
      {
         DatenbehaelterXml<StatusBehandlungListe, StatusBehandlung> ladeAuswahlOptionen;

         ladeAuswahlOptionen = new DatenbehaelterXml<StatusBehandlungListe, StatusBehandlung>();
         ladeAuswahlOptionen.xmlDatei = "Stamm.AktuellerStatus";

         return ladeAuswahlOptionen.ladeListe();
      }

      public static StatusBehandlung holeOption(string bezKurz)
      {
         DatenbehaelterXml<StatusBehandlungListe, StatusBehandlung> datenbehaelterListe;
         StatusBehandlung output;


         datenbehaelterListe = new DatenbehaelterXml<StatusBehandlungListe, StatusBehandlung>();
         datenbehaelterListe.xmlDatei = "Stamm.AktuellerStatus";
         // bezKurz is compared with speicherWert, exactly and case-sensitively.
         datenbehaelterListe.predictorElement = x => x.speicherWert == bezKurz;
         output = datenbehaelterListe.ladeDatensatz();

         return output;
      }

      public static System.Threading.Tasks.Task<StatusBehandlung> HoleStatusBehandlung(System.Threading.CancellationToken cancelToken, string speicherwert)
      {
         // The lookup runs synchronously, and its result is wrapped in an already completed task.
         return Task.FromResult(holeOption(speicherwert));
      }

      public static StatusBehandlung holeStandardwert()
      {
         // The default is the entry whose storage value equals STATUSWEITERBEHANDELT. If the data
         // lacks it, the container's no-match result is returned.
         return holeOption(STATUSWEITERBEHANDELT);
      }

      public static bool istStatusTod(StatusBehandlung status)
      {
         // Compares keys, not labels, so a changed label text does not change the result. The key
         // used for a null status is whatever holeAuswahlOptionSchluessel returns.
         return AuswahlOption.holeAuswahlOptionSchluessel(status) == SCHLUESSELTOD;
      }

      public StatusBehandlung()
      { }
      #endregion
   }
}
