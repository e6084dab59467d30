// ReSharper disable once CheckNamespace
// ReSharper disable RedundantUsingDirective
using QuaroVio.Allgemein.Datenbank.Kommunikation.Datenumwandlung;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung;
using System.Collections.Generic;
using System.Linq;
// ReSharper restore RedundantUsingDirective

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Applies the same four-way conversion as DatenumwandlungServerPumpe to reha, rehaDBO and
    /// rehaDTO, with rehaDBO in the middle: reha and rehaDTO are each converted only to or from it.
    /// The class keeps no state between calls, and each method returns new objects.
    /// </summary>
    public class DatenumwandlungServerReha : IDatenumwandlungDatenbankBasisDBO<reha, rehaDBO>, IDatenumwandlungDBODTO<rehaDBO, rehaDTO>
    {
        #region Datenbankbasis

        /// <summary>
        /// Datenbankbasis zur DBO
        /// </summary>
        /// <param name="datensatzBasis"></param>
        /// <returns></returns>
        public rehaDBO UmwandlungDatenbankBasisDBO(reha datensatzBasis)
        {
            // Copies the six properties from reha into a new rehaDBO by name, without changing any
            // value. A property not listed here keeps its constructor default in the result.
            return new rehaDBO
            {
                auf_dat = datensatzBasis.auf_dat,
                begleitper = datensatzBasis.begleitper,
                ein_grund = datensatzBasis.ein_grund,
                neb_grund = datensatzBasis.neb_grund,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
            };
        }

        /// <summary>
        /// Datenbankbasis zur Liste der DBOs
        /// </summary>
        /// <param name="listeDatensatzBasis"></param>
        /// <returns></returns>
        public IList<rehaDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<reha> listeDatensatzBasis)
        {
            // ToList enumerates the input once, and ConvertAll then maps each record in order. An
            // empty input gives an empty list, and a null input makes ToList throw
            // ArgumentNullException.
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }

        #endregion


        #region Datenbank-Basis-DBO-Umwandlung

        /// <summary>
        /// DBOs zur Datenbankbasis
        /// </summary>
        /// <param name="dboBasis"></param>
        /// <returns></returns>
        public reha UmwandlungDBODatenbankBasis(rehaDBO dboBasis)
        {
            // Mirror of UmwandlungDatenbankBasisDBO. Both methods must name the same six
            // properties, or a value is lost when a record goes from reha to rehaDBO and back.
            return new reha
            {
                auf_dat = dboBasis.auf_dat,
                begleitper = dboBasis.begleitper,
                ein_grund = dboBasis.ein_grund,
                neb_grund = dboBasis.neb_grund,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
            };
        }

        /// <summary>
        /// DBOs zur Liste der Datenbankbasen
        /// </summary>
        /// <param name="listeDboBasis"></param>
        /// <returns></returns>
        public List<reha> UmwandlungListeDBODatenbankBasis(List<rehaDBO> listeDboBasis)
        {
            // ConvertAll runs directly on the given list and returns a new list of equal length in
            // the same order. The input list is not altered.
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        #endregion


        #region DTO-DBO-Umwandlung

        /// <summary>
        /// DTOs zur DBOs
        /// </summary>
        /// <param name="dtoBasis"></param>
        /// <returns></returns>
        public rehaDBO UmwandlungDTODBO(rehaDTO dtoBasis)
        {
            // Builds a rehaDBO from an incoming rehaDTO with one same-named assignment per
            // property. It must stay in step with UmwandlungDBODTO, so that the values survive the
            // trip out and back.
            return new rehaDBO
            {
                auf_dat = dtoBasis.auf_dat,
                begleitper = dtoBasis.begleitper,
                ein_grund = dtoBasis.ein_grund,
                neb_grund = dtoBasis.neb_grund,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
            };
        }

        /// <summary>
        /// DTOs zur Liste der DBOs
        /// </summary>
        /// <param name="listeDtoBasis"></param>
        /// <returns></returns>
        public List<rehaDBO> UmwandlungListeDTODBO(List<rehaDTO> listeDtoBasis)
        {
            // ToList copies the list before ConvertAll. The result holds one rehaDBO per rehaDTO
            // in input order, and an empty input gives an empty result.
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        #endregion


        #region DBO-DTO-Umwandlung

        /// <summary>
        /// DBOs zur DTO
        /// </summary>
        /// <param name="dboBasis"></param>
        /// <returns></returns>
        public rehaDTO UmwandlungDBODTO(rehaDBO dboBasis)
        {
            // Builds the outgoing rehaDTO from a rehaDBO. A reha record reaches this shape only
            // after UmwandlungDatenbankBasisDBO has turned it into a rehaDBO.
            return new rehaDTO
            {
                auf_dat = dboBasis.auf_dat,
                begleitper = dboBasis.begleitper,
                ein_grund = dboBasis.ein_grund,
                neb_grund = dboBasis.neb_grund,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
            };
        }

        /// <summary>
        /// DBOs zur Liste der DTOs
        /// </summary>
        /// <param name="listeDboBasis"></param>
        /// <returns></returns>
        public IList<rehaDTO> UmwandlungListeDBODTO(IList<rehaDBO> listeDboBasis)
        {
            // ToList turns any IList into a List for ConvertAll. For example, n records in give n
            // rehaDTO out, in the same order.
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }

        #endregion
    }
}
