using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Datenumwandlungsklasse für die Einheitendefinitionen.
    /// </summary>
    public class DatenumwandlungServerEinheitendefinition : QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.IDatenumwandlungDatenbankBasisDBO
        <
            QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitendefinition,
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO
        >,
        QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.IDatenumwandlungDBODTO
        <
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO,
            QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitendefinitionDTO
        >
    {
        #region Umwandeln von DatenbankBasis nach DBO

        /// <summary>
        /// Methode zum umwandeln des einem Datensatzbasis-Objektes in ein DBO-Objekt.
        /// </summary>
        /// <param name="datensatzBasis">Das umzuwandelnde Datensatzbasis-Objekt</param>
        /// <returns>Das umgewandelte DBO-Objekt</returns>
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO UmwandlungDatenbankBasisDBO(QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitendefinition datensatzBasis)
        {
            // Only datum, def_id and signatur are copied, each without conversion. A null
            // datensatzBasis throws NullReferenceException. A new property has to be added to all
            // four single-record methods.
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO datensatzKomminkation = new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO()
            {
                datum = datensatzBasis.datum,
                def_id = datensatzBasis.def_id,
                signatur = datensatzBasis.signatur
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DatenbankBasis-Objekten in eine Liste mit DBO-Objekten
        /// </summary>
        /// <param name="listeDatensatzBasis">Die umzuwandelnden DatenbankBasis-Objekte.</param>
        /// <returns>Die umgewandelten DBO-Objekte.</returns>
        public IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitendefinition> listeDatensatzBasis)
        {
            // The source is enumerated once by ToList. A null list throws ArgumentNullException,
            // and an empty list gives an empty list. Order and count are kept, and a null element
            // throws inside the lambda.
            IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO> listeInkommunikation = listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            return listeInkommunikation;
        }

        #endregion Umwandeln von DatenbankBasis nach DBO

        #region Umwandeln von DBO nach DatenbankBasis

        /// <summary>
        /// Methode zum umwandeln des DBO-Objektes in ein Datensatzbasis-Objekt.
        /// </summary>
        /// <param name="dboBasis">Das umzuwandelnde DBO-Objekt</param>
        /// <returns>Das umgewandelte Datensatzbasis-Objekt</returns>
        public QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitendefinition UmwandlungDBODatenbankBasis(QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO dboBasis)
        {
            // This is the reverse of UmwandlungDatenbankBasisDBO with the same three properties. A
            // round trip keeps the values only while both lists match.
            QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitendefinition datensatzKomminkation = new QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitendefinition()
            {
                datum = dboBasis.datum,
                def_id = dboBasis.def_id,
                signatur = dboBasis.signatur
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DBO-Objekten in eine Liste mit DatenbankBasis-Objekten
        /// </summary>
        /// <param name="listeDboBasis">Die umzuwandelnden DBO-Objekte.</param>
        /// <returns>Die umgewandelten DatenbankBasis-Objekt.</returns>
        public List<QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitendefinition> UmwandlungListeDBODatenbankBasis(List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO> listeDboBasis)
        {
            // ConvertAll is called directly on the caller's list, so a null list throws
            // NullReferenceException. The input list is not changed.
            List<QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitendefinition> listenDatensatzKin = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));

            return listenDatensatzKin;
        }

        #endregion Umwandeln von DBO nach DatenbankBasis

        #region Umwandeln von DTO nach DBO

        /// <summary>
        /// Methode zum umwandeln des DTO-Objektes in ein DBO-Objekt.
        /// </summary>
        /// <param name="dtoBasis">Das umzuwandelnde DTO-Objekt</param>
        /// <returns>Das umgewandelte DBO-Objekt</returns>
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitendefinitionDTO dtoBasis)
        {
            // DTO values are taken over without checks. A null dtoBasis throws
            // NullReferenceException.
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO datensatzKomminkation = new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO()
            {
                datum = dtoBasis.datum,
                def_id = dtoBasis.def_id,
                signatur = dtoBasis.signatur
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DTO-Objekten in eine Liste mit DBO-Objekten
        /// </summary>
        /// <param name="listeDtoBasis">Die umzuwandelnden DTO-Objekte.</param>
        /// <returns>Die umgewandelten DBO-Objekte.</returns>
        public List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitendefinitionDTO> listeDtoBasis)
        {
            // ToList makes a copy first, so the result is always a new list with the same order
            // and count as the input.
            List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO> listeDatensatzKin = listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));

            return listeDatensatzKin;
        }

        #endregion Umwandeln von DTO nach DBO

        #region Umwandeln von DBO nach DTO

        /// <summary>
        /// Methode zum umwandeln des DBO-Objektes in ein DTO-Objekt
        /// </summary>
        /// <param name="dboBasis">Das umzuwandelnde DBO-Objekt.</param>
        /// <returns>Das umgewandelte DTO-Objekt.</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitendefinitionDTO UmwandlungDBODTO(QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO dboBasis)
        {
            // The property list must match UmwandlungDTODBO, so that datum, def_id and signatur
            // survive the way to the client and back.
            QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitendefinitionDTO datensatzKomminkation = new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitendefinitionDTO
            {
                datum = dboBasis.datum,
                def_id = dboBasis.def_id,
                signatur = dboBasis.signatur
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DBO-Objekten in eine Liste mit DTO-Objekten
        /// </summary>
        /// <param name="listeDboBasis">Die umzuwandelnden DBO-Objekte.</param>
        /// <returns>Die umgewandelten DTO-Objekte.</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitendefinitionDTO> UmwandlungListeDBODTO(IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitendefinitionDBO> listeDboBasis)
        {
            // ToList turns any IList implementation into a List for ConvertAll. The returned IList
            // is a new List.
            IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitendefinitionDTO> listeDatensatzKin = listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));

            return listeDatensatzKin;
        }

        #endregion Umwandeln DBO nach DTO
    }
}
