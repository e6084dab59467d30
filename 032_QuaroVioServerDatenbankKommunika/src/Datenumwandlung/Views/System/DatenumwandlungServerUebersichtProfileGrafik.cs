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
    /// stellt die Schnittstellendatenumwandlung uebersicht_profile_grafikDBO dar
    /// </summary>
    public class DatenumwandlungServerUebersichtProfileGrafik : IDatenumwandlungDatenbankBasisDBO<uebersicht_profile_grafik, uebersicht_profile_grafikDBO>, IDatenumwandlungDBODTO<uebersicht_profile_grafikDBO, QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_grafikDTO>
    {
        #region uebersicht_profile_grafikDBO - Oeffentlich Datenumwandlungen
        /// <summary>
        /// einen einzelnen Datensatz aus der Basisklasse in ein DBO umwandeln
        /// </summary>
        /// <param name="datensatzBasis">vorliegender Datensatz der Basisklasse</param>
        /// <returns>umgewandeltes DBO-Objekt</returns>
        public uebersicht_profile_grafikDBO UmwandlungDatenbankBasisDBO(uebersicht_profile_grafik datensatzBasis)
        {
            // Debug.Assert only runs in debug builds. In a release build a null record is not
            // caught here, and the member access below throws a NullReferenceException instead.
            // Only id and name are carried over, so any other member of the row is not part of the
            // DBO.
            Debug.Assert(datensatzBasis != null, "DatenumwandlungServerUebersichtProfileGrafik: UmwandlungDatenbankBasisDBO - Der uebergebene datensatzBasis ist Null (ungueltig)");

            // uebersicht_profile_grafikDBO zurueckgeben
            return new uebersicht_profile_grafikDBO()
            {
                    id =  datensatzBasis.id,
                    name =  datensatzBasis.name  
                                };
        }

        /// <summary>
        /// eine Liste von Datensätzen aus der Basisklasse in DBOs umwandeln
        /// </summary>
        /// <param name="listeDatensatzBasis">vorliegende Liste mit Datensätzen der Basisklasse</param>
        /// <returns>Liste der umgewandelten DBO-Objekte</returns>
        public IList<uebersicht_profile_grafikDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_profile_grafik> listeDatensatzBasis)
        {
            // ToList materialises the sequence first, so a deferred query runs exactly once and
            // the result is a new list in source order. An empty sequence gives an empty list. In
            // release builds a null sequence makes ToList throw ArgumentNullException, and a null
            // element fails in the single-record conversion.
            Debug.Assert(listeDatensatzBasis != null, "DatenumwandlungServerUebersichtProfileGrafik: UmwandlungListeDatenbankBasisDBO - Der uebergebene listeDatensatzBasis ist Null (ungueltig)");

            // Liste der uebersicht_profile_grafikDBO zurueckgeben
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
        #endregion

        #region DBO - Oeffentlich Datenrueckumwandlungen
        /// <summary>
        /// einen einzelnen Datenbankbasis-Datensatz aus einem DBO in die Basis umwandeln
        /// </summary>
        /// <param name="dboBasis">vorliegendes DBO-Objekt</param>
        /// <returns>umgewandelter Datensatz der Basisklasse</returns>
        public uebersicht_profile_grafik UmwandlungDBODatenbankBasis(uebersicht_profile_grafikDBO dboBasis)
        {
            // This is the reverse of the row-to-DBO mapping and copies the same two members, id
            // and name. As a result, row to DBO to row keeps both values unchanged. A null
            // argument is only reported in debug builds; otherwise it fails on the first member
            // access.
            Debug.Assert(dboBasis != null, "DatenumwandlungServerUebersichtProfileGrafik: UmwandlungDBODatenbankBasis - Der uebergebene dboBasis ist Null (ungueltig)");

            // uebersicht_profile_grafik zurueckgeben
            return new uebersicht_profile_grafik()
            {
                    id =  dboBasis.id,
                    name =  dboBasis.name  
                                };
        }

        /// <summary>
        /// eine Liste von Basisdatensätzen aus einer Liste von DBOs umwandeln
        /// </summary>
        /// <param name="listeDboBasis">vorliegende Liste mit Basisdatensätze aus denen DBOs erstellt wurden</param>
        /// <returns>Liste der umgewandelten Basisklassen-Datensätze</returns>
        public List<uebersicht_profile_grafik> UmwandlungListeDBODatenbankBasis(List<uebersicht_profile_grafikDBO> listeDboBasis)
        {
            // Unlike the other list methods, this one calls ConvertAll directly on the given List
            // without copying it first. A null list passed in a release build raises a
            // NullReferenceException rather than an ArgumentNullException. The result is still a
            // new list in the same order, and an empty list gives an empty list.
            Debug.Assert(listeDboBasis != null, "DatenumwandlungServerUebersichtProfileGrafik: UmwandlungListeDBODatenbankBasis - Der uebergebene listeDboBasis ist Null (ungueltig)");

            // Liste der uebersicht_profile_grafik zurueckgeben
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        #endregion

        #region DTO - Oeffentlich Datenumwandlungen
        /// <summary>
        /// einen einzelnen Datensatz aus einem DTO in ein DBO umwandeln
        /// </summary>
        /// <param name="dtoBasis">vorliegendes DTO-Objekt</param>
        /// <returns>umgewandeltes DBO-Objekt</returns>
        public uebersicht_profile_grafikDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_grafikDTO dtoBasis)
        {
            // Incoming client objects are copied member for member, with no validation of id or
            // name beyond the debug-only null check. Values arriving from the client reach the DBO
            // exactly as sent.
            Debug.Assert(dtoBasis != null, "DatenumwandlungServerUebersichtProfileGrafik: UmwandlungDTODBO - Der uebergebene dtoBasis ist Null (ungueltig)");

            // uebersicht_profile_grafikDBO zurueckgeben
            return new uebersicht_profile_grafikDBO()
            {
                    id =  dtoBasis.id,
                    name =  dtoBasis.name  
                                };
        }

        /// <summary>
        /// eine Liste von DTOs in DBOs umwandeln
        /// </summary>
        /// <param name="listeDtoBasis">vorliegende Liste mit DTO-Objekten</param>
        /// <returns>Liste der umgewandelten DBO-Objekte</returns>
        public List<uebersicht_profile_grafikDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_grafikDTO> listeDtoBasis)
        {
            // The parameter is already a List, so ToList only makes a copy before ConvertAll.
            // Changes to the caller's list after this call do not affect the result. A null
            // element inside the list is passed on and fails in UmwandlungDTODBO.
            Debug.Assert(listeDtoBasis != null, "DatenumwandlungServerUebersichtProfileGrafik: UmwandlungListeDTODBO - Der uebergebene listeDtoBasis ist Null (ungueltig)");

            // Liste der uebersicht_profile_grafikDBO zurueckgeben
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// einen einzelnen Datensatz aus einem DBO in ein DTO umwandeln
        /// </summary>
        /// <param name="dboBasis">vorliegendes DBO-Objekt</param>
        /// <returns>umgewandeltes DTO-Objekt</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_grafikDTO UmwandlungDBODTO(uebersicht_profile_grafikDBO dboBasis)
        {
            // The DTO gets the same two members as the DBO, so DTO to DBO to DTO returns equal
            // values. The only guard against a null argument is the debug-only assertion.
            Debug.Assert(dboBasis != null, "DatenumwandlungServerUebersichtProfileGrafik: UmwandlungDBODTO - Der uebergebene dboBasis ist Null (ungueltig)");

            // uebersicht_profile_grafikDTO zurueckgeben
            return new QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_grafikDTO()
            {
                    id =  dboBasis.id,
                    name =  dboBasis.name  
                                };
        }

        /// <summary>
        /// eine Liste von DBOs in DTOs umwandeln
        /// </summary>
        /// <param name="listeDboBasis">vorliegende Liste mit DBO-Objekten</param>
        /// <returns>Liste der umgewandelten DTO-Objekte</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_grafikDTO> UmwandlungListeDBODTO(IList<uebersicht_profile_grafikDBO> listeDboBasis)
        {
            // ToList turns any IList implementation, for example an array, into a List so that
            // ConvertAll can be used. Order is preserved, an empty input gives an empty result,
            // and in release builds null input throws ArgumentNullException from ToList.
            Debug.Assert(listeDboBasis != null, "DatenumwandlungServerUebersichtProfileGrafik: UmwandlungListeDBODTO - Der uebergebene listeDboBasis ist Null (ungueltig)");

            // Liste der uebersicht_profile_grafikDTO zurueckgeben
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion
    }

}
