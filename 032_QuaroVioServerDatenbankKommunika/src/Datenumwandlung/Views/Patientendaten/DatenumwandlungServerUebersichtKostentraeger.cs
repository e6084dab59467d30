/*
 * Converts records that link cost bearers to patients between three shapes: the database view type
 * uebersicht_kostentraeger, its DBO and its DTO. Only the database side wraps the text fields
 * k_name and k_ort: going to the database they are packed into a VerschluesselungTextKonvertierer
 * around a WertDatenbank<string>, and coming back they are unpacked by a cast. The DBO and DTO
 * only copy fields one to one. Each list method maps its elements through the matching
 * single-record method, keeping their order and count.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten;
using QuaroVio.Datenbank.Verwaltung.Konfigurationswerte;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.AllgemeineDaten;
using QuaroVio.Server.Allgemein.Funktionen.Sitzungsbehandlung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Datenbank.Datenkontrakt.Datenbank.Views.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Views.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.Patientendaten
{
    /// <summary>
    /// Konvertiert die Zuordnung Kostenträger &lt;-&gt; Patient*in auf verschiedene Datenebenen
    /// </summary>
    public class DatenumwandlungServerUebersichtKostentraeger : IDatenumwandlungDatenbankBasisDBO<uebersicht_kostentraeger, uebersicht_kostentraegerDBO>, IDatenumwandlungDBODTO<uebersicht_kostentraegerDBO, uebersicht_kostentraegerDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO<uebersicht_kostentraeger, uebersicht_kostentraegerDBO>

        /// <summary>
        /// Umwandlung der datenbankbasis zur komuikationsbasis
        /// </summary>
        /// <param name="datensatzBasis">als datebanken-basis gepackter-daten-satz</param>
        /// <returns>als dbo-gepackten-daten-satz</returns>
        public uebersicht_kostentraegerDBO UmwandlungDatenbankBasisDBO(uebersicht_kostentraeger datensatzBasis)
        {
            // k_id is copied as is, but each text field has to be cast back to
            // WertKonvertierer<WertDatenbank<string>, string> to reach the string through
            // InitialerWert.Wert. A field holding another type throws InvalidCastException. A null
            // field passes the cast and then throws NullReferenceException.
            return new uebersicht_kostentraegerDBO()
                   {
                       // Kostenträger ID
                       k_id = datensatzBasis.k_id,
                       k_name = ((WertKonvertierer<WertDatenbank<string>, string>) datensatzBasis.k_name).InitialerWert.Wert,
                       k_ort = ((WertKonvertierer<WertDatenbank<string>, string>) datensatzBasis.k_ort).InitialerWert.Wert
                   };
        }

        /// <summary>
        /// Umwandlung der datenbankbasis-list zur komuikationsbasis-list
        /// </summary>
        /// <param name="listeDatensatzBasis">als datenbank-basis gepackte-daten-list</param>
        /// <returns>als dbo-gepackte-daten-list</returns>
        public IList<uebersicht_kostentraegerDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_kostentraeger> listeDatensatzBasis)
        {
            // ToList reads the sequence once, and ConvertAll then builds a new list of the same
            // length in the same order. For example, 3 records give 3 DBOs, and an empty input
            // gives an empty list.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion

        #region IDatenumwandlungDBODatenbankBasis<uebersicht_kostentraegerDBO, uebersicht_kostentraeger>

        /// <summary>
        /// Umwandlung der kominikationsbasis zur datenbankbasis
        /// </summary>
        /// <param name="dboBasis"></param>
        /// <returns>als datenbank-basis gepackter-daten-satz</returns>
        public uebersicht_kostentraeger UmwandlungDBODatenbankBasis(uebersicht_kostentraegerDBO dboBasis)
        {
            // Every call builds new WertDatenbank and VerschluesselungTextKonvertierer wrappers
            // for k_name and k_ort. These are the objects that UmwandlungDatenbankBasisDBO later
            // casts back, so the two methods must keep the same wrapper types.
            return new uebersicht_kostentraeger()
                   {
                       // Kostenträger ID
                       k_id = dboBasis.k_id,
                       k_name = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.k_name)),
                       k_ort = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.k_ort))
                   };
        }

        /// <summary>
        /// Umwandlung der kominikationsbasis-list zur datenbankbasis-list
        /// </summary>
        /// <param name="listeDboBasis"></param>
        /// <returns>als datenbank-basis gepackte-daten-list</returns>
        public List<uebersicht_kostentraeger> UmwandlungListeDBODatenbankBasis(List<uebersicht_kostentraegerDBO> listeDboBasis)
        {
            // ConvertAll is called on the passed list directly, without ToList. A null list
            // therefore throws NullReferenceException here.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion

        #region IDatenumwandlungDBODTO<uebersicht_kostentraegerDBO, uebersicht_kostentraegerDTO>

        /// <summary>
        /// Umwandlung der dto-basis zur kominikationsbasis
        /// </summary>
        /// <param name="dtoBasis">als dbo-gepackter-daten-satz</param>
        /// <returns></returns>
        public uebersicht_kostentraegerDBO UmwandlungDTODBO(uebersicht_kostentraegerDTO dtoBasis)
        {
            // Between DTO and DBO the text fields stay plain strings with no wrapping, so each
            // field is a straight assignment.
            return new uebersicht_kostentraegerDBO()
                   {
                       // Kostenträger ID
                       k_id = dtoBasis.k_id,
                       k_name = dtoBasis.k_name,
                       k_ort = dtoBasis.k_ort
                   };
        }

        /// <summary>
        /// Umwandlung der dto-basis-list zur kominikationsbasis-list
        /// </summary>
        /// <param name="listeDtoBasis">als dbo-gepackte-daten-list</param>
        /// <returns></returns>
        public List<uebersicht_kostentraegerDBO> UmwandlungListeDTODBO(List<uebersicht_kostentraegerDTO> listeDtoBasis)
        {
            // ToList copies the input list before ConvertAll. The returned list is new and
            // separate from the caller's list.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        #endregion

        #region IDatenumwandlungDBODTO<uebersicht_kostentraegerDBO, uebersicht_kostentraegerDTO>

        /// <summary>
        /// Umwandlung der dto-basis zur komuikationsbasis
        /// </summary>
        /// <param name="dboBasis">als dbo-gepackter-daten-satz</param>
        /// <returns></returns>
        public uebersicht_kostentraegerDTO UmwandlungDBODTO(uebersicht_kostentraegerDBO dboBasis)
        {
            // This mirrors UmwandlungDTODBO. A field added to these types must be mapped in all
            // four single-record methods, or it is silently lost in that direction.
            return new uebersicht_kostentraegerDTO()
                   {
                       // Kostenträger ID
                       k_id = dboBasis.k_id,
                       k_name = dboBasis.k_name,
                       k_ort = dboBasis.k_ort
                   };
        }

        /// <summary>
        /// Umwandlung der dto-basis-list zur komuikationsbasis-list
        /// </summary>
        /// <param name="listeDboBasis">als dbo-gepackte-daten-list</param>
        /// <returns></returns>
        public IList<uebersicht_kostentraegerDTO> UmwandlungListeDBODTO(IList<uebersicht_kostentraegerDBO> listeDboBasis)
        {
            // The IList input is copied with ToList because ConvertAll exists only on List<T>. The
            // resulting List is returned as IList.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
