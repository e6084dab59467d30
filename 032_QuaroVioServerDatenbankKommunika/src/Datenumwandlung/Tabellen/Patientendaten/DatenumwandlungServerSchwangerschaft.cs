/*
 * Converts pregnancy records between the database record type aktschw, the server DBO aktschwDBO
 * and the transfer type aktschwDTO. Each single-object method creates a new target and copies the
 * fields by name in one object initializer, converting no value along the way. Each list method
 * runs its elements through the matching single-object method with ConvertAll, keeping count and
 * order. The DBO sits between the other two shapes, so a record reaches a DTO as record, then DBO,
 * then DTO, and comes back the same way in reverse. The class keeps no state, so calls are
 * independent and need no particular order.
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
   #region DatenumwandlungServerSchwangerschaft
   /// <summary>
   /// No field of this table goes through a converter, so all four single-object directions are
   /// plain assignments. A round trip from record to DBO to record carries the same field values
   /// into a new object.
   /// </summary>
   public class DatenumwandlungServerSchwangerschaft:
      IDatenumwandlungDatenbankBasisDBO<aktschw, aktschwDBO>,
      IDatenumwandlungDBODTO<aktschwDBO, aktschwDTO>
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
      public aktschwDBO UmwandlungDatenbankBasisDBO(aktschw datensatzBasis)
      {
         // Field values go from the record onto a new aktschwDBO without change or check, and the
         // record is only read. A field added to aktschw or aktschwDBO must be listed here and in
         // the other three single-object methods. Otherwise that direction leaves the target
         // property at whatever the DBO constructor set.
         aktschwDBO zielDboBasis = new aktschwDBO()
         {
            aborte = datensatzBasis.aborte,
            atemnot = datensatzBasis.atemnot,
            auf_dat = datensatzBasis.auf_dat,
            einleit = datensatzBasis.einleit,
            entbindung = datensatzBasis.entbindung,
            fehlbild1 = datensatzBasis.fehlbild1,
            fehlbild2 = datensatzBasis.fehlbild2,
            fehlbild3 = datensatzBasis.fehlbild3,
            fetale_ret = datensatzBasis.fetale_ret,
            g_woche = datensatzBasis.g_woche,
            geb_art = datensatzBasis.geb_art,
            geburtsgew = datensatzBasis.geburtsgew,
            hydramnion = datensatzBasis.hydramnion,
            kfehlbild1 = datensatzBasis.kfehlbild1,
            kfehlbild2 = datensatzBasis.kfehlbild2,
            kfehlbild3 = datensatzBasis.kfehlbild3,
            makrosomie = datensatzBasis.makrosomie,
            medikament = datensatzBasis.medikament,
            misbild = datensatzBasis.misbild,
            neonat_cal = datensatzBasis.neonat_cal,
            neonat_hyp = datensatzBasis.neonat_hyp,
            normal = datensatzBasis.normal,
            oligohydra = datensatzBasis.oligohydra,
            pat_nr = datensatzBasis.pat_nr,
            peri_tod = datensatzBasis.peri_tod,
            plaz_insuf = datensatzBasis.plaz_insuf,
            risiko_amb = datensatzBasis.risiko_amb,
            schw_ende = datensatzBasis.schw_ende,
            schw_woche = datensatzBasis.schw_woche,
            signatur = datensatzBasis.signatur,
            stero_ambr = datensatzBasis.stero_ambr,
            stoffweopt = datensatzBasis.stoffweopt,
            tokolyse = datensatzBasis.tokolyse,
            ultrasch_1 = datensatzBasis.ultrasch_1,
            ultrasch_2 = datensatzBasis.ultrasch_2,
            ultrasch_3 = datensatzBasis.ultrasch_3,
            zeit_tage = datensatzBasis.zeit_tage
         };
         return zielDboBasis;

      }
      #endregion

      #region UmwandlungListeDatenbankBasisDBO
      /// <summary>
      /// Es erfolgt die Umwandlung als eine Liste von Objekten
      /// </summary>
      /// <param name="listeDatensatzBasis">Liste des Datensatz Objektes</param>
      /// <returns>Liste des DBO Objektes</returns>
      public IList<aktschwDBO> UmwandlungListeDatenbankBasisDBO(
         IEnumerable<aktschw> listeDatensatzBasis)
      {
         // ToList runs the input sequence once, so any deferred query behind it executes here, and
         // it throws ArgumentNullException when the sequence is null. ConvertAll maps element by
         // element in order: two records give two DBOs in the same order, and an empty input gives
         // an empty list. A null element makes UmwandlungDatenbankBasisDBO throw, which ends the
         // whole call.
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
      public aktschw UmwandlungDBODatenbankBasis(aktschwDBO dboBasis)
      {
         // Builds a new aktschw from the DBO, using the same fields as UmwandlungDatenbankBasisDBO
         // in the opposite direction. A null DBO throws NullReferenceException when aborte, the
         // first field, is read.
         aktschw datensatzBasis = new aktschw()
         {
            aborte = dboBasis.aborte,
            atemnot = dboBasis.atemnot,
            auf_dat = dboBasis.auf_dat,
            einleit = dboBasis.einleit,
            entbindung = dboBasis.entbindung,
            fehlbild1 = dboBasis.fehlbild1,
            fehlbild2 = dboBasis.fehlbild2,
            fehlbild3 = dboBasis.fehlbild3,
            fetale_ret = dboBasis.fetale_ret,
            g_woche = dboBasis.g_woche,
            geb_art = dboBasis.geb_art,
            geburtsgew = dboBasis.geburtsgew,
            hydramnion = dboBasis.hydramnion,
            kfehlbild1 = dboBasis.kfehlbild1,
            kfehlbild2 = dboBasis.kfehlbild2,
            kfehlbild3 = dboBasis.kfehlbild3,
            makrosomie = dboBasis.makrosomie,
            medikament = dboBasis.medikament,
            misbild = dboBasis.misbild,
            neonat_cal = dboBasis.neonat_cal,
            neonat_hyp = dboBasis.neonat_hyp,
            normal = dboBasis.normal,
            oligohydra = dboBasis.oligohydra,
            pat_nr = dboBasis.pat_nr,
            peri_tod = dboBasis.peri_tod,
            plaz_insuf = dboBasis.plaz_insuf,
            risiko_amb = dboBasis.risiko_amb,
            schw_ende = dboBasis.schw_ende,
            schw_woche = dboBasis.schw_woche,
            signatur = dboBasis.signatur,
            stero_ambr = dboBasis.stero_ambr,
            stoffweopt = dboBasis.stoffweopt,
            tokolyse = dboBasis.tokolyse,
            ultrasch_1 = dboBasis.ultrasch_1,
            ultrasch_2 = dboBasis.ultrasch_2,
            ultrasch_3 = dboBasis.ultrasch_3,
            zeit_tage = dboBasis.zeit_tage
         };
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
      public List<aktschw> UmwandlungListeDBODatenbankBasis(List<aktschwDBO> listeDboBasis)
      {

         // ConvertAll is called on the argument directly, so a null list fails with
         // NullReferenceException instead of the ArgumentNullException that the ToList-based
         // methods give. The result is still a new list, and the argument stays unchanged.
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
      public aktschwDBO UmwandlungDTODBO(aktschwDTO dtoBasis)
      {
         // Copies each listed DTO field onto a new DBO with plain assignments. Values from the
         // transfer side are not checked or adjusted before they reach the DBO.
         var dboBasis = new aktschwDBO(){aborte = dtoBasis.aborte,
            atemnot = dtoBasis.atemnot,
            auf_dat = dtoBasis.auf_dat,
            einleit = dtoBasis.einleit,
            entbindung = dtoBasis.entbindung,
            fehlbild1 = dtoBasis.fehlbild1,
            fehlbild2 = dtoBasis.fehlbild2,
            fehlbild3 = dtoBasis.fehlbild3,
            fetale_ret = dtoBasis.fetale_ret,
            g_woche = dtoBasis.g_woche,
            geb_art = dtoBasis.geb_art,
            geburtsgew = dtoBasis.geburtsgew,
            hydramnion = dtoBasis.hydramnion,
            kfehlbild1 = dtoBasis.kfehlbild1,
            kfehlbild2 = dtoBasis.kfehlbild2,
            kfehlbild3 = dtoBasis.kfehlbild3,
            makrosomie = dtoBasis.makrosomie,
            medikament = dtoBasis.medikament,
            misbild = dtoBasis.misbild,
            neonat_cal = dtoBasis.neonat_cal,
            neonat_hyp = dtoBasis.neonat_hyp,
            normal = dtoBasis.normal,
            oligohydra = dtoBasis.oligohydra,
            pat_nr = dtoBasis.pat_nr,
            peri_tod = dtoBasis.peri_tod,
            plaz_insuf = dtoBasis.plaz_insuf,
            risiko_amb = dtoBasis.risiko_amb,
            schw_ende = dtoBasis.schw_ende,
            schw_woche = dtoBasis.schw_woche,
            signatur = dtoBasis.signatur,
            stero_ambr = dtoBasis.stero_ambr,
            stoffweopt = dtoBasis.stoffweopt,
            tokolyse = dtoBasis.tokolyse,
            ultrasch_1 = dtoBasis.ultrasch_1,
            ultrasch_2 = dtoBasis.ultrasch_2,
            ultrasch_3 = dtoBasis.ultrasch_3,
            zeit_tage = dtoBasis.zeit_tage};
         return dboBasis;
      }
      #endregion

      #region UmwandlungListeDTODBO
      /// <summary>
      /// Es erfolgt die Umwandlung DTO Liste in DBO Liste
      /// </summary>
      /// <param name="listeDtoBasis">Liste des DTO Objektes</param>
      /// <returns>Liste des DBO Objektes in der Server Datenbank</returns>
      public List<aktschwDBO> UmwandlungListeDTODBO(
         List<aktschwDTO> listeDtoBasis)
      {
         // ToList copies the given list before ConvertAll maps it, so the result is a separate
         // list of new DBOs in input order. Null input throws ArgumentNullException, and an empty
         // list returns an empty list.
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
      public aktschwDTO UmwandlungDBODTO(
         aktschwDBO dboBasis)
      {
         // Creates the transfer object from the DBO field by field. The DBO is only read and the
         // DTO is new, so reassigning a property of the returned DTO does not change the DBO. A
         // null DBO throws NullReferenceException on the first read.
         var dtoBasis = new aktschwDTO()
         {
            aborte = dboBasis.aborte,
            atemnot = dboBasis.atemnot,
            auf_dat = dboBasis.auf_dat,
            einleit = dboBasis.einleit,
            entbindung = dboBasis.entbindung,
            fehlbild1 = dboBasis.fehlbild1,
            fehlbild2 = dboBasis.fehlbild2,
            fehlbild3 = dboBasis.fehlbild3,
            fetale_ret = dboBasis.fetale_ret,
            g_woche = dboBasis.g_woche,
            geb_art = dboBasis.geb_art,
            geburtsgew = dboBasis.geburtsgew,
            hydramnion = dboBasis.hydramnion,
            kfehlbild1 = dboBasis.kfehlbild1,
            kfehlbild2 = dboBasis.kfehlbild2,
            kfehlbild3 = dboBasis.kfehlbild3,
            makrosomie = dboBasis.makrosomie,
            medikament = dboBasis.medikament,
            misbild = dboBasis.misbild,
            neonat_cal = dboBasis.neonat_cal,
            neonat_hyp = dboBasis.neonat_hyp,
            normal = dboBasis.normal,
            oligohydra = dboBasis.oligohydra,
            pat_nr = dboBasis.pat_nr,
            peri_tod = dboBasis.peri_tod,
            plaz_insuf = dboBasis.plaz_insuf,
            risiko_amb = dboBasis.risiko_amb,
            schw_ende = dboBasis.schw_ende,
            schw_woche = dboBasis.schw_woche,
            signatur = dboBasis.signatur,
            stero_ambr = dboBasis.stero_ambr,
            stoffweopt = dboBasis.stoffweopt,
            tokolyse = dboBasis.tokolyse,
            ultrasch_1 = dboBasis.ultrasch_1,
            ultrasch_2 = dboBasis.ultrasch_2,
            ultrasch_3 = dboBasis.ultrasch_3,
            zeit_tage = dboBasis.zeit_tage
         };
         return dtoBasis;
      }
      /// <summary>
      /// Die Umwandlung der Datenbasisliste in das Versendungsmodellliste
      /// =>UmwandlungListeDatenbankBasisListeDTO
      /// </summary>
      /// <param name="listeDboBasis">Datenbankbasismodell als Listeation</param>
      /// <returns>MusterTransferModell als Liste</returns>
      public IList<aktschwDTO> UmwandlungListeDBODTO(IList<aktschwDBO> listeDboBasis)
      {
         // Accepts any IList<aktschwDBO>, an array for example, and copies it into a List with
         // ToList so that ConvertAll can be used. Each DBO is mapped through UmwandlungDBODTO in
         // enumeration order, and the new list is returned as IList.
         return listeDboBasis.ToList().ConvertAll(x =>
            UmwandlungDBODTO(x));
      }
      #endregion

      #endregion
   }
   #endregion
}
