/*
 * Country options are read from the XML source "Allgemein.Laender" through DatenbehaelterXml. They
 * come back either as the whole list or filtered by a predicate, sorted by long name, or as a
 * single entry found by storage value. The filtered loaders split that data by the two placeholder
 * short codes, by visibility, and by the institution's own country, which is read from the WPF
 * application's Properties under the landEinrichtung key. Each load or lookup builds a fresh
 * container, and nothing is cached in this class. The static test helpers classify a given Land as
 * Germany, the own country, or a real selection.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;

using QuaroVio.Daten.Allgemein;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
   [DataContract(Name = "optionLand", Namespace = "")]
   public class Land : AuswahlOptionAnzeige
   {
      /// <summary>
      /// Sorts ascending by bezeichnungLang with culture-sensitive CompareTo. CompareTo is called
      /// on x, so every loaded entry needs a non-null long name.
      /// </summary>
      private static Comparison<Land> _landVergleich = delegate(Land x, Land y)
      {
         return x.bezeichnungLang.CompareTo(y.bezeichnungLang);
      };
      public const string SPEICHERWERTDEUTSCHLAND = "D";
      /// <summary>
      /// After the setter has received -1 this holds 5. Every other value, including 0 or other
      /// negatives, is kept as given.
      /// </summary>
      private int _plzLaenge;
      private bool _teilnahmeDPV;
      private bool _teilnahmeSWEET;
      private string _speicherwertLang;
      private const string LANDKEINEANGABEKURZ = "-1";
      private const string LANDUNBEKANNTKURZ = "_U_";
      private const string SPEICHERWERTKEINEANGABE = "";
      private const string SPEICHERWERTUNBEKANNT = "_U_";  
      [DataMember(Name = "plzlaenge", Order = 3)]
      public int plzLaenge 
      {
        get
        {
            return _plzLaenge;
        } 
        set
        {
            _plzLaenge = value;
            // Example: assigning -1 makes plzLaenge read 5, while assigning 4 reads 4. The raw -1
            // is stored first and then overwritten.
            if(value == -1)
            {
                _plzLaenge = 5;  // es liegen noch nicht alle speicherwerte korrekt vor... länderspezifische Weiterversendung noch nicht korrekt im backend umgesetzt...
            }
        }
      }
      [DataMember(Name = "dpv", Order = 4)]
      public bool teilnahmeDPV 
      {
        get
        {
            return _teilnahmeDPV;
        }
        set
        {
            _teilnahmeDPV = value;
        }
      }
      [DataMember(Name = "sweet", Order = 5)]
      public bool teilnahmeSWEET 
      {
        get
        {
            return _teilnahmeSWEET;
        }
        set
        {
            _teilnahmeSWEET = value;
        }
      }
      [ZeichenkettenKonvertierung]
      [DataMember(Name = "speicherwertlang", Order = 6)]
      public string speicherwertLang
      {
         get
         {
            return _speicherwertLang;
         }
         set
         {
            _speicherwertLang = value;
         }
      }


      #region public-Methoden

      public Land()
      {}

      /// <summary>
      /// Loads every entry, sorted by _landVergleich, through ladeListe. Unlike the private
      /// overload, no element filter is set.
      /// </summary>
      public static LandListe ladeLaender()
      {
         DatenbehaelterXml<LandListe, Land> ladeAuswahlOptionen;
         ladeAuswahlOptionen = new DatenbehaelterXml<LandListe, Land>();
         ladeAuswahlOptionen.xmlDatei = "Allgemein.Laender";
         ladeAuswahlOptionen.predictorSortierung = _landVergleich;
         return ladeAuswahlOptionen.ladeListe();
      }

      /// <summary>
      /// Shared by all filtered public loaders. The predicate goes in as predictorElement with the
      /// same sort comparison, and the result is read with ladeDatensaetze instead of ladeListe.
      /// </summary>
      private static LandListe ladeLaender(Func<Land, bool> predictorFilter)
      {
         DatenbehaelterXml<LandListe, Land> ladeAuswahlOptionen;
         ladeAuswahlOptionen = new DatenbehaelterXml<LandListe, Land>();
         ladeAuswahlOptionen.xmlDatei = "Allgemein.Laender";
         ladeAuswahlOptionen.predictorElement = predictorFilter;
         ladeAuswahlOptionen.predictorSortierung = _landVergleich;
         return ladeAuswahlOptionen.ladeDatensaetze();
      }

      public static LandListe ladeLaenderDPV()
      {
         return ladeLaender(x => x.teilnahmeDPV);
      }

      public static LandListe ladeLaenderKeineAngabe()
      {
         // Keeps only the placeholder entries. The filter tests bezeichnungKurz against
         // LANDKEINEANGABEKURZ and LANDUNBEKANNTKURZ, not speicherWert.
         return ladeLaender(x => x.bezeichnungKurz == LANDKEINEANGABEKURZ || x.bezeichnungKurz == LANDUNBEKANNTKURZ);
      }

      public static LandListe ladeLaenderAnschrift()
      {
         // Inverse of the placeholder filter plus a visibility test. An entry survives only if its
         // short code matches neither placeholder and WirdAngezeigt is true.
         return ladeLaender(x => x.bezeichnungKurz != LANDKEINEANGABEKURZ &&
                                 x.bezeichnungKurz != LANDUNBEKANNTKURZ &&
                  x.WirdAngezeigt);
      }

 

    public static LandListe LadeLaenderOhneEigenes()
    {
            // The own country's storage value is read once, before the lambda is built. The filter
            // therefore compares each entry with one captured string instead of reading
            // application properties per element.
            string speicherwertLandEinrichtung = holeSpeicherwertLandEinrichtung();
            return ladeLaender(x => x.speicherWert != speicherwertLandEinrichtung);            
        }

    public static LandListe LadeLandEigenes()
    {
            string speicherwertLandEinrichtung = holeSpeicherwertLandEinrichtung();
            return ladeLaender(x => x.speicherWert == speicherwertLandEinrichtung);
    }

    public static string holeSpeicherwertLandEinrichtung()
    {
            // The stored property is cast straight to Land, so another type under that key throws
            // InvalidCastException. A missing entry yields null, which is handed on to
            // holeAuswahlSpeicherWert.
            Land speicherwertLandEinrichtung = (Land)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung];
            return AuswahlOption.holeAuswahlSpeicherWert(speicherwertLandEinrichtung);
    }



        public static LandListe ladeLaenderAnschrift(string speicherwertLandGewaehlt)  // fügt ein Land hinzu, falls eine Anzeige nicht vorgesehen ist (falls an dieser Stelle noch ein gültiges "gewaehltesLand"-Objekt mitübergeben werden kann)
        {
         LandListe laender;
         // Example: a country chosen earlier but hidden by WirdAngezeigt is absent from this list.
         // FuegeFehlendesLandHinzu fetches it from the full list and appends it at the end,
         // outside the sort order. A null list is returned unchanged.
         laender = ladeLaenderAnschrift();
         if (laender != null)
         {
            laender.FuegeFehlendesLandHinzu( speicherwertLandGewaehlt);
         }
         return laender;
      }

      public static Land holeOption(string SpeicherWert)
      {
         DatenbehaelterXml<LandListe, Land> ladeAuswahlOptionen;
         Land land;

         ladeAuswahlOptionen = new DatenbehaelterXml<LandListe, Land>();
         ladeAuswahlOptionen.xmlDatei = "Allgemein.Laender";
         // Matching is case-insensitive because both sides go through ToUpper, unlike the ordinal
         // == used in LandListe. SpeicherWert and every entry's speicherWert must therefore be
         // non-null.
         ladeAuswahlOptionen.predictorElement = x => x.speicherWert.ToUpper() == SpeicherWert.ToUpper();

         land = ladeAuswahlOptionen.ladeDatensatz();

         return land;
      }

      public static Land holeLandKeineAngabe()
      {
         // Resolves the no-answer entry by its storage value SPEICHERWERTKEINEANGABE, using the
         // case-insensitive lookup above.
         return holeOption(SPEICHERWERTKEINEANGABE);
      }

      public static Task<Land> HoleLand(System.Threading.CancellationToken cancelToken, string speicherWert)
      {
         // The lookup runs synchronously on the calling thread, and its result is wrapped in an
         // already completed task.
         return Task.FromResult(holeOption(speicherWert));
      }

      public static string holeAuswahlOptionSpeicherwertLang(Land gewaehltesLand)
      {
         string speicherwertLang;
         // The variable is preset so that a null Land yields an empty string instead of null.
         speicherwertLang = "";

         if (gewaehltesLand != null)
         {
            speicherwertLang = gewaehltesLand.speicherwertLang;
         }

         return speicherwertLang;
      }

      public static bool IstDeutschland(Land land)
      {
         bool istDeutschland;
         istDeutschland = false;

         if (land != null)
         {
            // Exact, case-sensitive comparison with SPEICHERWERTDEUTSCHLAND. A null Land gives
            // false.
            istDeutschland = land.speicherWert == SPEICHERWERTDEUTSCHLAND;
         }

         return istDeutschland;
      }

      public static bool IstLandEinrichtung(Land land)
      {
         bool istLandEinrichtung;
         Land landEinrichtung;

         landEinrichtung = (Land)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung];

         // Both sides go through holeAuswahlSpeicherWert, so storage values are compared rather
         // than object identity. A Land loaded separately from the one in application properties
         // still matches.
         istLandEinrichtung = (AuswahlOption.holeAuswahlSpeicherWert(land) == AuswahlOption.holeAuswahlSpeicherWert(landEinrichtung));

         return istLandEinrichtung;
      }

      public static bool IstLandAusgewaehlt(Land land)
      {
         bool istAusgewaehlt;
         string speicherWert;

         istAusgewaehlt = false;
         speicherWert = AuswahlOption.holeAuswahlSpeicherWert(land);
         // True only when the storage value is neither "" nor SPEICHERWERTUNBEKANNT. For example,
         // "D" gives true and "_U_" gives false.
         if (!speicherWert.Equals(""))
         {
            if (!speicherWert.Equals(SPEICHERWERTUNBEKANNT))
            {
               istAusgewaehlt = true;
            }
         }

         return istAusgewaehlt;
      }
      #endregion

   }
}
