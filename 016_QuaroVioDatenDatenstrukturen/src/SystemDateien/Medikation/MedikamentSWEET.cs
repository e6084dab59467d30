/*
 * Loads the SWEET medication entries from the XML option file "Medikation.MedikamentSWEET" and
 * attaches to each entry the catalog pages of its medication kind. Those pages are then filled
 * with values from the patient's medication and course record. The list type writes the chosen
 * values back to both sources and checks whether every medicament has a value. Call ladeListe
 * first, because the other two methods read lstMedikamentSeite, which ladeListe fills.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
#pragma warning disable 1591

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation
{
   #region optionenMedikamentSWEET

   /// <summary>
   /// Ein Eintrag der SWEET-Medikation (Datei "Medikation.MedikamentSWEET"): fasst die Seiten des
   /// Medikamentenkatalogs einer Medikamentenart zusammen, Medikamente nach reihenfolgeSWEET sortiert.
   /// </summary>
   [DataContract(Name = "optionMedikamentSWEET", Namespace = "")]
   public class MedikamentSWEET : AuswahlOption
   {
      private QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.artMedikament _art;

      /// <summary>
      /// The kind is serialized as "art" and decides which catalog pages ladeListe gathers for this
      /// entry.
      /// </summary>
      [DataMember(Name = "art", Order = 1)]
      public QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.artMedikament art { get { return _art; } set { _art = value; HinweisEigenschaftGeaendert("art"); } }

      private MedikamentSeiteListe _lstMedikamentSeite;

      public MedikamentSeiteListe lstMedikamentSeite
      {
         get { return _lstMedikamentSeite; }
         set
         {
            _lstMedikamentSeite = value;
            HinweisEigenschaftGeaendert("lstMedikamentSeite");
         }
      }

      /// <summary>
      /// Lädt die Einträge mit ihren Seiten; die Werte kommen aus der Medikation und, für Seiten ohne
      /// Untergruppen, aus dem Verlauf.
      /// </summary>
      public static MedikamentSWEETListe ladeListe(Verlauf verlauf, Patientendaten.Medikation medikation)
      {
         DatenbehaelterXml<MedikamentSWEETListe, MedikamentSWEET> db = new DatenbehaelterXml<MedikamentSWEETListe, MedikamentSWEET>()
            {xmlDatei = "Medikation.MedikamentSWEET"};

         MedikamentSWEETListe ergebnis = db.ladeListe();
         // Ascending comparison passed to MedikamentSeite.ladeListe: values 3, 1, 2 for
         // reihenfolgeSWEET order as 1, 2, 3.
         Comparison<Medikament> predictorSortierung = (x, y) => x.reihenfolgeSWEET.CompareTo(y.reihenfolgeSWEET);
         foreach (MedikamentSWEET ms in ergebnis)
         {
            ms.lstMedikamentSeite = MedikamentSeite.ladeListe(medikation, predictorSortierung, ms.art);
            // The pages built from the medication in the line above are then given values from the
            // course record, so these two steps must stay in this order.
            ms.lstMedikamentSeite.setzeMedikamentWerte(verlauf);
         }
         return ergebnis;
      }
   }

   [CollectionDataContract(Name = "optionenMedikamentSWEET", Namespace = "")]
   public class MedikamentSWEETListe : System.Collections.Generic.List<MedikamentSWEET>
   {
      public void schreibeMedikamentWerte(Verlauf verlauf, Patientendaten.Medikation medikation)
      {
         foreach (MedikamentSWEET ms in this)
         {
            // Each entry's pages write their values into both the medication and the course
            // record.
            ms.lstMedikamentSeite.schreibeMedikamentWerte(medikation);
            ms.lstMedikamentSeite.schreibeMedikamentWerte(verlauf);
         }
      }

      /// <summary>
      /// Vollständig ist die Medikation, wenn zu jedem Medikament ein Wert gewählt ist.
      /// </summary>
      public bool pruefeMedikationVollstaendig()
      {
         foreach (MedikamentSWEET ms in this)
         {
            foreach (MedikamentSeite seite in ms.lstMedikamentSeite)
            {
               foreach (MedikamentGruppe mg in seite.lstMedikamentGruppe)
               {
                  // A medicament with a null or empty storage value for its selection makes the
                  // method return false at once. An empty list, or one with no medicaments,
                  // returns true.
                  if (mg.lstMedikament.Any(me => String.IsNullOrEmpty(AuswahlOption.holeAuswahlSpeicherWert(me.selektiertesObjekt))))
                  {
                     return false;
                  }
               }
            }
         }
         return true;
      }
   }

   #endregion
}
