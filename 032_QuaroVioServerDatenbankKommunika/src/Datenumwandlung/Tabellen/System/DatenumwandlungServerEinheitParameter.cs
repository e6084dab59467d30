using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Datenumwandlungsklasse für die einheitsdefinition.
    /// </summary>
    public class DatenumwandlungServerEinheitParameter : QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.IDatenumwandlungDatenbankBasisDBO
        <
            QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitdef,
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO
        >,
        QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.IDatenumwandlungDBODTO
        <
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO,
            QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitdefDTO
        >
    {
        #region Umwandeln von DatenbankBasis nach DBO

        /// <summary>
        /// Methode zum umwandeln des einem Datensatzbasis-Objektes in ein DBO-Objekt.
        /// </summary>
        /// <param name="datensatzBasis">Das umzuwandelnde Datensatzbasis-Objekt</param>
        /// <returns>Das umgewandelte DBO-Objekt</returns>
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO UmwandlungDatenbankBasisDBO(QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitdef datensatzBasis)
        {
            // All seven properties, including og, ug and stellen, are copied unchanged. No range
            // or order check is made between og and ug here. A null datensatzBasis throws
            // NullReferenceException.
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO datensatzKomminkation = new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO()
            {
                def_id = datensatzBasis.def_id,
                einheit = datensatzBasis.einheit,
                og = datensatzBasis.og,
                param = datensatzBasis.param,
                signatur = datensatzBasis.signatur,
                stellen = datensatzBasis.stellen,
                ug = datensatzBasis.ug
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DatenbankBasis-Objekten in eine Liste mit DBO-Objekten
        /// </summary>
        /// <param name="listeDatensatzBasis">Die umzuwandelnden DatenbankBasis-Objekte.</param>
        /// <returns>Die umgewandelten DBO-Objekte.</returns>
        public IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitdef> listeDatensatzBasis)
        {
            // The source is enumerated exactly once. A null list throws ArgumentNullException, and
            // an empty list gives an empty list. Order and count are kept, and a null element
            // throws inside the lambda.
            IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO> listeInkommunikation = listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            return listeInkommunikation;
        }

        #endregion Umwandeln von DatenbankBasis nach DBO

        #region Umwandeln von DBO nach DatenbankBasis

        /// <summary>
        /// Methode zum umwandeln des DBO-Objektes in ein Datensatzbasis-Objekt.
        /// </summary>
        /// <param name="dboBasis">Das umzuwandelnde DBO-Objekt</param>
        /// <returns>Das umgewandelte Datensatzbasis-Objekt</returns>
        public QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitdef UmwandlungDBODatenbankBasis(QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO dboBasis)
        {
            // This is the reverse of UmwandlungDatenbankBasisDBO with the same seven properties. A
            // round trip keeps the values only while both lists match.
            QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitdef datensatzKomminkation = new QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitdef()
            {
                def_id = dboBasis.def_id,
                einheit = dboBasis.einheit,
                og = dboBasis.og,
                param = dboBasis.param,
                signatur = dboBasis.signatur,
                stellen = dboBasis.stellen,
                ug = dboBasis.ug
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DBO-Objekten in eine Liste mit DatenbankBasis-Objekten
        /// </summary>
        /// <param name="listeDboBasis">Die umzuwandelnden DBO-Objekte.</param>
        /// <returns>Die umgewandelten DatenbankBasis-Objekt.</returns>
        public List<QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitdef> UmwandlungListeDBODatenbankBasis(List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO> listeDboBasis)
        {
            // ConvertAll runs directly on the caller's list, so a null list throws
            // NullReferenceException. The input list is not changed.
            List<QuaroVio.Server.Daten.Datenbank.Tabellen.System.einheitdef> listenDatensatzKin = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));

            return listenDatensatzKin;
        }

        #endregion Umwandeln von DBO nach DatenbankBasis

        #region Umwandeln von DTO nach DBO

        /// <summary>
        /// Methode zum umwandeln des DTO-Objektes in ein DBO-Objekt.
        /// </summary>
        /// <param name="dtoBasis">Das umzuwandelnde DTO-Objekt</param>
        /// <returns>Das umgewandelte DBO-Objekt</returns>
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitdefDTO dtoBasis)
        {
            // DTO values, og and ug included, are taken over without validation. A null dtoBasis
            // throws NullReferenceException.
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO datensatzKomminkation = new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO()
            {
                def_id = dtoBasis.def_id,
                einheit = dtoBasis.einheit,
                og = dtoBasis.og,
                param = dtoBasis.param,
                signatur = dtoBasis.signatur,
                stellen = dtoBasis.stellen,
                ug = dtoBasis.ug
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DTO-Objekten in eine Liste mit DBO-Objekten
        /// </summary>
        /// <param name="listeDtoBasis">Die umzuwandelnden DTO-Objekte.</param>
        /// <returns>Die umgewandelten DBO-Objekte.</returns>
        public List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitdefDTO> listeDtoBasis)
        {
            // ToList makes a copy first. The result is a new list with the same order and count.
            List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO> listeDatensatzKin = listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));

            return listeDatensatzKin;
        }

        #endregion Umwandeln von DTO nach DBO

        #region Umwandeln von DBO nach DTO

        /// <summary>
        /// Methode zum umwandeln des DBO-Objektes in ein DTO-Objekt
        /// </summary>
        /// <param name="dboBasis">Das umzuwandelnde DBO-Objekt.</param>
        /// <returns>Das umgewandelte DTO-Objekt.</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitdefDTO UmwandlungDBODTO(QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO dboBasis)
        {
            // This must list the same properties as UmwandlungDTODBO, or values are lost between
            // server and client.
            QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitdefDTO datensatzKomminkation = new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitdefDTO
            {
                def_id = dboBasis.def_id,
                einheit = dboBasis.einheit,
                og = dboBasis.og,
                param = dboBasis.param,
                signatur = dboBasis.signatur,
                stellen = dboBasis.stellen,
                ug = dboBasis.ug
            };

            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DBO-Objekten in eine Liste mit DTO-Objekten
        /// </summary>
        /// <param name="listeDboBasis">Die umzuwandelnden DBO-Objekte.</param>
        /// <returns>Die umgewandelten DTO-Objekte.</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitdefDTO> UmwandlungListeDBODTO(IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.einheitdefDBO> listeDboBasis)
        {
            // ToList turns any IList implementation into a List for ConvertAll. The result is a
            // new List exposed as IList.
            IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.einheitdefDTO> listeDatensatzKin = listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));

            return listeDatensatzKin;
        }

        #endregion Umwandeln DBO nach DTO
    }
}
