/*
 * Maps vaccination records between three shapes: the persistent database class impfung, its DBO
 * and its DTO. Mapping runs persistent to DBO and back, and DTO to DBO and back, so the DBO sits
 * in the middle of each path. Each single-record mapper builds a new target object and assigns the
 * same nine properties by name, without converting or checking any value. The list variants call
 * the matching single-record mapper once per element and keep the input order. The class holds no
 * state, so its methods can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Datenumwandlung zwischen DBO, persistenten Klassen und DTO
    /// </summary>
    public class DatenumwandlungServerImpfung : IDatenumwandlungDatenbankBasisDBO<impfung, impfungDBO>, IDatenumwandlungDBODTO<impfungDBO, impfungDTO>
    {
        /// <summary>
        /// A null argument throws a NullReferenceException on the first property read; no defaults
        /// are substituted.
        /// </summary>
        public impfungDBO UmwandlungDatenbankBasisDBO(impfung datensatzBasis) => new impfungDBO
        {
            auf_dat = datensatzBasis.auf_dat,
            covid = datensatzBasis.covid,
            grippe = datensatzBasis.grippe,
            impf_dat = datensatzBasis.impf_dat,
            impf_df = datensatzBasis.impf_df,
            pat_nr = datensatzBasis.pat_nr,
            pneumo = datensatzBasis.pneumo,
            signatur = datensatzBasis.signatur,
            zoster = datensatzBasis.zoster
        };

        /// <summary>
        /// ToList copies the sequence into a list so List.ConvertAll can be used. Three records
        /// give three new DBOs in the same order, and an empty input gives an empty list.
        /// </summary>
        public IList<impfungDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<impfung> listeDatensatzBasis) => listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

        public impfung UmwandlungDBODatenbankBasis(impfungDBO dboBasis) => new impfung
        {
            auf_dat = dboBasis.auf_dat,
            covid = dboBasis.covid,
            grippe = dboBasis.grippe,
            impf_dat = dboBasis.impf_dat,
            impf_df = dboBasis.impf_df,
            pat_nr = dboBasis.pat_nr,
            pneumo = dboBasis.pneumo,
            signatur = dboBasis.signatur,
            zoster = dboBasis.zoster
        };

        /// <summary>
        /// Unlike the other list methods, this one calls ConvertAll on the passed list directly, so
        /// a null list throws a NullReferenceException rather than the ArgumentNullException raised
        /// by ToList.
        /// </summary>
        public List<impfung> UmwandlungListeDBODatenbankBasis(List<impfungDBO> listeDboBasis) => listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));

        public impfungDBO UmwandlungDTODBO(impfungDTO dtoBasis) => new impfungDBO
        {
            auf_dat = dtoBasis.auf_dat,
            covid = dtoBasis.covid,
            grippe = dtoBasis.grippe,
            impf_dat = dtoBasis.impf_dat,
            impf_df = dtoBasis.impf_df,
            pat_nr = dtoBasis.pat_nr,
            pneumo = dtoBasis.pneumo,
            signatur = dtoBasis.signatur,
            zoster = dtoBasis.zoster
        };

        public List<impfungDBO> UmwandlungListeDTODBO(List<impfungDTO> listeDtoBasis) => listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));

        public impfungDTO UmwandlungDBODTO(impfungDBO dboBasis) => new impfungDTO
        {
            auf_dat = dboBasis.auf_dat,
            covid = dboBasis.covid,
            grippe = dboBasis.grippe,
            impf_dat = dboBasis.impf_dat,
            impf_df = dboBasis.impf_df,
            pat_nr = dboBasis.pat_nr,
            pneumo = dboBasis.pneumo,
            signatur = dboBasis.signatur,
            zoster = dboBasis.zoster
        };

        public IList<impfungDTO> UmwandlungListeDBODTO(IList<impfungDBO> listeDboBasis) => listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
    }
}
