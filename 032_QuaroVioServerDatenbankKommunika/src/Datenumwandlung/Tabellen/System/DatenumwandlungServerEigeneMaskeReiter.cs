/*
 * Converts em_reiterdef records between entity, DBO and DTO form, following the same hub pattern
 * as the em_tabdef conversion. Each single-record method copies beschrift, em_id, emr_id,
 * reihfolg, spalten and zeilen into a new object. List methods map element by element and keep
 * input order.
 */
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Both em_id and emr_id pass through unchanged in every direction. A record carrying the same
    /// em_id as an em_tabdef record still carries it after conversion. No lookup or consistency
    /// check between the two happens here.
    /// </summary>
    public class DatenumwandlungServerEigeneMaskeReiter : IDatenumwandlungDatenbankBasisDBO<em_reiterdef, em_reiterdefDBO>, IDatenumwandlungDBODTO<em_reiterdefDBO, em_reiterdefDTO>
    {
        /// <summary>
        /// reihfolg, spalten and zeilen are copied as-is, with no range check and no re-sorting. A
        /// list converted through this class keeps its input order, not an order derived from
        /// reihfolg.
        /// </summary>
        public em_reiterdefDBO UmwandlungDatenbankBasisDBO(em_reiterdef datensatzBasis)
        {
            return new em_reiterdefDBO()
            {
                beschrift = datensatzBasis.beschrift,
                em_id = datensatzBasis.em_id,
                emr_id = datensatzBasis.emr_id,
                reihfolg = datensatzBasis.reihfolg,
                spalten = datensatzBasis.spalten,
                zeilen = datensatzBasis.zeilen,
            };
        }
        public IList<em_reiterdefDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<em_reiterdef> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll<em_reiterdefDBO>(x => UmwandlungDatenbankBasisDBO(x));
        }
        public em_reiterdef UmwandlungDBODatenbankBasis(em_reiterdefDBO dboBasis)
        {
            return new em_reiterdef()
            {
                beschrift = dboBasis.beschrift,
                em_id = dboBasis.em_id,
                emr_id = dboBasis.emr_id,
                reihfolg = dboBasis.reihfolg,
                spalten = dboBasis.spalten,
                zeilen = dboBasis.zeilen,
            };
        }
        public List<em_reiterdef> UmwandlungListeDBODatenbankBasis(List<em_reiterdefDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll<em_reiterdef>(x => UmwandlungDBODatenbankBasis(x));
        }
        public em_reiterdefDBO UmwandlungDTODBO(em_reiterdefDTO dtoBasis)
        {
            return new em_reiterdefDBO()
            {
                beschrift = dtoBasis.beschrift,
                em_id = dtoBasis.em_id,
                emr_id = dtoBasis.emr_id,
                reihfolg = dtoBasis.reihfolg,
                spalten = dtoBasis.spalten,
                zeilen = dtoBasis.zeilen,
            };
        }
        public List<em_reiterdefDBO> UmwandlungListeDTODBO(List<em_reiterdefDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll<em_reiterdefDBO>(x => UmwandlungDTODBO(x));
        }
        public em_reiterdefDTO UmwandlungDBODTO(em_reiterdefDBO dboBasis)
        {
            return new em_reiterdefDTO()
            {
                beschrift = dboBasis.beschrift,
                em_id = dboBasis.em_id,
                emr_id = dboBasis.emr_id,
                reihfolg = dboBasis.reihfolg,
                spalten = dboBasis.spalten,
                zeilen = dboBasis.zeilen,
            };
        }
        /// <summary>
        /// IList has no ConvertAll, so ToList makes a List first. An empty input gives an empty
        /// result, and a null element throws NullReferenceException inside UmwandlungDBODTO.
        /// </summary>
        public IList<em_reiterdefDTO> UmwandlungListeDBODTO(IList<em_reiterdefDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll<em_reiterdefDTO>(x => UmwandlungDBODTO(x));
        }
    }
}
