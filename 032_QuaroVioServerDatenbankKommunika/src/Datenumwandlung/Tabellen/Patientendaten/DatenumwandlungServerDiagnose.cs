/*
 * Converts records among diagnosen, diagnosenDBO and diagnosenDTO in the same way as the ct
 * converter beside it. diagnosenDBO is the hub, and each single-record method copies the
 * same-named properties into a new object without checks. Each list method maps element by element
 * in input order. The class holds no fields, so its methods can be called in any order on one
 * shared instance.
 */
using System.Collections.Generic;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerDiagnose :
        IDatenumwandlungDatenbankBasisDBO<diagnosen, diagnosenDBO>,
        IDatenumwandlungDBODTO<diagnosenDBO, diagnosenDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO

        /// <summary>
        /// Builds a new diagnosenDBO from the listed properties. The property list must match the
        /// other three initializers in this class, or a value is lost on one leg of the conversion.
        /// </summary>
        public diagnosenDBO UmwandlungDatenbankBasisDBO(diagnosen datensatzBasis)
        {
            return new diagnosenDBO()
            {
                auf_dat = datensatzBasis.auf_dat,
                b_diag = datensatzBasis.b_diag,
                b_diag_f = datensatzBasis.b_diag_f,
                d_diag = datensatzBasis.d_diag,
                d_seite = datensatzBasis.d_seite,
                d_status = datensatzBasis.d_status,
                e_diag = datensatzBasis.e_diag,
                e_diag_f = datensatzBasis.e_diag_f,
                icd_id = datensatzBasis.icd_id,
                icdbeschr = datensatzBasis.icdbeschr,
                icdcode = datensatzBasis.icdcode,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur
            };
        }

        /// <summary>
        /// ToList enumerates the input once and makes ConvertAll available. The result has the same
        /// count and order; an empty input gives an empty list, and a null input makes ToList throw
        /// ArgumentNullException.
        /// </summary>
        public IList<diagnosenDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<diagnosen> listeDatensatzBasis)
        {
            return listeDatensatzBasis
                .ToList()
                .ConvertAll(x =>
                {
                    return UmwandlungDatenbankBasisDBO(x);
                });
        }

        #endregion IDatenumwandlungDatenbankBasisDBO

        #region IDatenumwandlungDBODatenbankBasis

        /// <summary>
        /// Inverse of UmwandlungDatenbankBasisDBO with the same properties. A record taken through
        /// both keeps every listed value, as long as the properties only store what they are given.
        /// </summary>
        public diagnosen UmwandlungDBODatenbankBasis(diagnosenDBO dboBasis)
        {
            return new diagnosen()
            {
                auf_dat = dboBasis.auf_dat,
                b_diag = dboBasis.b_diag,
                b_diag_f = dboBasis.b_diag_f,
                d_diag = dboBasis.d_diag,
                d_seite = dboBasis.d_seite,
                d_status = dboBasis.d_status,
                e_diag = dboBasis.e_diag,
                e_diag_f = dboBasis.e_diag_f,
                icd_id = dboBasis.icd_id,
                icdbeschr = dboBasis.icdbeschr,
                icdcode = dboBasis.icdcode,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur
            };
        }

        /// <summary>
        /// Converts the given list directly with ConvertAll into a new list and leaves the argument
        /// unchanged.
        /// </summary>
        public List<diagnosen> UmwandlungListeDBODatenbankBasis(List<diagnosenDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll(x =>
            {
                return UmwandlungDBODatenbankBasis(x);
            });
        }

        #endregion IDatenumwandlungDBODatenbankBasis

        #region IDatenumwandlungDBODTO

        /// <summary>
        /// Copies a diagnosenDTO into a new diagnosenDBO without validating any value.
        /// </summary>
        public diagnosenDBO UmwandlungDTODBO(diagnosenDTO dtoBasis)
        {
            return new diagnosenDBO()
            {
                auf_dat = dtoBasis.auf_dat,
                b_diag = dtoBasis.b_diag,
                b_diag_f = dtoBasis.b_diag_f,
                d_diag = dtoBasis.d_diag,
                d_seite = dtoBasis.d_seite,
                d_status = dtoBasis.d_status,
                e_diag = dtoBasis.e_diag,
                e_diag_f = dtoBasis.e_diag_f,
                icd_id = dtoBasis.icd_id,
                icdbeschr = dtoBasis.icdbeschr,
                icdcode = dtoBasis.icdcode,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur
            };
        }

        public List<diagnosenDBO> UmwandlungListeDTODBO(List<diagnosenDTO> listeDtoBasis)
        {
            // Converts a copy made by ToList, and element i of the result comes from element i of
            // the input. For example, two DTOs give two DBOs in the same order.
            return listeDtoBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDTODBO(x);
            });
        }

        /// <summary>
        /// Builds the outgoing diagnosenDTO; DTO properties not named here keep their constructor
        /// values.
        /// </summary>
        public diagnosenDTO UmwandlungDBODTO(diagnosenDBO dboBasis)
        {
            return new diagnosenDTO()
            {
                auf_dat = dboBasis.auf_dat,
                b_diag = dboBasis.b_diag,
                b_diag_f = dboBasis.b_diag_f,
                d_diag = dboBasis.d_diag,
                d_seite = dboBasis.d_seite,
                d_status = dboBasis.d_status,
                e_diag = dboBasis.e_diag,
                e_diag_f = dboBasis.e_diag_f,
                icd_id = dboBasis.icd_id,
                icdbeschr = dboBasis.icdbeschr,
                icdcode = dboBasis.icdcode,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur
            };
        }

        public IList<diagnosenDTO> UmwandlungListeDBODTO(IList<diagnosenDBO> listeDboBasis)
        {
            // ToList turns the IList into a List so ConvertAll can be used. A null argument throws
            // ArgumentNullException.
            return listeDboBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDBODTO(x);
            });
        }

        #endregion IDatenumwandlungDBODTO
    }
}
