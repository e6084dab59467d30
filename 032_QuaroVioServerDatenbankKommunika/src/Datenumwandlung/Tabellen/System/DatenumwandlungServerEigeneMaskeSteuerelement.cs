/*
 * Converts the element records of custom masks between three shapes: the database record
 * em_element, the server-side em_elementDBO and the transfer object em_elementDTO. Each conversion
 * copies the same twelve properties by name. The DBO is the hub: records and DTOs each convert
 * only to and from the DBO, so going from record to DTO takes UmwandlungDatenbankBasisDBO followed
 * by UmwandlungDBODTO. Every list method delegates element by element to its single-object method,
 * so the output has the same count and order as the input. The class keeps no state, so one
 * instance can serve any number of calls.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Datenumwandlungsklasse für die Steuerelemente der eigenen Masken.
    /// </summary>
    public class DatenumwandlungServerEigeneMaskeSteuerelement : QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.IDatenumwandlungDatenbankBasisDBO
        <
            QuaroVio.Server.Daten.Datenbank.Tabellen.System.em_element,
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO
        >,
        QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.IDatenumwandlungDBODTO
        <
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO,
            QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.em_elementDTO
        >
    {
        #region Umwandeln von DatenbankBasis nach DBO

        /// <summary>
        /// Methode zum umwandeln des einem Datensatzbasis-Objektes in ein DBO-Objekt.
        /// </summary>
        /// <param name="datensatzBasis">Das umzuwandelnde Datensatzbasis-Objekt</param>
        /// <returns>Das umgewandelte DBO-Objekt</returns>
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO UmwandlungDatenbankBasisDBO(QuaroVio.Server.Daten.Datenbank.Tabellen.System.em_element datensatzBasis)
        {
            // All twelve properties are assigned one by one; a property added to the record types
            // must be added here and in the three other mappings, or it stays unset in the target.
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO datensatzKomminkation = new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO()
            {
                beschrift = datensatzBasis.beschrift,
                eme_id = datensatzBasis.eme_id,
                feldname = datensatzBasis.feldname,
                klasse = datensatzBasis.klasse,
                nk = datensatzBasis.nk,
                opt_auswah = datensatzBasis.opt_auswah,
                opt_einh = datensatzBasis.opt_einh,
                opt_rechn = datensatzBasis.opt_rechn,
                reit_id = datensatzBasis.reit_id,
                spalte = datensatzBasis.spalte,
                vk = datensatzBasis.vk,
                zeile = datensatzBasis.zeile
            };
            
            // A new object is returned, and this method writes nothing back to the record it reads
            // from; a null argument throws a NullReferenceException on the first property read.
            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DatenbankBasis-Objekten in eine Liste mit DBO-Objekten
        /// </summary>
        /// <param name="listeDatensatzBasis">Die umzuwandelnden DatenbankBasis-Objekte.</param>
        /// <returns>Die umgewandelten DBO-Objekte.</returns>
        public IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<QuaroVio.Server.Daten.Datenbank.Tabellen.System.em_element> listeDatensatzBasis)
        {
            // ToList is needed because ConvertAll exists only on List<T>, so a lazy query passed
            // in runs once here. Three records in give three DBOs in the same order, and an empty
            // sequence gives an empty list. A null element fails inside
            // UmwandlungDatenbankBasisDBO.
            IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO> listeInkommunikation = listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            // The declared type is IList, but the object returned is the List<T> built by
            // ConvertAll.
            return listeInkommunikation;
        }

        #endregion Umwandeln von DatenbankBasis nach DBO

        #region Umwandeln von DBO nach DatenbankBasis

        /// <summary>
        /// Methode zum umwandeln des DBO-Objektes in ein Datensatzbasis-Objekt.
        /// </summary>
        /// <param name="dboBasis">Das umzuwandelnde DBO-Objekt</param>
        /// <returns>Das umgewandelte Datensatzbasis-Objekt</returns>
        public QuaroVio.Server.Daten.Datenbank.Tabellen.System.em_element UmwandlungDBODatenbankBasis(QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO dboBasis)
        {
            // This mirrors UmwandlungDatenbankBasisDBO with the same twelve properties. Keeping
            // both in step means a record converted to a DBO and back carries the same values it
            // started with.
            QuaroVio.Server.Daten.Datenbank.Tabellen.System.em_element datensatzKomminkation = new QuaroVio.Server.Daten.Datenbank.Tabellen.System.em_element()
            {
                beschrift = dboBasis.beschrift,
                eme_id = dboBasis.eme_id,
                feldname = dboBasis.feldname,
                klasse = dboBasis.klasse,
                nk = dboBasis.nk,
                opt_auswah = dboBasis.opt_auswah,
                opt_einh = dboBasis.opt_einh,
                opt_rechn = dboBasis.opt_rechn,
                reit_id = dboBasis.reit_id,
                spalte = dboBasis.spalte,
                vk = dboBasis.vk,
                zeile = dboBasis.zeile
            };
              
            // The returned record is a new instance; whether it is inserted or updated is left to
            // the caller.
            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DBO-Objekten in eine Liste mit DatenbankBasis-Objekten
        /// </summary>
        /// <param name="listeDboBasis">Die umzuwandelnden DBO-Objekte.</param>
        /// <returns>Die umgewandelten DatenbankBasis-Objekt.</returns>
        public List<QuaroVio.Server.Daten.Datenbank.Tabellen.System.em_element> UmwandlungListeDBODatenbankBasis(List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO> listeDboBasis)
        {
            // The parameter is already a List<T>, so ConvertAll is called on it directly without
            // the ToList copy that the other list methods make. A null list throws a
            // NullReferenceException here.
            List<QuaroVio.Server.Daten.Datenbank.Tabellen.System.em_element> listenDatensatzKin = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));

            // The result is a new list; the input list is not modified.
            return listenDatensatzKin;
        }

        #endregion Umwandeln von DBO nach DatenbankBasis

        #region Umwandeln von DTO nach DBO

        /// <summary>
        /// Methode zum umwandeln des DTO-Objektes in ein DBO-Objekt.
        /// </summary>
        /// <param name="dtoBasis">Das umzuwandelnde DTO-Objekt</param>
        /// <returns>Das umgewandelte DBO-Objekt</returns>
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.em_elementDTO dtoBasis)
        {
            // This carries incoming transfer data into the server shape, with the same twelve
            // properties as every other mapping in this class. A DTO turned into a DBO and then
            // into a record passes through this method and UmwandlungDBODatenbankBasis in that
            // order.
            QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO datensatzKomminkation = new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO()
            {
                beschrift = dtoBasis.beschrift,
                eme_id = dtoBasis.eme_id,
                feldname = dtoBasis.feldname,
                klasse = dtoBasis.klasse,
                nk = dtoBasis.nk,
                opt_auswah = dtoBasis.opt_auswah,
                opt_einh = dtoBasis.opt_einh,
                opt_rechn = dtoBasis.opt_rechn,
                reit_id = dtoBasis.reit_id,
                spalte = dtoBasis.spalte,
                vk = dtoBasis.vk,
                zeile = dtoBasis.zeile
            };

            // The DBO returned here is what UmwandlungDBODatenbankBasis expects as its input.
            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DTO-Objekten in eine Liste mit DBO-Objekten
        /// </summary>
        /// <param name="listeDtoBasis">Die umzuwandelnden DTO-Objekte.</param>
        /// <returns>Die umgewandelten DBO-Objekte.</returns>
        public List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.em_elementDTO> listeDtoBasis)
        {
            // ToList on a parameter that is already a List<T> makes a shallow copy of the list
            // before conversion. The converted list is new in either case, so callers may change
            // it freely.
            List<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO> listeDatensatzKin = listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));

            // An empty input list yields an empty result, not null.
            return listeDatensatzKin;
        }

        #endregion Umwandeln von DTO nach DBO

        #region Umwandeln von DBO nach DTO

        /// <summary>
        /// Methode zum umwandeln des DBO-Objektes in ein DTO-Objekt
        /// </summary>
        /// <param name="dboBasis">Das umzuwandelnde DBO-Objekt.</param>
        /// <returns>Das umgewandelte DTO-Objekt.</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.em_elementDTO UmwandlungDBODTO(QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO dboBasis)
        {
            // The constructor is called without parentheses, which in C# means the same as calling
            // it with an empty argument list; the same twelve properties are copied.
            QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.em_elementDTO datensatzKomminkation = new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.em_elementDTO
            {
                beschrift = dboBasis.beschrift,
                eme_id = dboBasis.eme_id,
                feldname = dboBasis.feldname,
                klasse = dboBasis.klasse,
                nk = dboBasis.nk,
                opt_auswah = dboBasis.opt_auswah,
                opt_einh = dboBasis.opt_einh,
                opt_rechn = dboBasis.opt_rechn,
                reit_id = dboBasis.reit_id,
                spalte = dboBasis.spalte,
                vk = dboBasis.vk,
                zeile = dboBasis.zeile
            };

            // The DTO returned holds the values read from the DBO at the moment of this call.
            return datensatzKomminkation;
        }

        /// <summary>
        /// Umwandeln einer Liste mit DBO-Objekten in eine Liste mit DTO-Objekten
        /// </summary>
        /// <param name="listeDboBasis">Die umzuwandelnden DBO-Objekte.</param>
        /// <returns>Die umgewandelten DTO-Objekte.</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.em_elementDTO> UmwandlungListeDBODTO(IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.em_elementDBO> listeDboBasis)
        {
            // ToList is required here because IList has no ConvertAll. A list of two DBOs yields a
            // list of two DTOs in the same order. A null list throws an ArgumentNullException from
            // ToList.
            IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.em_elementDTO> listeDatensatzKin = listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));

            // As with the other IList results, the object returned is a List<T>.
            return listeDatensatzKin;
        }

        #endregion Umwandeln DBO nach DTO
    }
}
