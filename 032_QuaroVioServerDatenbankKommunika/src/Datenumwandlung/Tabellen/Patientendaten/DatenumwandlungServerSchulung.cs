/*
 * Converts patient training records between three shapes: the database record type schulung, the
 * server-side schulungDBO and the transfer type schulungDTO. Each single-object method builds a
 * new target in one object initializer, copying the fields by name. Each list method maps its
 * input through the matching single-object method with ConvertAll, so count and order are kept.
 * Only sch_komm is handled differently. From record to DBO it is unwrapped from a converter object
 * to a plain value, and from DBO to record it is wrapped again in a new
 * VerschluesselungTextKonvertierer. The class holds no fields, so the methods share no state and
 * can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Datentypen;
using QuaroVio.Allgemein.Verwaltung.Basisklassen;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Allgemein.Verwaltung.Kommunikation;
using QuaroVio.Server.Allgemein.Verwaltung.Kommunikation.Datenumwandlung.DatenumnandlungSchnittstellen;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Datenbank.Datenmodelle.Tabellen.Patientendaten;
using QuaroVio.Datenbank.Verwaltung.Datenkontrakt.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
   #region DatenumwandlungServerSchulung
   /// <summary>
   /// Implements both conversion interfaces on one type: the record/DBO pair and the DBO/DTO pair.
   /// The DBO is the hub. A record reaches a DTO only through UmwandlungDatenbankBasisDBO followed
   /// by UmwandlungDBODTO, and a DTO goes back the reverse way. No method checks its argument, so a
   /// null object fails with NullReferenceException on the first field read.
   /// </summary>
   public class DatenumwandlungServerSchulung:
      IDatenumwandlungDatenbankBasisDBO<schulung, schulungDBO>,
      IDatenumwandlungDBODTO<schulungDBO, schulungDTO>
   {
      #region Methoden

      #region DatenumwandlungDatenbankBasisDBO
      /// <summary>
      /// Die erste Umwandlung erfolgt, in dem die 
      /// einzelen Werte auf die neue Instanz
      /// des DBO - Objektes gesetzt werden.
      /// ses werden normale einfache Wertzuweisunen sein.
      /// </summary>
      /// <param name="datensatzBasis">Datensatzbasis</param>
      /// <returns>DBO Objekt</returns>
      public schulungDBO UmwandlungDatenbankBasisDBO(schulung datensatzBasis)
      {
         // Builds a new DBO from the record, which is only read. sch_komm is the one field not
         // copied as it is. The record's value is cast to WertKonvertierer<WertDatenbank<string>,
         // string> and its InitialerWert.Wert is stored, so the DBO carries the plain value rather
         // than the converter object. This relies on the record's sch_komm holding an object of
         // that cast type. A field added to schulung or schulungDBO must be listed here and in the
         // three other single-object methods; otherwise that direction leaves the target property
         // at whatever the constructor set.
         schulungDBO zielDboBasis = new schulungDBO()
         {
            anpass_th = datensatzBasis.anpass_th,
            auf_dat = datensatzBasis.auf_dat,
            barfuss = datensatzBasis.barfuss,
            bewegung = datensatzBasis.bewegung,
            bgat = datensatzBasis.bgat,
            botleben = datensatzBasis.botleben,
            dauer = datensatzBasis.dauer,
            delfin = datensatzBasis.delfin,
            diab_empf = datensatzBasis.diab_empf,
            diamand = datensatzBasis.diamand,
            disko = datensatzBasis.disko,
            eigenes = datensatzBasis.eigenes,
            eltheck = datensatzBasis.eltheck,
            eltlang = datensatzBasis.eltlang,
            erlebnis = datensatzBasis.erlebnis,
            flash = datensatzBasis.flash,
            fuehrers = datensatzBasis.fuehrers,
            fusspflege = datensatzBasis.fusspflege,
            gedimuk = datensatzBasis.gedimuk,
            ges_essen = datensatzBasis.ges_essen,
            gewichtred = datensatzBasis.gewichtred,
            grundlagen = datensatzBasis.grundlagen,
            hyp_empf = datensatzBasis.hyp_empf,
            hyp_schul = datensatzBasis.hyp_schul,
            hypoglyk = datensatzBasis.hypoglyk,
            hypos = datensatzBasis.hypos,
            hypowahrne = datensatzBasis.hypowahrne,
            initial = datensatzBasis.initial,
            jugfrei = datensatzBasis.jugfrei,
            jughann = datensatzBasis.jughann,
            kindbetsch = datensatzBasis.kindbetsch,
            kindjan = datensatzBasis.kindjan,
            komplikat = datensatzBasis.komplikat,
            linda = datensatzBasis.linda,
            medias = datensatzBasis.medias,
            nachsorge = datensatzBasis.nachsorge,
            pat_nr = datensatzBasis.pat_nr,
            prakt_ueb = datensatzBasis.prakt_ueb,
            primas = datensatzBasis.primas,
            psych_them = datensatzBasis.psych_them,
            pump_schul = datensatzBasis.pump_schul,
            rauchen = datensatzBasis.rauchen,
            sch_art = datensatzBasis.sch_art,
            sch_komm =
            ((WertKonvertierer<WertDatenbank<string>, string>) datensatzBasis.sch_komm).InitialerWert.Wert,
            sch_nicht = datensatzBasis.sch_nicht,
            sch_von = datensatzBasis.sch_von,
            schulart = datensatzBasis.schulart,
            schuldat = datensatzBasis.schuldat,
            selbstkont = datensatzBasis.selbstkont,
            sgs = datensatzBasis.sgs,
            signatur = datensatzBasis.signatur,
            spectrum = datensatzBasis.spectrum,
            subito = datensatzBasis.subito,
            zi1 = datensatzBasis.zi1,
            zi2mins = datensatzBasis.zi2mins,
            zi2oins = datensatzBasis.zi2oins,
            zoliakie = datensatzBasis.zoliakie
         };
         // Each call returns a fresh DBO, so two calls for the same record give two distinct
         // objects.
         return zielDboBasis;

      }
      #endregion

      #region UmwandlungListeDatenbankBasisDBO
      /// <summary>
      /// Es erfolgt die Umwandlung als eine Liste von Objekten
      /// </summary>
      /// <param name="listeDatensatzBasis">Liste des Datensatz Objektes</param>
      /// <returns>Liste des DBO Objektes</returns>
      public IList<schulungDBO> UmwandlungListeDatenbankBasisDBO(
         IEnumerable<schulung> listeDatensatzBasis)
      {
         // ToList enumerates the input sequence once and in full before any conversion, so a
         // deferred query behind it runs at this point. A null sequence throws
         // ArgumentNullException. ConvertAll then calls UmwandlungDatenbankBasisDBO for each
         // element in order: three records give three DBOs in the same positions, and an empty
         // input gives an empty list. A null element makes the conversion throw, and no list is
         // returned.
         return listeDatensatzBasis.ToList()
            .ConvertAll(x =>
               UmwandlungDatenbankBasisDBO(x));
      }
     
      #endregion

      #region UmwandlungDBODatenbankBasis
      /// <summary>
      /// DBO Objekt in ein Datensatz Objekt umwandeln.
      /// Es erfolgt nur wenn es sich bei den
      /// Feldern keine sich ändernden Werten handelt
      /// </summary>
      /// <param name="dboBasis">DBO Objekt mit den Werten der Datei/Tabelle in der Datenbank</param>
      /// <returns>Datensatz Objekt</returns>
      public schulung UmwandlungDBODatenbankBasis(schulungDBO dboBasis)
      {
         // Reverse of UmwandlungDatenbankBasisDBO: a new schulung is filled from the DBO field by
         // field. sch_komm is again the exception. The DBO's value is wrapped in a new
         // WertDatenbank<string> and that in a new VerschluesselungTextKonvertierer. A round trip
         // from record to DBO to record therefore gives a new converter object built from the
         // carried value, not the original object.
         schulung datensatzBasis = new schulung()
         {
            anpass_th = dboBasis.anpass_th,
            auf_dat = dboBasis.auf_dat,
            barfuss = dboBasis.barfuss,
            bewegung = dboBasis.bewegung,
            bgat = dboBasis.bgat,
            botleben = dboBasis.botleben,
            dauer = dboBasis.dauer,
            delfin = dboBasis.delfin,
            diab_empf = dboBasis.diab_empf,
            diamand = dboBasis.diamand,
            disko = dboBasis.disko,
            eigenes = dboBasis.eigenes,
            eltheck = dboBasis.eltheck,
            eltlang = dboBasis.eltlang,
            erlebnis = dboBasis.erlebnis,
            flash = dboBasis.flash,
            fuehrers = dboBasis.fuehrers,
            fusspflege = dboBasis.fusspflege,
            gedimuk = dboBasis.gedimuk,
            ges_essen = dboBasis.ges_essen,
            gewichtred = dboBasis.gewichtred,
            grundlagen = dboBasis.grundlagen,
            hyp_empf = dboBasis.hyp_empf,
            hyp_schul = dboBasis.hyp_schul,
            hypoglyk = dboBasis.hypoglyk,
            hypos = dboBasis.hypos,
            hypowahrne = dboBasis.hypowahrne,
            initial = dboBasis.initial,
            jugfrei = dboBasis.jugfrei,
            jughann = dboBasis.jughann,
            kindbetsch = dboBasis.kindbetsch,
            kindjan = dboBasis.kindjan,
            komplikat = dboBasis.komplikat,
            linda = dboBasis.linda,
            medias = dboBasis.medias,
            nachsorge = dboBasis.nachsorge,
            pat_nr = dboBasis.pat_nr,
            prakt_ueb = dboBasis.prakt_ueb,
            primas = dboBasis.primas,
            psych_them = dboBasis.psych_them,
            pump_schul = dboBasis.pump_schul,
            rauchen = dboBasis.rauchen,
            sch_art = dboBasis.sch_art,
            sch_komm = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.sch_komm)),
              
            sch_nicht = dboBasis.sch_nicht,
            sch_von = dboBasis.sch_von,
            schulart = dboBasis.schulart,
            schuldat = dboBasis.schuldat,
            selbstkont = dboBasis.selbstkont,
            sgs = dboBasis.sgs,
            signatur = dboBasis.signatur,
            spectrum = dboBasis.spectrum,
            subito = dboBasis.subito,
            zi1 = dboBasis.zi1,
            zi2mins = dboBasis.zi2mins,
            zi2oins = dboBasis.zi2oins,
            zoliakie = dboBasis.zoliakie
         };
         // The DBO passed in is only read; the returned record is a new instance.
         return datensatzBasis;
      }
      #endregion

      #region UmwandlungListeDBODatenbankBasis
      /// <summary>
      /// Liste von DBO Objekten in Datensatzliste umwandeln :
      /// beide Objekte müssen entsprechende Werte enthalten
      /// </summary>
      /// <param name="listeDboBasis">Liste der DBO Objekte</param>
      /// <returns>Liste der Datensatzobjekte</returns>
      public List<schulung> UmwandlungListeDBODatenbankBasis(List<schulungDBO> listeDboBasis)
      {

         // Unlike the other list methods, this one calls ConvertAll on the argument directly
         // without ToList. A null list therefore throws NullReferenceException rather than
         // ArgumentNullException. The result is a new list with one record per DBO, in the same
         // order, and the argument list is not modified.
         return listeDboBasis.ConvertAll(x =>
            UmwandlungDBODatenbankBasis(x));

      }
      #endregion

      #region UmwandlungDTODBO
      /// <summary>
      /// DTO Objekt in DBO Objekt umwandeln 
      /// Es erfolgen nur Umwandlungen 
      /// wenn Variable sich NICHT auf
      /// den Serverbetrieb beziehen
      /// </summary>
      /// <param name="dtoBasis">DTO Objekt der Datenübertragung</param>
      /// <returns>DBO Objekt</returns>
      public schulungDBO UmwandlungDTODBO(schulungDTO dtoBasis)
      {
         // Copies each listed DTO field onto a new DBO as a plain assignment, sch_komm included.
         // DTO and DBO hold the same kind of value for sch_komm, so no wrapping or unwrapping
         // happens on this side. Nothing is validated or defaulted here: whatever values the DTO
         // carries are assigned to the DBO as they are.
         var dboBasis = new schulungDBO(){anpass_th = dtoBasis.anpass_th,
            auf_dat = dtoBasis.auf_dat,
            barfuss = dtoBasis.barfuss,
            bewegung = dtoBasis.bewegung,
            bgat = dtoBasis.bgat,
            botleben = dtoBasis.botleben,
            dauer = dtoBasis.dauer,
            delfin = dtoBasis.delfin,
            diab_empf = dtoBasis.diab_empf,
            diamand = dtoBasis.diamand,
            disko = dtoBasis.disko,
            eigenes = dtoBasis.eigenes,
            eltheck = dtoBasis.eltheck,
            eltlang = dtoBasis.eltlang,
            erlebnis = dtoBasis.erlebnis,
            flash = dtoBasis.flash,
            fuehrers = dtoBasis.fuehrers,
            fusspflege = dtoBasis.fusspflege,
            gedimuk = dtoBasis.gedimuk,
            ges_essen = dtoBasis.ges_essen,
            gewichtred = dtoBasis.gewichtred,
            grundlagen = dtoBasis.grundlagen,
            hyp_empf = dtoBasis.hyp_empf,
            hyp_schul = dtoBasis.hyp_schul,
            hypoglyk = dtoBasis.hypoglyk,
            hypos = dtoBasis.hypos,
            hypowahrne = dtoBasis.hypowahrne,
            initial = dtoBasis.initial,
            jugfrei = dtoBasis.jugfrei,
            jughann = dtoBasis.jughann,
            kindbetsch = dtoBasis.kindbetsch,
            kindjan = dtoBasis.kindjan,
            komplikat = dtoBasis.komplikat,
            linda = dtoBasis.linda,
            medias = dtoBasis.medias,
            nachsorge = dtoBasis.nachsorge,
            pat_nr = dtoBasis.pat_nr,
            prakt_ueb = dtoBasis.prakt_ueb,
            primas = dtoBasis.primas,
            psych_them = dtoBasis.psych_them,
            pump_schul = dtoBasis.pump_schul,
            rauchen = dtoBasis.rauchen,
            sch_art = dtoBasis.sch_art,
            sch_komm = dtoBasis.sch_komm,
            sch_nicht = dtoBasis.sch_nicht,
            sch_von = dtoBasis.sch_von,
            schulart = dtoBasis.schulart,
            schuldat = dtoBasis.schuldat,
            selbstkont = dtoBasis.selbstkont,
            sgs = dtoBasis.sgs,
            signatur = dtoBasis.signatur,
            spectrum = dtoBasis.spectrum,
            subito = dtoBasis.subito,
            zi1 = dtoBasis.zi1,
            zi2mins = dtoBasis.zi2mins,
            zi2oins = dtoBasis.zi2oins,
            zoliakie = dtoBasis.zoliakie};
         return dboBasis;
      }
      #endregion

      #region UmwandlungListeDTODBO
      /// <summary>
      /// Es erfolgt die Umwandlung DTO Liste in DBO Liste
      /// </summary>
      /// <param name="listeDtoBasis">Liste des DTO Objektes</param>
      /// <returns>Liste des DBO Objektes in der Server Datenbank</returns>
      public List<schulungDBO> UmwandlungListeDTODBO(
         List<schulungDTO> listeDtoBasis)
      {
         // listeDtoBasis is already a List, so ToList produces a copy that ConvertAll then maps,
         // and the caller's list stays unchanged. A null list throws ArgumentNullException from
         // ToList and an empty one gives an empty result. The n-th DTO becomes the n-th DBO.
         return listeDtoBasis.ToList().ConvertAll( x=>
            UmwandlungDTODBO(x));
      }
      #endregion

      #region UmwandlungDBODTO
      /// <summary>
      /// Die Umwandlung der Datenbasis in das Versendungsmodell
      /// =>UmwandlungDatenbankBasisDTO
      /// </summary>
      /// <param name="dboBasis">Datenbankbasis als DBO Objekt</param>
      /// <returns>Übertragungsobjekt DTO</returns>
      public schulungDTO UmwandlungDBODTO(
         schulungDBO dboBasis)
      {
         // Mirror of UmwandlungDTODBO: a new DTO receives each listed DBO field, with sch_komm as
         // the plain value the DBO holds. Because the DBO already stores the unwrapped value, the
         // converter on the record side is resolved earlier, in UmwandlungDatenbankBasisDBO, not
         // here.
         var dtoBasis = new schulungDTO()
         {
            anpass_th = dboBasis.anpass_th,
            auf_dat = dboBasis.auf_dat,
            barfuss = dboBasis.barfuss,
            bewegung = dboBasis.bewegung,
            bgat = dboBasis.bgat,
            botleben = dboBasis.botleben,
            dauer = dboBasis.dauer,
            delfin = dboBasis.delfin,
            diab_empf = dboBasis.diab_empf,
            diamand = dboBasis.diamand,
            disko = dboBasis.disko,
            eigenes = dboBasis.eigenes,
            eltheck = dboBasis.eltheck,
            eltlang = dboBasis.eltlang,
            erlebnis = dboBasis.erlebnis,
            flash = dboBasis.flash,
            fuehrers = dboBasis.fuehrers,
            fusspflege = dboBasis.fusspflege,
            gedimuk = dboBasis.gedimuk,
            ges_essen = dboBasis.ges_essen,
            gewichtred = dboBasis.gewichtred,
            grundlagen = dboBasis.grundlagen,
            hyp_empf = dboBasis.hyp_empf,
            hyp_schul = dboBasis.hyp_schul,
            hypoglyk = dboBasis.hypoglyk,
            hypos = dboBasis.hypos,
            hypowahrne = dboBasis.hypowahrne,
            initial = dboBasis.initial,
            jugfrei = dboBasis.jugfrei,
            jughann = dboBasis.jughann,
            kindbetsch = dboBasis.kindbetsch,
            kindjan = dboBasis.kindjan,
            komplikat = dboBasis.komplikat,
            linda = dboBasis.linda,
            medias = dboBasis.medias,
            nachsorge = dboBasis.nachsorge,
            pat_nr = dboBasis.pat_nr,
            prakt_ueb = dboBasis.prakt_ueb,
            primas = dboBasis.primas,
            psych_them = dboBasis.psych_them,
            pump_schul = dboBasis.pump_schul,
            rauchen = dboBasis.rauchen,
            sch_art = dboBasis.sch_art,
            sch_komm = dboBasis.sch_komm,
            sch_nicht = dboBasis.sch_nicht,
            sch_von = dboBasis.sch_von,
            schulart = dboBasis.schulart,
            schuldat = dboBasis.schuldat,
            selbstkont = dboBasis.selbstkont,
            sgs = dboBasis.sgs,
            signatur = dboBasis.signatur,
            spectrum = dboBasis.spectrum,
            subito = dboBasis.subito,
            zi1 = dboBasis.zi1,
            zi2mins = dboBasis.zi2mins,
            zi2oins = dboBasis.zi2oins,
            zoliakie = dboBasis.zoliakie
         };
         // The DBO is only read, so it can still be converted back into a record or converted
         // again after this call.
         return dtoBasis;
      }
      /// <summary>
      /// Die Umwandlung der Datenbasisliste in das Versendungsmodellliste
      /// =>UmwandlungListeDatenbankBasisListeDTO
      /// </summary>
      /// <param name="listeDboBasis">Datenbankbasismodell als Listeation</param>
      /// <returns>MusterTransferModell als Liste</returns>
      public IList<schulungDTO> UmwandlungListeDBODTO(IList<schulungDBO> listeDboBasis)
      {
         // ToList copies the IList, whatever its concrete type (an array, for example), into a
         // List<schulungDBO> so that ConvertAll is available. Each DBO is then mapped through
         // UmwandlungDBODTO in enumeration order. Null input throws ArgumentNullException, and an
         // empty input returns an empty list.
         return listeDboBasis.ToList().ConvertAll(x =>
            UmwandlungDBODTO(x));
      }
      #endregion

      #endregion
   }
   #endregion
}
