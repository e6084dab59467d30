using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten;
using QuaroVio.Datenbank.Verwaltung.Konfigurationswerte;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.AllgemeineDaten;
using QuaroVio.Server.Allgemein.Funktionen.Sitzungsbehandlung;
using QuaroVio.Server.Datenbank.Datenkontrakt.Datenbank.Views.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Views.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.Patientendaten
{
    /// <summary>
    /// Konvertiert Zuordnung Einrichtungsart &lt;-&gt; Patient*in auf verschiedene Datenebenen
    /// </summary>
    public class DatenumwandlungServerUebersichtStrukturqualitaet : IDatenumwandlungDatenbankBasisDBO<uebersicht_struktur, uebersicht_strukturDBO>, IDatenumwandlungDBODTO<uebersicht_strukturDBO, uebersicht_strukturDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO<uebersicht_struktur, uebersicht_strukturDBO>

        /// <summary>
        /// Umwandlung der datenbankbasis zur komuikationsbasis
        /// </summary>
        /// <param name="datensatzBasis">als datebanken-basis gepackter-daten-satz</param>
        /// <returns>als dbo-gepackten-daten-satz</returns>
        public uebersicht_strukturDBO UmwandlungDatenbankBasisDBO(uebersicht_struktur datensatzBasis)
        {
            // Only auf_dat and str_id are carried across, and neither is wrapped, so no cast or
            // converter is involved.
            return new uebersicht_strukturDBO()
                   {
                       auf_dat = datensatzBasis.auf_dat,
                       str_id = datensatzBasis.str_id
                   };
        }

        /// <summary>
        /// Umwandlung der datenbankbasis-list zur komuikationsbasis-list
        /// </summary>
        /// <param name="listeDatensatzBasis">als datenbank-basis gepackte-daten-list</param>
        /// <returns>als dbo-gepackte-daten-list</returns>
        public IList<uebersicht_strukturDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_struktur> listeDatensatzBasis)
        {
            // Copies and maps in the original order with the same count. A null input throws
            // ArgumentNullException.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion

        #region IDatenumwandlungDBODatenbankBasis<uebersicht_strukturDBO, uebersicht_struktur>

        /// <summary>
        /// Umwandlung der kominikationsbasis zur datenbankbasis
        /// </summary>
        /// <param name="dboBasis"></param>
        /// <returns>als datenbank-basis gepackter-daten-satz</returns>
        public uebersicht_struktur UmwandlungDBODatenbankBasis(uebersicht_strukturDBO dboBasis)
        {
            // Reverse of the forward mapping. Both fields are copied unchanged, so a round trip
            // keeps the values equal.
            return new uebersicht_struktur()
                   {
                       auf_dat = dboBasis.auf_dat,
                       str_id = dboBasis.str_id
                   };
        }

        /// <summary>
        /// Umwandlung der kominikationsbasis-list zur datenbankbasis-list
        /// </summary>
        /// <param name="listeDboBasis"></param>
        /// <returns>als datenbank-basis gepackte-daten-list</returns>
        public List<uebersicht_struktur> UmwandlungListeDBODatenbankBasis(List<uebersicht_strukturDBO> listeDboBasis)
        {
            // Maps the caller's list directly into a new list in the same order. A null list
            // throws NullReferenceException.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion

        #region IDatenumwandlungDBODTO<uebersicht_strukturDBO, uebersicht_strukturDTO>

        /// <summary>
        /// Umwandlung der dto-basis zur kominikationsbasis
        /// </summary>
        /// <param name="dtoBasis">als dbo-gepackter-daten-satz</param>
        /// <returns></returns>
        public uebersicht_strukturDBO UmwandlungDTODBO(uebersicht_strukturDTO dtoBasis)
        {
            // Plain copy of both fields from DTO to DBO.
            return new uebersicht_strukturDBO()
                   {
                       auf_dat = dtoBasis.auf_dat,
                       str_id = dtoBasis.str_id
                   };
        }

        /// <summary>
        /// Umwandlung der dto-basis-list zur kominikationsbasis-list
        /// </summary>
        /// <param name="listeDtoBasis">als dbo-gepackte-daten-list</param>
        /// <returns></returns>
        public List<uebersicht_strukturDBO> UmwandlungListeDTODBO(List<uebersicht_strukturDTO> listeDtoBasis)
        {
            // The extra ToList copy leaves the caller's list untouched. Order and count are kept.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        #endregion

        #region IDatenumwandlungDBODTO<uebersicht_strukturDBO, uebersicht_strukturDTO>

        /// <summary>
        /// Umwandlung der dto-basis zur komuikationsbasis
        /// </summary>
        /// <param name="dboBasis">als dbo-gepackter-daten-satz</param>
        /// <returns></returns>
        public uebersicht_strukturDTO UmwandlungDBODTO(uebersicht_strukturDBO dboBasis)
        {
            // Plain copy of both fields to the transfer object.
            return new uebersicht_strukturDTO()
                   {
                       auf_dat = dboBasis.auf_dat,
                       str_id = dboBasis.str_id
                   };
        }

        /// <summary>
        /// Umwandlung der dto-basis-list zur komuikationsbasis-list
        /// </summary>
        /// <param name="listeDboBasis">als dbo-gepackte-daten-list</param>
        /// <returns></returns>
        public IList<uebersicht_strukturDTO> UmwandlungListeDBODTO(IList<uebersicht_strukturDBO> listeDboBasis)
        {
            // The IList is copied into a List for ConvertAll. A null argument throws
            // ArgumentNullException.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
