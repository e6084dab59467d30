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
    /// stellt die Schnittstellendatenumwandlung uebersicht_serienbriefeDBO dar
    /// </summary>
    public class DatenumwandlungServerUebersichtSerienbriefe : IDatenumwandlungDatenbankBasisDBO<uebersicht_serienbriefe, uebersicht_serienbriefeDBO>, IDatenumwandlungDBODTO<uebersicht_serienbriefeDBO, QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_serienbriefeDTO>
    {
        #region uebersicht_serienbriefeDBO - Oeffentlich Datenumwandlungen
        /// <summary>
        /// einen einzelnen Datensatz aus der Basisklasse in ein DBO umwandeln
        /// </summary>
        /// <param name="datensatzBasis">vorliegender Datensatz der Basisklasse</param>
        /// <returns>umgewandeltes DBO-Objekt</returns>
        public uebersicht_serienbriefeDBO UmwandlungDatenbankBasisDBO(uebersicht_serienbriefe datensatzBasis)
        {
            // bezeich and inhalt in the row are wrapper objects, and the DBO receives the string
            // stored in InitialerWert.Wert of each one. If either wrapper or its InitialerWert is
            // null, this throws NullReferenceException even in release builds. sb_id is copied as
            // is.
            Debug.Assert(datensatzBasis != null, "DatenumwandlungServerUebersichtSerienbriefe: UmwandlungDatenbankBasisDBO - Der uebergebene datensatzBasis ist Null (ungueltig)");

            // uebersicht_serienbriefeDBO zurueckgeben
            return new uebersicht_serienbriefeDBO()
            {
                    bezeich =  datensatzBasis.bezeich.InitialerWert.Wert ,
                    inhalt =  datensatzBasis.inhalt.InitialerWert.Wert ,
                    sb_id =  datensatzBasis.sb_id  
                                };
        }

        /// <summary>
        /// eine Liste von Datensätzen aus der Basisklasse in DBOs umwandeln
        /// </summary>
        /// <param name="listeDatensatzBasis">vorliegende Liste mit Datensätzen der Basisklasse</param>
        /// <returns>Liste der umgewandelten DBO-Objekte</returns>
        public IList<uebersicht_serienbriefeDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_serienbriefe> listeDatensatzBasis)
        {
            // ToList runs a deferred query only once before converting. This matters here, because
            // each element's wrappers are read during conversion. An empty sequence yields an
            // empty list, and null input throws ArgumentNullException when the assertion is
            // compiled out.
            Debug.Assert(listeDatensatzBasis != null, "DatenumwandlungServerUebersichtSerienbriefe: UmwandlungListeDatenbankBasisDBO - Der uebergebene listeDatensatzBasis ist Null (ungueltig)");

            // Liste der uebersicht_serienbriefeDBO zurueckgeben
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
        #endregion

        #region DBO - Oeffentlich Datenrueckumwandlungen
        /// <summary>
        /// einen einzelnen Datenbankbasis-Datensatz aus einem DBO in die Basis umwandeln
        /// </summary>
        /// <param name="dboBasis">vorliegendes DBO-Objekt</param>
        /// <returns>umgewandelter Datensatz der Basisklasse</returns>
        public uebersicht_serienbriefe UmwandlungDBODatenbankBasis(uebersicht_serienbriefeDBO dboBasis)
        {
            // Each call creates a new VerschluesselungTextKonvertierer around a new WertDatenbank
            // for bezeich and inhalt. No wrapper instance is shared between records or reused from
            // an earlier read. A null string in the DBO is passed into WertDatenbank unchanged.
            // sb_id is not wrapped.
            Debug.Assert(dboBasis != null, "DatenumwandlungServerUebersichtSerienbriefe: UmwandlungDBODatenbankBasis - Der uebergebene dboBasis ist Null (ungueltig)");

            // uebersicht_serienbriefe zurueckgeben
            return new uebersicht_serienbriefe()
            {
                    bezeich =  new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.bezeich))  ,
                    inhalt =  new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.inhalt))  ,
                    sb_id =  dboBasis.sb_id  
                                };
        }

        /// <summary>
        /// eine Liste von Basisdatensätzen aus einer Liste von DBOs umwandeln
        /// </summary>
        /// <param name="listeDboBasis">vorliegende Liste mit Basisdatensätze aus denen DBOs erstellt wurden</param>
        /// <returns>Liste der umgewandelten Basisklassen-Datensätze</returns>
        public List<uebersicht_serienbriefe> UmwandlungListeDBODatenbankBasis(List<uebersicht_serienbriefeDBO> listeDboBasis)
        {
            // ConvertAll is called on the given List directly, without a ToList copy. Null input
            // in release builds causes a NullReferenceException. Each element gets its own new
            // wrappers through UmwandlungDBODatenbankBasis, and the order is kept.
            Debug.Assert(listeDboBasis != null, "DatenumwandlungServerUebersichtSerienbriefe: UmwandlungListeDBODatenbankBasis - Der uebergebene listeDboBasis ist Null (ungueltig)");

            // Liste der uebersicht_serienbriefe zurueckgeben
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        #endregion

        #region DTO - Oeffentlich Datenumwandlungen
        /// <summary>
        /// einen einzelnen Datensatz aus einem DTO in ein DBO umwandeln
        /// </summary>
        /// <param name="dtoBasis">vorliegendes DTO-Objekt</param>
        /// <returns>umgewandeltes DBO-Objekt</returns>
        public uebersicht_serienbriefeDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_serienbriefeDTO dtoBasis)
        {
            // On the DTO and DBO side, bezeich and inhalt are plain strings and are copied
            // directly. Wrapping happens only when converting to the row type. Client values are
            // not validated here.
            Debug.Assert(dtoBasis != null, "DatenumwandlungServerUebersichtSerienbriefe: UmwandlungDTODBO - Der uebergebene dtoBasis ist Null (ungueltig)");

            // uebersicht_serienbriefeDBO zurueckgeben
            return new uebersicht_serienbriefeDBO()
            {
                    bezeich =  dtoBasis.bezeich,
                    inhalt =  dtoBasis.inhalt,
                    sb_id =  dtoBasis.sb_id  
                                };
        }

        /// <summary>
        /// eine Liste von DTOs in DBOs umwandeln
        /// </summary>
        /// <param name="listeDtoBasis">vorliegende Liste mit DTO-Objekten</param>
        /// <returns>Liste der umgewandelten DBO-Objekte</returns>
        public List<uebersicht_serienbriefeDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_serienbriefeDTO> listeDtoBasis)
        {
            // The incoming List is copied by ToList before each DTO is converted. A null element
            // fails in UmwandlungDTODBO, and an empty list gives an empty result.
            Debug.Assert(listeDtoBasis != null, "DatenumwandlungServerUebersichtSerienbriefe: UmwandlungListeDTODBO - Der uebergebene listeDtoBasis ist Null (ungueltig)");

            // Liste der uebersicht_serienbriefeDBO zurueckgeben
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// einen einzelnen Datensatz aus einem DBO in ein DTO umwandeln
        /// </summary>
        /// <param name="dboBasis">vorliegendes DBO-Objekt</param>
        /// <returns>umgewandeltes DTO-Objekt</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_serienbriefeDTO UmwandlungDBODTO(uebersicht_serienbriefeDBO dboBasis)
        {
            // The DTO gets the plain strings held in the DBO, not the wrapper objects of the row.
            // Wrapped values therefore only reach the client after UmwandlungDatenbankBasisDBO has
            // read them from InitialerWert.Wert.
            Debug.Assert(dboBasis != null, "DatenumwandlungServerUebersichtSerienbriefe: UmwandlungDBODTO - Der uebergebene dboBasis ist Null (ungueltig)");

            // uebersicht_serienbriefeDTO zurueckgeben
            return new QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_serienbriefeDTO()
            {
                    bezeich =  dboBasis.bezeich,
                    inhalt =  dboBasis.inhalt,
                    sb_id =  dboBasis.sb_id  
                                };
        }

        /// <summary>
        /// eine Liste von DBOs in DTOs umwandeln
        /// </summary>
        /// <param name="listeDboBasis">vorliegende Liste mit DBO-Objekten</param>
        /// <returns>Liste der umgewandelten DTO-Objekte</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_serienbriefeDTO> UmwandlungListeDBODTO(IList<uebersicht_serienbriefeDBO> listeDboBasis)
        {
            // Any IList is copied into a List so that ConvertAll can be used, keeping the order. A
            // null list throws ArgumentNullException from ToList in release builds.
            Debug.Assert(listeDboBasis != null, "DatenumwandlungServerUebersichtSerienbriefe: UmwandlungListeDBODTO - Der uebergebene listeDboBasis ist Null (ungueltig)");

            // Liste der uebersicht_serienbriefeDTO zurueckgeben
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion
    }

}
