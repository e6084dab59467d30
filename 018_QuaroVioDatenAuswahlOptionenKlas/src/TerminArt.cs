/*
 * Appointment types are read from the XML source "Verlauf.TerminArten" and translated between the
 * AuflistungenVerlauf.artUntersuchung enum and the stored one-letter codes. From enum to option,
 * the value goes through SprachDateien.ladeEnumMemberWert and a storage-value lookup. holeArt maps
 * back through a switch on the A, S and T constants. Lists for follow-up examinations contain only
 * entries flagged istVerlaufArt, and one variant removes the telemedicine entry after loading.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
   /// <summary>
   /// enthält die einzelnen Termin-Arten (Ambulant, stationär, Telemedizin oder Untermaskenaufruf)
   /// </summary>
   [DataContract(Name = "optionTerminart", Namespace = "")]
   public class TerminArt : AuswahlOption
   {
      public const string SPEICHERWERTAMBULANT = "A";
      public const string SPEICHERWERTSTATIONAER = "S";
      public const string SPEICHERWERTTELEMEDIZIN = "T";
      public const string SPEICHERWERTUNTERMASKE = "W"; // spezieller Speicherwert, der im Code verwendet wird, um eine Untermaske für Messwerte zu starten
      public const string FILTERSUCHE = "AST";
      private bool _istVerlaufArt;
      /// <summary>
      /// Entries with true here form the list from ladeListeArtVerlaufsuntersuchung. All other
      /// entries are reachable only through holeOption.
      /// </summary>
      [DataMember(Name = "istVerlauf", Order = 1)]
      public bool istVerlaufArt
      {
         get
         {
            return _istVerlaufArt;
         }
         set
         {
            _istVerlaufArt = value;
         }
      }

      public bool IstTelemedizin()
      {
            // Exact, case-sensitive comparison with SPEICHERWERTTELEMEDIZIN.
            return speicherWert == SPEICHERWERTTELEMEDIZIN;
      }

      /// <summary>
      /// lädt die als Termin-Art für den Verlauf einstellbaren Arten (Ambulant, telemedizinisch, stationär)
      /// </summary>
      public static TerminArtListe ladeListeArtVerlaufsuntersuchung()
      {
         DatenbehaelterXml<TerminArtListe, TerminArt> ladeAuswahlOptionen = new DatenbehaelterXml<TerminArtListe, TerminArt>();

         ladeAuswahlOptionen.xmlDatei = "Verlauf.TerminArten";
         ladeAuswahlOptionen.predictorElement = x => x.istVerlaufArt;
         return ladeAuswahlOptionen.ladeDatensaetze();
      }

      /// <summary>
      /// lädt eine Liste der für die Verlaufsuntersuchung relevanten Arten (Ambulant, telemedizinisch, stationär)
      /// (ohne Erhebungsalternative Telefon
      /// </summary>
      public static TerminArtListe ladeListeArtVerlaufsuntersuchungOhneTelefon()
      {
         TerminArtListe listeArten = ladeListeArtVerlaufsuntersuchung();
         // listeEigen refers to the same object as listeArten, not a copy, so the removal changes
         // the list that is returned.
         TerminArtListe listeEigen = listeArten;
         // Only the first telemedicine entry is removed. If there is none, FirstOrDefault gives
         // null and List.Remove(null) returns false, leaving the list unchanged.
         listeEigen.Remove(listeEigen.Where(x => x.speicherWert == TerminArt.SPEICHERWERTTELEMEDIZIN).FirstOrDefault());

         return listeArten;
      }

      /// <summary>
      /// Lädt die TerminArten, die als Nutzer auswählbar sind (Telemedizin bspw nur vom System wählbar)
      /// </summary>
      public static AuswahlListe LadeListeFreiWaehlbar()
      {
         AuswahlListe liste;
         liste = new AuswahlListe();
         // Copies every entry of the follow-up list into a new AuswahlListe without further
         // filtering.
         liste.AddRange(ladeListeArtVerlaufsuntersuchung());

         return liste;
      }

      public static TerminArt setzeArt(AuflistungenVerlauf.artUntersuchung artUntersuchung)
      {
         // ladeEnumMemberWert must yield a storage value that exists in the data for an option to
         // be found.
         return holeOption(SprachDateien.ladeEnumMemberWert(artUntersuchung));
      }

      /// <summary>
      /// Lädt Art-Option mittels angegebenem Konstanten-Speicherwert
      /// </summary>
      public static TerminArt holeOption(string wertSpeicherung)
      {
         DatenbehaelterXml<TerminArtListe, TerminArt> datenbehaelterListe;
         TerminArt terminArt;


         datenbehaelterListe = new DatenbehaelterXml<TerminArtListe, TerminArt>();
         datenbehaelterListe.xmlDatei = "Verlauf.TerminArten";
         datenbehaelterListe.predictorElement = x => x.speicherWert == wertSpeicherung;
         terminArt = datenbehaelterListe.ladeDatensatz();

         return terminArt;
      }

      public static TerminArt holeOptionAmbulant()
      {
         return holeOption(SPEICHERWERTAMBULANT);
      }

      public static string holeSpeicherwert(AuflistungenVerlauf.artUntersuchung artUntersuchung)
      {
         string speicherWert;
         TerminArt terminArtOption;

         terminArtOption = setzeArt(artUntersuchung);
         // The round trip from enum to option to string means the result is the stored value of
         // the found option, not the enum text.
         speicherWert = AuswahlOption.holeAuswahlSpeicherWert(terminArtOption);

         return speicherWert;
      }

      public static AuflistungenVerlauf.artUntersuchung holeArt(TerminArt terminArt)
      {
         AuflistungenVerlauf.artUntersuchung artUntersuchung;

         // Only A, S and T map to specific members. Every other value, such as
         // SPEICHERWERTUNTERMASKE or whatever a null option yields, falls to betreuung. Example:
         // an option stored as "S" gives stationaer.
         switch (AuswahlOption.holeAuswahlSpeicherWert(terminArt))
         {
            case SPEICHERWERTAMBULANT:
               artUntersuchung = AuflistungenVerlauf.artUntersuchung.ambulant;
               break;
            case SPEICHERWERTSTATIONAER:
               artUntersuchung = AuflistungenVerlauf.artUntersuchung.stationaer;
               break;
            case SPEICHERWERTTELEMEDIZIN:
               artUntersuchung = AuflistungenVerlauf.artUntersuchung.telemedizin;
               break;
            default:
               artUntersuchung = AuflistungenVerlauf.artUntersuchung.betreuung;
               break;
         }

         return artUntersuchung;
      }

      #region public-Methoden
      public TerminArt()
      {}
      #endregion
   }
}
