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
    /// stellt die Schnittstellendatenumwandlung uebersicht_profile_zusammenfassungDBO dar
    /// </summary>
    public class DatenumwandlungServerUebersichtProfileZusammenfassung : IDatenumwandlungDatenbankBasisDBO<uebersicht_profile_zusammenfassung, uebersicht_profile_zusammenfassungDBO>, IDatenumwandlungDBODTO<uebersicht_profile_zusammenfassungDBO, QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_zusammenfassungDTO>
    {
        #region uebersicht_profile_zusammenfassungDBO - Oeffentlich Datenumwandlungen
        /// <summary>
        /// einen einzelnen Datensatz aus der Basisklasse in ein DBO umwandeln
        /// </summary>
        /// <param name="datensatzBasis">vorliegender Datensatz der Basisklasse</param>
        /// <returns>umgewandeltes DBO-Objekt</returns>
        public uebersicht_profile_zusammenfassungDBO UmwandlungDatenbankBasisDBO(uebersicht_profile_zusammenfassung datensatzBasis)
        {
            // Only bezeich and id_profil are mapped, with no transformation, so the DBO mirrors
            // the row for these two members. A null datensatzBasis is caught only in debug builds.
            // In release builds it throws NullReferenceException when bezeich is read.
            Debug.Assert(datensatzBasis != null, "DatenumwandlungServerUebersichtProfileZusammenfassung: UmwandlungDatenbankBasisDBO - Der uebergebene datensatzBasis ist Null (ungueltig)");

            // uebersicht_profile_zusammenfassungDBO zurueckgeben
            return new uebersicht_profile_zusammenfassungDBO()
            {
                    bezeich =  datensatzBasis.bezeich,
                    id_profil =  datensatzBasis.id_profil  
                                };
        }

        /// <summary>
        /// eine Liste von Datensätzen aus der Basisklasse in DBOs umwandeln
        /// </summary>
        /// <param name="listeDatensatzBasis">vorliegende Liste mit Datensätzen der Basisklasse</param>
        /// <returns>Liste der umgewandelten DBO-Objekte</returns>
        public IList<uebersicht_profile_zusammenfassungDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_profile_zusammenfassung> listeDatensatzBasis)
        {
            // The input may be a deferred query. ToList runs it once and fixes the element order
            // before each record is converted. An empty sequence yields an empty list, and a null
            // sequence throws ArgumentNullException from ToList once the assertion is compiled
            // out.
            Debug.Assert(listeDatensatzBasis != null, "DatenumwandlungServerUebersichtProfileZusammenfassung: UmwandlungListeDatenbankBasisDBO - Der uebergebene listeDatensatzBasis ist Null (ungueltig)");

            // Liste der uebersicht_profile_zusammenfassungDBO zurueckgeben
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
        #endregion

        #region DBO - Oeffentlich Datenrueckumwandlungen
        /// <summary>
        /// einen einzelnen Datenbankbasis-Datensatz aus einem DBO in die Basis umwandeln
        /// </summary>
        /// <param name="dboBasis">vorliegendes DBO-Objekt</param>
        /// <returns>umgewandelter Datensatz der Basisklasse</returns>
        public uebersicht_profile_zusammenfassung UmwandlungDBODatenbankBasis(uebersicht_profile_zusammenfassungDBO dboBasis)
        {
            // This mirrors UmwandlungDatenbankBasisDBO and copies the same members, bezeich and
            // id_profil. A member added to one direction must also be added here, or it will be
            // lost on the way back to the row.
            Debug.Assert(dboBasis != null, "DatenumwandlungServerUebersichtProfileZusammenfassung: UmwandlungDBODatenbankBasis - Der uebergebene dboBasis ist Null (ungueltig)");

            // uebersicht_profile_zusammenfassung zurueckgeben
            return new uebersicht_profile_zusammenfassung()
            {
                    bezeich =  dboBasis.bezeich,
                    id_profil =  dboBasis.id_profil  
                                };
        }

        /// <summary>
        /// eine Liste von Basisdatensätzen aus einer Liste von DBOs umwandeln
        /// </summary>
        /// <param name="listeDboBasis">vorliegende Liste mit Basisdatensätze aus denen DBOs erstellt wurden</param>
        /// <returns>Liste der umgewandelten Basisklassen-Datensätze</returns>
        public List<uebersicht_profile_zusammenfassung> UmwandlungListeDBODatenbankBasis(List<uebersicht_profile_zusammenfassungDBO> listeDboBasis)
        {
            // ConvertAll is called on the caller's List itself, with no ToList copy, which differs
            // from the neighbouring list methods. Null input in release builds therefore throws
            // NullReferenceException. The returned list is new and keeps the input order.
            Debug.Assert(listeDboBasis != null, "DatenumwandlungServerUebersichtProfileZusammenfassung: UmwandlungListeDBODatenbankBasis - Der uebergebene listeDboBasis ist Null (ungueltig)");

            // Liste der uebersicht_profile_zusammenfassung zurueckgeben
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        #endregion

        #region DTO - Oeffentlich Datenumwandlungen
        /// <summary>
        /// einen einzelnen Datensatz aus einem DTO in ein DBO umwandeln
        /// </summary>
        /// <param name="dtoBasis">vorliegendes DTO-Objekt</param>
        /// <returns>umgewandeltes DBO-Objekt</returns>
        public uebersicht_profile_zusammenfassungDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_zusammenfassungDTO dtoBasis)
        {
            // Client data is taken over as sent, and neither bezeich nor id_profil is checked
            // here. Both values reach the DBO unchanged, so any check of the client's values has
            // to happen elsewhere.
            Debug.Assert(dtoBasis != null, "DatenumwandlungServerUebersichtProfileZusammenfassung: UmwandlungDTODBO - Der uebergebene dtoBasis ist Null (ungueltig)");

            // uebersicht_profile_zusammenfassungDBO zurueckgeben
            return new uebersicht_profile_zusammenfassungDBO()
            {
                    bezeich =  dtoBasis.bezeich,
                    id_profil =  dtoBasis.id_profil  
                                };
        }

        /// <summary>
        /// eine Liste von DTOs in DBOs umwandeln
        /// </summary>
        /// <param name="listeDtoBasis">vorliegende Liste mit DTO-Objekten</param>
        /// <returns>Liste der umgewandelten DBO-Objekte</returns>
        public List<uebersicht_profile_zusammenfassungDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_zusammenfassungDTO> listeDtoBasis)
        {
            // The parameter is already a List, so ToList just copies it, and later changes to the
            // caller's list cannot affect the returned DBOs. A null element inside the list fails
            // in UmwandlungDTODBO.
            Debug.Assert(listeDtoBasis != null, "DatenumwandlungServerUebersichtProfileZusammenfassung: UmwandlungListeDTODBO - Der uebergebene listeDtoBasis ist Null (ungueltig)");

            // Liste der uebersicht_profile_zusammenfassungDBO zurueckgeben
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// einen einzelnen Datensatz aus einem DBO in ein DTO umwandeln
        /// </summary>
        /// <param name="dboBasis">vorliegendes DBO-Objekt</param>
        /// <returns>umgewandeltes DTO-Objekt</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_zusammenfassungDTO UmwandlungDBODTO(uebersicht_profile_zusammenfassungDBO dboBasis)
        {
            // This copies the same two members as the reverse direction, so DTO to DBO to DTO
            // gives equal values. A null dboBasis is detected only when debug assertions are
            // active.
            Debug.Assert(dboBasis != null, "DatenumwandlungServerUebersichtProfileZusammenfassung: UmwandlungDBODTO - Der uebergebene dboBasis ist Null (ungueltig)");

            // uebersicht_profile_zusammenfassungDTO zurueckgeben
            return new QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_zusammenfassungDTO()
            {
                    bezeich =  dboBasis.bezeich,
                    id_profil =  dboBasis.id_profil  
                                };
        }

        /// <summary>
        /// eine Liste von DBOs in DTOs umwandeln
        /// </summary>
        /// <param name="listeDboBasis">vorliegende Liste mit DBO-Objekten</param>
        /// <returns>Liste der umgewandelten DTO-Objekte</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_profile_zusammenfassungDTO> UmwandlungListeDBODTO(IList<uebersicht_profile_zusammenfassungDBO> listeDboBasis)
        {
            // Any IList, including an array, is copied into a List so that ConvertAll can be used.
            // Order is kept and an empty input gives an empty output. A null input throws
            // ArgumentNullException in release builds.
            Debug.Assert(listeDboBasis != null, "DatenumwandlungServerUebersichtProfileZusammenfassung: UmwandlungListeDBODTO - Der uebergebene listeDboBasis ist Null (ungueltig)");

            // Liste der uebersicht_profile_zusammenfassungDTO zurueckgeben
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion
    }

}
