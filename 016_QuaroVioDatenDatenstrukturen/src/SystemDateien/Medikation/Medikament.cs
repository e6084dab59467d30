/*
 * Builds a three-level medication catalogue from XML option data, with pages (MedikamentSeite)
 * holding groups (MedikamentGruppe) holding medications (Medikament), and moves the chosen values
 * between that tree and a patient's Medikation or Verlauf record. A MedikamentSeite.ladeListe
 * overload loads the filtered pages, then loads the groups whose seite equals each page's
 * schluessel, then the medications whose gruppe equals each group's schluessel. After that it
 * copies each medication's current value from the patient record into selektiertesObjekt. The list
 * classes then read or write those values across the whole tree, sum them up into one yes/no/empty
 * answer, or search them. Every step after the page load needs the group and medication lists to
 * be filled first.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Erweiterungen;
#pragma warning disable 1591

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Medikation;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation
{
   #region optionenMedikament

   /// <summary>
   /// One selectable medication entry from the "Medikation.Medikament" data. bezEigenschaft names
   /// the property of the patient record that this entry reads and writes, and selektiertesObjekt
   /// holds the value currently chosen for it.
   /// </summary>
   [DataContract(Name = "optionMedikament", Namespace = "")]
   public class Medikament : AuswahlOption
   {
      private int _gruppe;
      private string _bezEigenschaft;
      private string _quelle;
      private int _kontextmenuefeld;
      private NichtMehrVerfuegbar _nichtmehrVerfuegbar;
      private int _einrueckung;
      private int _spalte;
      private int _reihenfolgeSWEET;
      private string _woerterbuchHinweis;

      /// <summary>
      /// Links the entry to a group: ladeZugehoerigeMedikamente keeps the entries whose gruppe
      /// equals the group's schluessel. Like the other serialized properties, the setter stores the
      /// value and then raises HinweisEigenschaftGeaendert with the property's name.
      /// </summary>
      [DataMember(Name = "gruppe", Order = 1)]
      public int gruppe { get { return _gruppe; } set { _gruppe = value; HinweisEigenschaftGeaendert("gruppe"); } }

      /// <summary>
      /// Key passed to holeObjekt and setzeObjekt on Medikation or Verlauf, so it must match a
      /// property name those records understand.
      /// </summary>
      [DataMember(Name = "bezEigenschaft", Order = 2)]
      public string bezEigenschaft { get { return _bezEigenschaft; } set { _bezEigenschaft = value; HinweisEigenschaftGeaendert("bezEigenschaft"); } }

      [DataMember(Name = "quelle", Order = 3)]
      public string quelle { get { return _quelle; } set { _quelle = value; HinweisEigenschaftGeaendert("quelle"); } }

      [DataMember(Name = "kontextmenuefeld", Order = 4)]
      public int kontextmenuefeld { get { return _kontextmenuefeld; } set { _kontextmenuefeld = value; HinweisEigenschaftGeaendert("kontextmenuefeld"); } }

      /// <summary>
      /// Serialized under the element name "nichtmehr". Whether it is null is the only thing
      /// spaltenVerbindung looks at.
      /// </summary>
      [DataMember(Name = "nichtmehr", Order = 5)]
      public NichtMehrVerfuegbar nichtmehrVerfuegbar { get { return _nichtmehrVerfuegbar; } set { _nichtmehrVerfuegbar = value; HinweisEigenschaftGeaendert("nichtmehrVerfuegbar"); } }

      [DataMember(Name = "einrueckung", Order = 6)]
      public int einrueckung { get { return _einrueckung; } set { _einrueckung = value; HinweisEigenschaftGeaendert("einrueckung"); } }

      [DataMember(Name = "spalte", Order = 7)]
      public int spalte { get { return _spalte; } set { _spalte = value; HinweisEigenschaftGeaendert("spalte"); } }

      [DataMember(Name = "reihenfolgeSWEET", Order = 8)]
      public int reihenfolgeSWEET { get { return _reihenfolgeSWEET; } set { _reihenfolgeSWEET = value; HinweisEigenschaftGeaendert("reihenfolgeSWEET"); } }

      /// <summary>
      /// Dictionary key, not display text. ladeWoerterbucheintraege turns it into the hinweis text.
      /// </summary>
      [DataMember(Name = "woerterbuchHinweis", Order = 9)]
      public string woerterbuchHinweis { get { return _woerterbuchHinweis; } set { _woerterbuchHinweis = value; HinweisEigenschaftGeaendert("woerterbuchHinweis"); } }

      /// <summary>
      /// Not serialized. It starts empty and only ladeWoerterbucheintraege or a direct set changes
      /// it.
      /// </summary>
      private String _hinweis = String.Empty;

      /// <summary>
      /// Returns 1 when nichtmehrVerfuegbar is null and 2 otherwise. It is computed on each read
      /// and raises no change notification.
      /// </summary>
      public int spaltenVerbindung { get { return (nichtmehrVerfuegbar == null) ? 1 : 2; } }

      public String hinweis { get { return _hinweis; } set { _hinweis = value; HinweisEigenschaftGeaendert("hinweis"); } }

      /// <summary>
      /// Not serialized. It is filled from patient data by MedikamentListe.setzeMedikamentWerte and
      /// written back by schreibeMedikamentWerte.
      /// </summary>
      private AuswahlOption _selektiertesObjekt;

      public AuswahlOption selektiertesObjekt { get { return _selektiertesObjekt; } set { _selektiertesObjekt = value; HinweisEigenschaftGeaendert("selektiertesObjekt"); } }

      /// <summary>
      /// Replaces hinweis with the text looked up for woerterbuchHinweis. When the key is null or
      /// empty, hinweis keeps its current value.
      /// </summary>
      public void ladeWoerterbucheintraege()
      {
         if (!String.IsNullOrEmpty(woerterbuchHinweis))
         {
            hinweis = SprachDateien.ladeZeichenKetten(woerterbuchHinweis);
         }
      }
      /// <summary>
      /// Loads every entry without a filter and resolves the hint texts. A null result from the
      /// container is returned unchanged.
      /// </summary>
      public static MedikamentListe ladeListe()
      {
         DatenbehaelterBasis<MedikamentListe, Medikament> db = new DatenbehaelterXml<MedikamentListe, Medikament>()
            {xmlDatei = "Medikation.Medikament"};

         MedikamentListe ergebnis = db.ladeListe();
         if (ergebnis != null)
         {
            ergebnis.ladeWoerterbucheintraege();
         }
         return ergebnis;
      }

      /// <summary>
      /// Keeps only the entries of one group, sorted by the caller's comparison. For example,
      /// schluesselGruppe 3 keeps the entries with gruppe == 3, and the comparison from
      /// MedikamentSeite.ladeListe orders them by ascending reihenfolge.
      /// </summary>
      public static MedikamentListe ladeListe(int schluesselGruppe, Comparison<Medikament> predictorSortierung)
      {
         DatenbehaelterXml<MedikamentListe, Medikament> db = new DatenbehaelterXml<MedikamentListe, Medikament>()
            {xmlDatei = "Medikation.Medikament", predictorElement = (x) => x.gruppe == schluesselGruppe, predictorSortierung = predictorSortierung};


         MedikamentListe ergebnis = db.ladeDatensaetze();
         if (ergebnis != null)
         {
            ergebnis.ladeWoerterbucheintraege();
         }
         return ergebnis;
      }

      /// <summary>
      /// Returns the entry whose speicherWert equals wertSpeicherung, with its hint text resolved.
      /// A null result is returned as is.
      /// </summary>
      public static Medikament holeOption(string wertSpeicherung)
      {
         DatenbehaelterBasis<MedikamentListe, Medikament> db = new DatenbehaelterXml<MedikamentListe, Medikament>()
            {xmlDatei = "Medikation.Medikament", predictorElement = (x) => x.speicherWert == wertSpeicherung};

         Medikament ergebnis = db.ladeDatensatz();
         if (ergebnis != null)
         {
            ergebnis.ladeWoerterbucheintraege();
         }

         return ergebnis;
      }
   }

   /// <summary>
   /// List type used as the XML root "optionenMedikament". Its methods act on each contained entry
   /// in list order.
   /// </summary>
   [CollectionDataContract(Name = "optionenMedikament", Namespace = "")]
   public class MedikamentListe : System.Collections.Generic.List<Medikament>
   {
      /// <summary>
      /// Sets each entry's selektiertesObjekt to the patient's current value for the property named
      /// by bezEigenschaft. It overwrites whatever was there before.
      /// </summary>
      public void setzeMedikamentWerte(Patientendaten.Medikation medikation)
      {
         foreach (Medikament medi in this)
         {
            medi.selektiertesObjekt = medikation.holeObjekt(medi.bezEigenschaft);
         }
      }

      public void setzeMedikamentWerte(Verlauf verlauf)
      {
         foreach (Medikament medi in this)
         {
            medi.selektiertesObjekt = verlauf.holeObjekt(medi.bezEigenschaft);
         }
      }

      /// <summary>
      /// Sets every entry that already has a value to the option of the same runtime type whose
      /// stored value is wert. Entries with a null selektiertesObjekt are skipped, because without
      /// an object there is no type to look the option up in.
      /// </summary>
      public void setzeMedikamentWerte(String wert)
      {
         foreach (Medikament medi in this)
         {
            if (medi.selektiertesObjekt != null)
            {
               medi.selektiertesObjekt = AuswahlOption.holeAuswahlOptionSpeicherwert(medi.selektiertesObjekt.GetType(), wert);
            }
         }
      }

      /// <summary>
      /// Writes each entry's value back under bezEigenschaft. Entries whose selektiertesObjekt is
      /// null are passed on as null too.
      /// </summary>
      public void schreibeMedikamentWerte(Patientendaten.Medikation medikation)
      {
         foreach (Medikament medi in this)
         {
            medikation.setzeObjekt(medi.bezEigenschaft, medi.selektiertesObjekt);
         }
      }

      public void schreibeMedikamentWerte(Verlauf verlauf)
      {
         foreach (Medikament medi in this)
         {
            verlauf.setzeObjekt(medi.bezEigenschaft, medi.selektiertesObjekt);
         }
      }

      /// <summary>
      /// True when at least one entry's selected option has the stored value wert. The comparison
      /// goes through holeAuswahlSpeicherWert, so it is made on the stored value and not on object
      /// identity.
      /// </summary>
      public bool enthaeltWert(String wert)
      {
         return this.Where(x => AuswahlOption.holeAuswahlSpeicherWert(x.selektiertesObjekt) == wert).Count() > 0;
      }

      public void ladeWoerterbucheintraege()
      {
         foreach (Medikament medi in this)
         {
            medi.ladeWoerterbucheintraege();
         }
      }
   }

   #endregion

   #region optionenMedikamentGruppe

   /// <summary>
   /// Middle level of the tree. seite links the group to a page's schluessel, and darreichungsform
   /// is the filter used by the third ladeListe overload.
   /// </summary>
   [DataContract(Name = "optionMedikamentGruppe", Namespace = "")]
   public class MedikamentGruppe : AuswahlOption
   {
      private int _seite;
      private QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.darreichung _darreichungsform;

      [DataMember(Name = "seite", Order = 1)]
      public int seite { get { return _seite; } set { _seite = value; HinweisEigenschaftGeaendert("seite"); } }

      [DataMember(Name = "darreichung", Order=2)]
      public QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.darreichung darreichungsform
      {
         get { return _darreichungsform; }
         set
         {
            _darreichungsform = value;
            HinweisEigenschaftGeaendert("darreichungsform");
         }
      }

      /// <summary>
      /// Not serialized. Only the filtered ladeListe overloads fill it, through
      /// ladeZugehoerigeMedikamente.
      /// </summary>
      private MedikamentListe _lstMedikament;

      public MedikamentListe lstMedikament
      {
         get { return _lstMedikament; }
         set
         {
            _lstMedikament = value;
            HinweisEigenschaftGeaendert("lstMedikament");
         }
      }

      /// <summary>
      /// Loads all groups without their medications, so lstMedikament stays unset on the result.
      /// </summary>
      public static MedikamentGruppeListe ladeListe()
      {
         DatenbehaelterBasis<MedikamentGruppeListe, MedikamentGruppe> db = new DatenbehaelterXml<MedikamentGruppeListe, MedikamentGruppe>()
            {xmlDatei = "Medikation.MedikamentGruppe"};

         return db.ladeListe();
      }

      /// <summary>
      /// Keeps the groups of one page. The comparison is not used on the groups; it is passed on to
      /// sort each group's medications.
      /// </summary>
      public static MedikamentGruppeListe ladeListe(int schluesselSeite, Comparison<Medikament> predictorSortierung)
      {
         DatenbehaelterXml<MedikamentGruppeListe, MedikamentGruppe> db = new DatenbehaelterXml<MedikamentGruppeListe, MedikamentGruppe>()
            {xmlDatei = "Medikation.MedikamentGruppe", predictorElement = (x) => x.seite == schluesselSeite};


         MedikamentGruppeListe ergebnis = db.ladeDatensaetze();
         ergebnis.ladeZugehoerigeMedikamente(predictorSortierung);

         return ergebnis;
      }

      /// <summary>
      /// Same as the overload above, but a group is kept only when both seite and darreichungsform
      /// match.
      /// </summary>
      public static MedikamentGruppeListe ladeListe(int schluesselSeite, Comparison<Medikament> predictorSortierung, QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.darreichung art)
      {
         DatenbehaelterXml<MedikamentGruppeListe, MedikamentGruppe> db = new DatenbehaelterXml<MedikamentGruppeListe, MedikamentGruppe>()
            {xmlDatei = "Medikation.MedikamentGruppe", predictorElement = (x) => x.seite == schluesselSeite && x.darreichungsform == art};


         MedikamentGruppeListe ergebnis = db.ladeDatensaetze();
         ergebnis.ladeZugehoerigeMedikamente(predictorSortierung);

         return ergebnis;
      }

      /// <summary>
      /// Returns a single group by stored value, without loading its medications.
      /// </summary>
      public static MedikamentGruppe holeOption(String wertSpeicherung)
      {
         DatenbehaelterBasis<MedikamentGruppeListe, MedikamentGruppe> db = new DatenbehaelterXml<MedikamentGruppeListe, MedikamentGruppe>()
            {xmlDatei = "Medikation.MedikamentGruppe", predictorElement = (x) => x.speicherWert == wertSpeicherung};

         return db.ladeDatensatz();
      }

   }

   [CollectionDataContract(Name = "optionenMedikamentGruppe", Namespace = "")]
   public class MedikamentGruppeListe : System.Collections.Generic.List<MedikamentGruppe>
   {
      /// <summary>
      /// Makes one XML load per group, keyed by the group's schluessel, and replaces any list the
      /// group already had.
      /// </summary>
      public void ladeZugehoerigeMedikamente(Comparison<Medikament> predictorSortierung)
      {
         ForEach(x => x.lstMedikament = Medikament.ladeListe(x.schluessel, predictorSortierung));
      }
   }

   #endregion

   #region optionenMedikamentSeite

   /// <summary>
   /// Top level of the tree. art, istDiabetesMedikament and hatUntergruppe are the fields the
   /// ladeListe overloads filter pages by.
   /// </summary>
   [DataContract(Name = "optionMedikamentSeite", Namespace = "")]
   public class MedikamentSeite : AuswahlOption
   {
      private QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.artMedikament _art;
      private bool _istDiabetesMedikament;
      private bool _hatUntergruppe;

      [DataMember(Name = "art", Order = 1)]
      public QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.artMedikament art { get { return _art; } set { _art = value; HinweisEigenschaftGeaendert("art"); } }

      [DataMember(Name = "diabetes", Order = 2)]
      public bool istDiabetesMedikament { get { return _istDiabetesMedikament; } set { _istDiabetesMedikament = value; HinweisEigenschaftGeaendert("istDiabetesMedikament"); } }

      [DataMember(Name = "untergruppe", Order = 3)]
      public bool hatUntergruppe { get { return _hatUntergruppe; } set { _hatUntergruppe = value; HinweisEigenschaftGeaendert("hatUntergruppe"); } }

      /// <summary>
      /// Not serialized. It is filled by MedikamentSeiteListe.ladeZugehoerigeGruppen, and every
      /// tree walk in MedikamentSeiteListe reads it.
      /// </summary>
      private MedikamentGruppeListe _lstMedikamentGruppe;

      public MedikamentGruppeListe lstMedikamentGruppe
      {
         get { return _lstMedikamentGruppe; }
         set
         {
            _lstMedikamentGruppe = value;
            HinweisEigenschaftGeaendert("lstMedikamentGruppe");
         }
      }

      /// <summary>
      /// Keeps the pages whose hatUntergruppe equals ladeUntergruppen. The groups must be loaded
      /// before setzeMedikamentWerte, which walks lstMedikamentGruppe and lstMedikament.
      /// </summary>
      public static MedikamentSeiteListe ladeListe(Patientendaten.Medikation medikation, bool ladeUntergruppen)
      {
         DatenbehaelterXml<MedikamentSeiteListe, MedikamentSeite> db = new DatenbehaelterXml<MedikamentSeiteListe, MedikamentSeite>()
            {xmlDatei = "Medikation.MedikamentSeite", predictorElement = (x) => x.hatUntergruppe == ladeUntergruppen};

         MedikamentSeiteListe ergebnis = db.ladeDatensaetze();
         // Ascending by reihenfolge, so medications with reihenfolge 5, 1 and 2 end up in the
         // order 1, 2, 5.
         Comparison<Medikament> predictorSortierung = (x, y) => x.reihenfolge.CompareTo(y.reihenfolge);
         ergebnis.ladeZugehoerigeGruppen(predictorSortierung);
         ergebnis.setzeMedikamentWerte(medikation);
         return ergebnis;
      }

      public static MedikamentSeiteListe ladeListe(Patientendaten.Medikation medikation, Comparison<Medikament> predictorSortierung, QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.artMedikament artMedi)
      {
         DatenbehaelterXml<MedikamentSeiteListe, MedikamentSeite> db = new DatenbehaelterXml<MedikamentSeiteListe, MedikamentSeite>()
            {xmlDatei = "Medikation.MedikamentSeite", predictorElement = (x) => x.art == artMedi};
         MedikamentSeiteListe ergebnis = db.ladeDatensaetze();
         ergebnis.ladeZugehoerigeGruppen(predictorSortierung);
         ergebnis.setzeMedikamentWerte(medikation);
         return ergebnis;
      }

      /// <summary>
      /// Pages are filtered by the diabetes flag, and groups by artDarreich. A page can therefore
      /// end up with no groups, and those pages are removed before the values are set.
      /// </summary>
      public static MedikamentSeiteListe ladeListe(Patientendaten.Medikation medikation, Comparison<Medikament> predictorSortierung, QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.darreichung artDarreich, Boolean istDiabetes)
      {
         DatenbehaelterXml<MedikamentSeiteListe, MedikamentSeite> db = new DatenbehaelterXml<MedikamentSeiteListe, MedikamentSeite>()
            {xmlDatei = "Medikation.MedikamentSeite", predictorElement = (x) => x.istDiabetesMedikament == istDiabetes };

         MedikamentSeiteListe ergebnis = db.ladeDatensaetze();

         ergebnis.ladeZugehoerigeGruppen(predictorSortierung, artDarreich);

         // Has to run after ladeZugehoerigeGruppen, because it counts lstMedikamentGruppe.
         ergebnis.entferneLeereSeiten();
         ergebnis.setzeMedikamentWerte(medikation);
         return ergebnis;
      }

      public static MedikamentSeite holeOption(String wertSpeicherung)
      {
         DatenbehaelterBasis<MedikamentSeiteListe, MedikamentSeite> db = new DatenbehaelterXml<MedikamentSeiteListe, MedikamentSeite>()
            {xmlDatei = "Medikation.MedikamentSeite", predictorElement = (x) => x.speicherWert == wertSpeicherung};

         return db.ladeDatensatz();
      }
   }

   [CollectionDataContract(Name = "optionenMedikamentSeite", Namespace = "")]
   public class MedikamentSeiteListe : System.Collections.Generic.List<MedikamentSeite>
   {
      /// <summary>
      /// Returns the first page with the given art, or null when there is none.
      /// </summary>
      public MedikamentSeite holeSeite(QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.artMedikament artMedi)
      {
         return this.Where(ms => ms.art == artMedi).FirstOrDefault();
      }

      /// <summary>
      /// Sums up all medications into one answer, where "j" wins over "n" no matter where each
      /// appears. With values n, leer and j, the first pass finds j and returns Ja. With n and leer
      /// only, it returns Nein. With no j or n at all, it returns Leer.
      /// </summary>
      public AuswahlOptionen.Klassen.JaNeinLeer holeMedikamentenWertGesamt()
      {
         foreach (MedikamentSeite ms in this)
         {
            foreach (MedikamentGruppe mg in ms.lstMedikamentGruppe)
            {
               foreach (Medikament me in mg.lstMedikament)
               {
                  if (AuswahlOption.holeAuswahlSpeicherWert(me.selektiertesObjekt).Equals("j"))
                  {
                     return AuswahlOptionen.Klassen.JaNeinLeer.holeOptionJa();
                  }
               }
            }
         }

         // Reached only when no medication holds "j", so "n" counts only when nothing was answered
         // with yes.
         foreach (MedikamentSeite ms in this)
         {
            foreach (MedikamentGruppe mg in ms.lstMedikamentGruppe)
            {
               foreach (Medikament me in mg.lstMedikament)
               {
                  if (AuswahlOption.holeAuswahlSpeicherWert(me.selektiertesObjekt).Equals("n"))
                  {
                     return AuswahlOptionen.Klassen.JaNeinLeer.holeOptionNein();
                  }
               }
            }
         }

         return AuswahlOptionen.Klassen.JaNeinLeer.holeOptionLeer();
      }

      public void setzeMedikamentWerte(Patientendaten.Medikation medikation)
      {
         foreach (MedikamentSeite ms in this)
         {
            foreach (MedikamentGruppe mg in ms.lstMedikamentGruppe)
            {
               mg.lstMedikament.setzeMedikamentWerte(medikation);
            }
         }
      }

      /// <summary>
      /// Only pages without subgroups take part in the Verlauf exchange. Pages with hatUntergruppe
      /// set keep their current values.
      /// </summary>
      public void setzeMedikamentWerte(Verlauf verlauf)
      {
         foreach (MedikamentSeite ms in this.Where(x => x.hatUntergruppe == false))
         {
            foreach (MedikamentGruppe mg in ms.lstMedikamentGruppe)
            {
               mg.lstMedikament.setzeMedikamentWerte(verlauf);
            }
         }
      }

      public void setzeMedikamentWerte(String wert)
      {
         foreach (MedikamentSeite ms in this)
         {
            foreach (MedikamentGruppe mg in ms.lstMedikamentGruppe)
            {
               mg.lstMedikament.setzeMedikamentWerte(wert);
            }
         }
      }

      public void schreibeMedikamentWerte(Patientendaten.Medikation medikation)
      {
         foreach (MedikamentSeite ms in this)
         {
            foreach (MedikamentGruppe mg in ms.lstMedikamentGruppe)
            {
               mg.lstMedikament.schreibeMedikamentWerte(medikation);
            }
         } 
      }

      /// <summary>
      /// Uses the same hatUntergruppe filter as setzeMedikamentWerte(Verlauf), so only the pages
      /// that were loaded from the Verlauf are written back to it.
      /// </summary>
      public void schreibeMedikamentWerte(Verlauf verlauf)
      {
         foreach (MedikamentSeite ms in this.Where(x => x.hatUntergruppe == false))
         {
            foreach (MedikamentGruppe mg in ms.lstMedikamentGruppe)
            {
               mg.lstMedikament.schreibeMedikamentWerte(verlauf);
            }
         }
      }

      /// <summary>
      /// Loads the groups of each page by the page's schluessel, which in turn loads each group's
      /// medications.
      /// </summary>
      public void ladeZugehoerigeGruppen(Comparison<Medikament> predictorSortierung)
      {
         ForEach(x => x.lstMedikamentGruppe = MedikamentGruppe.ladeListe(x.schluessel, predictorSortierung));
      }

      public void ladeZugehoerigeGruppen(Comparison<Medikament> predictorSortierung, QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation.darreichung art)
      {
         ForEach(x => x.lstMedikamentGruppe = MedikamentGruppe.ladeListe(x.schluessel, predictorSortierung, art));
      }

      /// <summary>
      /// Stops at the first group with a matching medication, so the remaining pages are not
      /// searched.
      /// </summary>
      public Boolean pruefeWertVorhanden(String wert)
      {
         foreach (MedikamentSeite ms in this)
         {
            foreach (MedikamentGruppe mg in ms.lstMedikamentGruppe)
            {
               if (mg.lstMedikament.enthaeltWert(wert))
               {
                  return true;
               }
            }
         }

         return false;
      }

      /// <summary>
      /// Removes the pages whose group list has a count of zero. It reads Count directly, so it
      /// must run after the groups are loaded.
      /// </summary>
      public void entferneLeereSeiten()
      {
         RemoveAll(x => x.lstMedikamentGruppe.Count == 0);
      }
   }

   #endregion
}
