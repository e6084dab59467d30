using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Datenumwandlungsklasse für die Grafikparameter.
    /// </summary>
    public class DatenumwandlungServerGrafikParameter : QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.IDatenumwandlungDatenbankBasisDBO
        <
            QuaroVio.Server.Daten.Datenbank.Tabellen.System.gr_profile_graf,
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO
        >,
        QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.IDatenumwandlungDBODTO
        <
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO,
            QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.gr_profile_grafDTO
        >
    {
        #region Umwandeln von DatenbankBasis nach DBO

        /// <summary>
        /// Methode zum umwandeln des einem Datensatzbasis-Objektes in ein DBO-Objekt.
        /// </summary>
        /// <param name="datensatzBasis">Das umzuwandelnde Datensatzbasis-Objekt</param>
        /// <returns>Das umgewandelte DBO-Objekt</returns>
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO UmwandlungDatenbankBasisDBO(QuaroVio.Server.Daten.Datenbank.Tabellen.System.gr_profile_graf datensatzBasis)
        {
            // The four properties id, id_templat, schluessel and zeitpunkt are copied unchanged. A
            // null datensatzBasis throws NullReferenceException. A new property must be added in
            // all four single-record methods.
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO datensatzKomminkation = new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO()
            {
                id = datensatzBasis.id,
                id_templat = datensatzBasis.id_templat,
                schluessel = datensatzBasis.schluessel,
                zeitpunkt = datensatzBasis.zeitpunkt
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DatenbankBasis-Objekten in eine Liste mit DBO-Objekten
        /// </summary>
        /// <param name="listeDatensatzBasis">Die umzuwandelnden DatenbankBasis-Objekte.</param>
        /// <returns>Die umgewandelten DBO-Objekte.</returns>
        public IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<QuaroVio.Server.Daten.Datenbank.Tabellen.System.gr_profile_graf> listeDatensatzBasis)
        {
            // The source is enumerated once by ToList. A null list throws ArgumentNullException,
            // and an empty list gives an empty list. Order and count are kept, and a null element
            // throws inside the lambda.
            IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO> listeInkommunikation = listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            return listeInkommunikation;
        }

        #endregion Umwandeln von DatenbankBasis nach DBO

        #region Umwandeln von DBO nach DatenbankBasis

        /// <summary>
        /// Methode zum umwandeln des DBO-Objektes in ein Datensatzbasis-Objekt.
        /// </summary>
        /// <param name="dboBasis">Das umzuwandelnde DBO-Objekt</param>
        /// <returns>Das umgewandelte Datensatzbasis-Objekt</returns>
        public QuaroVio.Server.Daten.Datenbank.Tabellen.System.gr_profile_graf UmwandlungDBODatenbankBasis(QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO dboBasis)
        {
            // This is the reverse of UmwandlungDatenbankBasisDBO with the same four properties. A
            // round trip keeps the values only while both lists match.
            QuaroVio.Server.Daten.Datenbank.Tabellen.System.gr_profile_graf datensatzKomminkation = new QuaroVio.Server.Daten.Datenbank.Tabellen.System.gr_profile_graf()
            {
                id = dboBasis.id,
                id_templat = dboBasis.id_templat,
                schluessel = dboBasis.schluessel,
                zeitpunkt = dboBasis.zeitpunkt
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DBO-Objekten in eine Liste mit DatenbankBasis-Objekten
        /// </summary>
        /// <param name="listeDboBasis">Die umzuwandelnden DBO-Objekte.</param>
        /// <returns>Die umgewandelten DatenbankBasis-Objekt.</returns>
        public List<QuaroVio.Server.Daten.Datenbank.Tabellen.System.gr_profile_graf> UmwandlungListeDBODatenbankBasis(List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO> listeDboBasis)
        {
            // ConvertAll works on the caller's list directly, so a null list throws
            // NullReferenceException. The input list is left unchanged.
            List<QuaroVio.Server.Daten.Datenbank.Tabellen.System.gr_profile_graf> listenDatensatzKin = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));

            return listenDatensatzKin;
        }

        #endregion Umwandeln von DBO nach DatenbankBasis

        #region Umwandeln von DTO nach DBO

        /// <summary>
        /// Methode zum umwandeln des DTO-Objektes in ein DBO-Objekt.
        /// </summary>
        /// <param name="dtoBasis">Das umzuwandelnde DTO-Objekt</param>
        /// <returns>Das umgewandelte DBO-Objekt</returns>
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.gr_profile_grafDTO dtoBasis)
        {
            // DTO values are taken over without checks. A null dtoBasis throws
            // NullReferenceException.
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO datensatzKomminkation = new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO()
            {
                id = dtoBasis.id,
                id_templat = dtoBasis.id_templat,
                schluessel = dtoBasis.schluessel,
                zeitpunkt = dtoBasis.zeitpunkt
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DTO-Objekten in eine Liste mit DBO-Objekten
        /// </summary>
        /// <param name="listeDtoBasis">Die umzuwandelnden DTO-Objekte.</param>
        /// <returns>Die umgewandelten DBO-Objekte.</returns>
        public List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.gr_profile_grafDTO> listeDtoBasis)
        {
            // ToList copies the input first, so the result is always a new list in the same order.
            List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO> listeDatensatzKin = listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));

            return listeDatensatzKin;
        }

        #endregion Umwandeln von DTO nach DBO

        #region Umwandeln von DBO nach DTO

        /// <summary>
        /// Methode zum umwandeln des DBO-Objektes in ein DTO-Objekt
        /// </summary>
        /// <param name="dboBasis">Das umzuwandelnde DBO-Objekt.</param>
        /// <returns>Das umgewandelte DTO-Objekt.</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.gr_profile_grafDTO UmwandlungDBODTO(QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO dboBasis)
        {
            // The property list must match UmwandlungDTODBO, so that all four values survive the
            // way to the client and back.
            QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.gr_profile_grafDTO datensatzKomminkation = new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.gr_profile_grafDTO
            {
                id = dboBasis.id,
                id_templat = dboBasis.id_templat,
                schluessel = dboBasis.schluessel,
                zeitpunkt = dboBasis.zeitpunkt
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DBO-Objekten in eine Liste mit DTO-Objekten
        /// </summary>
        /// <param name="listeDboBasis">Die umzuwandelnden DBO-Objekte.</param>
        /// <returns>Die umgewandelten DTO-Objekte.</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.gr_profile_grafDTO> UmwandlungListeDBODTO(IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.gr_profile_grafDBO> listeDboBasis)
        {
            // ToList turns any IList implementation into a List for ConvertAll. The returned IList
            // is a new List with the same count and order.
            IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.gr_profile_grafDTO> listeDatensatzKin = listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));

            return listeDatensatzKin;
        }

        #endregion Umwandeln DBO nach DTO
    }
}
