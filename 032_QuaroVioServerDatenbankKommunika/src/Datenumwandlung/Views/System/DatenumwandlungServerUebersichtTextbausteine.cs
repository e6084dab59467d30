using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.Datenumwandlung;
using QuaroVio.Server.Allgemein.Funktionen.Datenumwandlung.Interfaces;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Datenbank.Basisklassen;
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Kommunikation.Datenkontrakt;
using QuaroVio.Server.Daten.Kommunikation.Views.System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.System
{
    /// <summary>
    /// stellt die Schnittstellendatenumwandlung uebersicht_textbauDBO dar
    /// </summary>
    public class DatenumwandlungServerUebersichtTextbausteine : IDatenumwandlungDatenbankBasisDBO<uebersicht_textbau, uebersicht_textbauDBO>, IDatenumwandlungDBODTO<uebersicht_textbauDBO, QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_textbauDTO>
    {
        #region uebersicht_textbauDBO - Oeffentlich Datenumwandlungen
        /// <summary>
        /// einen einzelnen Datensatz aus der Basisklasse in ein DBO umwandeln
        /// </summary>
        /// <param name="datensatzBasis">vorliegender Datensatz der Basisklasse</param>
        /// <returns>umgewandeltes DBO-Objekt</returns>
        public uebersicht_textbauDBO UmwandlungDatenbankBasisDBO(uebersicht_textbau datensatzBasis)
        {
            // bezeich and inhalt are read from InitialerWert.Wert of their wrappers, while kontext
            // and tb_id are copied directly. A null wrapper or a null InitialerWert throws
            // NullReferenceException regardless of build type.
            Debug.Assert(datensatzBasis != null, "DatenumwandlungServerUebersichtTextbausteine: UmwandlungDatenbankBasisDBO - Der uebergebene datensatzBasis ist Null (ungueltig)");

            // uebersicht_textbauDBO zurueckgeben
            return new uebersicht_textbauDBO()
            {
                    bezeich =  datensatzBasis.bezeich.InitialerWert.Wert ,
                    inhalt =  datensatzBasis.inhalt.InitialerWert.Wert ,
                    kontext =  datensatzBasis.kontext,
                    tb_id =  datensatzBasis.tb_id  
                                };
        }

        /// <summary>
        /// eine Liste von Datensätzen aus der Basisklasse in DBOs umwandeln
        /// </summary>
        /// <param name="listeDatensatzBasis">vorliegende Liste mit Datensätzen der Basisklasse</param>
        /// <returns>Liste der umgewandelten DBO-Objekte</returns>
        public IList<uebersicht_textbauDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_textbau> listeDatensatzBasis)
        {
            // ToList runs a deferred query exactly once and fixes the order before conversion. An
            // empty sequence yields an empty list, and a null sequence throws
            // ArgumentNullException once assertions are compiled out.
            Debug.Assert(listeDatensatzBasis != null, "DatenumwandlungServerUebersichtTextbausteine: UmwandlungListeDatenbankBasisDBO - Der uebergebene listeDatensatzBasis ist Null (ungueltig)");

            // Liste der uebersicht_textbauDBO zurueckgeben
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
        #endregion

        #region DBO - Oeffentlich Datenrueckumwandlungen
        /// <summary>
        /// einen einzelnen Datenbankbasis-Datensatz aus einem DBO in die Basis umwandeln
        /// </summary>
        /// <param name="dboBasis">vorliegendes DBO-Objekt</param>
        /// <returns>umgewandelter Datensatz der Basisklasse</returns>
        public uebersicht_textbau UmwandlungDBODatenbankBasis(uebersicht_textbauDBO dboBasis)
        {
            // Only bezeich and inhalt get a new VerschluesselungTextKonvertierer around a new
            // WertDatenbank, one per call and never shared between records. kontext and tb_id stay
            // unwrapped, so only the first two are wrapped on the database side.
            Debug.Assert(dboBasis != null, "DatenumwandlungServerUebersichtTextbausteine: UmwandlungDBODatenbankBasis - Der uebergebene dboBasis ist Null (ungueltig)");

            // uebersicht_textbau zurueckgeben
            return new uebersicht_textbau()
            {
                    bezeich =  new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.bezeich))  ,
                    inhalt =  new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.inhalt))  ,
                    kontext =  dboBasis.kontext,
                    tb_id =  dboBasis.tb_id  
                                };
        }

        /// <summary>
        /// eine Liste von Basisdatensätzen aus einer Liste von DBOs umwandeln
        /// </summary>
        /// <param name="listeDboBasis">vorliegende Liste mit Basisdatensätze aus denen DBOs erstellt wurden</param>
        /// <returns>Liste der umgewandelten Basisklassen-Datensätze</returns>
        public List<uebersicht_textbau> UmwandlungListeDBODatenbankBasis(List<uebersicht_textbauDBO> listeDboBasis)
        {
            // ConvertAll is called on the caller's List without copying it first. In release
            // builds, null input gives a NullReferenceException rather than an
            // ArgumentNullException. The result keeps the input order.
            Debug.Assert(listeDboBasis != null, "DatenumwandlungServerUebersichtTextbausteine: UmwandlungListeDBODatenbankBasis - Der uebergebene listeDboBasis ist Null (ungueltig)");

            // Liste der uebersicht_textbau zurueckgeben
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        #endregion

        #region DTO - Oeffentlich Datenumwandlungen
        /// <summary>
        /// einen einzelnen Datensatz aus einem DTO in ein DBO umwandeln
        /// </summary>
        /// <param name="dtoBasis">vorliegendes DTO-Objekt</param>
        /// <returns>umgewandeltes DBO-Objekt</returns>
        public uebersicht_textbauDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_textbauDTO dtoBasis)
        {
            // All four members are copied from the client as sent, with the strings kept in plain
            // form. Wrapping is added only when converting to the row type, and nothing is
            // validated here.
            Debug.Assert(dtoBasis != null, "DatenumwandlungServerUebersichtTextbausteine: UmwandlungDTODBO - Der uebergebene dtoBasis ist Null (ungueltig)");

            // uebersicht_textbauDBO zurueckgeben
            return new uebersicht_textbauDBO()
            {
                    bezeich =  dtoBasis.bezeich,
                    inhalt =  dtoBasis.inhalt,
                    kontext =  dtoBasis.kontext,
                    tb_id =  dtoBasis.tb_id  
                                };
        }

        /// <summary>
        /// eine Liste von DTOs in DBOs umwandeln
        /// </summary>
        /// <param name="listeDtoBasis">vorliegende Liste mit DTO-Objekten</param>
        /// <returns>Liste der umgewandelten DBO-Objekte</returns>
        public List<uebersicht_textbauDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_textbauDTO> listeDtoBasis)
        {
            // The List parameter is copied by ToList before conversion. A null element fails
            // inside UmwandlungDTODBO, and an empty list gives an empty list.
            Debug.Assert(listeDtoBasis != null, "DatenumwandlungServerUebersichtTextbausteine: UmwandlungListeDTODBO - Der uebergebene listeDtoBasis ist Null (ungueltig)");

            // Liste der uebersicht_textbauDBO zurueckgeben
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// einen einzelnen Datensatz aus einem DBO in ein DTO umwandeln
        /// </summary>
        /// <param name="dboBasis">vorliegendes DBO-Objekt</param>
        /// <returns>umgewandeltes DTO-Objekt</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_textbauDTO UmwandlungDBODTO(uebersicht_textbauDBO dboBasis)
        {
            // The same four members as in UmwandlungDTODBO are copied, so DTO to DBO to DTO
            // returns equal values. A null dboBasis is caught only in debug builds.
            Debug.Assert(dboBasis != null, "DatenumwandlungServerUebersichtTextbausteine: UmwandlungDBODTO - Der uebergebene dboBasis ist Null (ungueltig)");

            // uebersicht_textbauDTO zurueckgeben
            return new QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_textbauDTO()
            {
                    bezeich =  dboBasis.bezeich,
                    inhalt =  dboBasis.inhalt,
                    kontext =  dboBasis.kontext,
                    tb_id =  dboBasis.tb_id  
                                };
        }

        /// <summary>
        /// eine Liste von DBOs in DTOs umwandeln
        /// </summary>
        /// <param name="listeDboBasis">vorliegende Liste mit DBO-Objekten</param>
        /// <returns>Liste der umgewandelten DTO-Objekte</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_textbauDTO> UmwandlungListeDBODTO(IList<uebersicht_textbauDBO> listeDboBasis)
        {
            // Any IList, including an array, is copied into a List so that ConvertAll can be used.
            // Order is preserved, and null input throws ArgumentNullException in release builds.
            Debug.Assert(listeDboBasis != null, "DatenumwandlungServerUebersichtTextbausteine: UmwandlungListeDBODTO - Der uebergebene listeDboBasis ist Null (ungueltig)");

            // Liste der uebersicht_textbauDTO zurueckgeben
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion
    }
}
