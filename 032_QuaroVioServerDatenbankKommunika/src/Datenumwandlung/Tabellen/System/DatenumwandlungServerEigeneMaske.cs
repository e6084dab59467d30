/*
 * Converts em_tabdef records between entity, DBO and DTO form by copying beschrift, em_id and
 * em_tab_nam into a new object. The DBO is the middle step: entity and DTO each convert to and
 * from it, and no method links entity and DTO directly. List methods map each element through the
 * matching single-record method and keep the input order. ToList is called where the input type
 * lacks ConvertAll.
 */
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    public class DatenumwandlungServerEigeneMaske : IDatenumwandlungDatenbankBasisDBO<em_tabdef, em_tabdefDBO>, IDatenumwandlungDBODTO<em_tabdefDBO, em_tabdefDTO>
    {
        /// <summary>
        /// em_id is copied like any other value. Nothing here generates it, checks it or enforces
        /// uniqueness, so the identifier in the result is exactly the one in the source, including
        /// any duplicate across a list.
        /// </summary>
        public em_tabdefDBO UmwandlungDatenbankBasisDBO(em_tabdef datensatzBasis)
        {
            return new em_tabdefDBO()
            {
                beschrift = datensatzBasis.beschrift,
                em_id = datensatzBasis.em_id,
                em_tab_nam = datensatzBasis.em_tab_nam,
            };
        }
        public IList<em_tabdefDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<em_tabdef> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll<em_tabdefDBO>(x => UmwandlungDatenbankBasisDBO(x));
        }
        public em_tabdef UmwandlungDBODatenbankBasis(em_tabdefDBO dboBasis)
        {
            return new em_tabdef()
            {
                beschrift = dboBasis.beschrift,
                em_id = dboBasis.em_id,
                em_tab_nam = dboBasis.em_tab_nam,
            };
        }
        /// <summary>
        /// Calls ConvertAll on the given List without copying it first. The input is only read, and
        /// the new list holds one entity per DBO in the same order. A null list throws
        /// NullReferenceException.
        /// </summary>
        public List<em_tabdef> UmwandlungListeDBODatenbankBasis(List<em_tabdefDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll<em_tabdef>(x => UmwandlungDBODatenbankBasis(x));
        }
        public em_tabdefDBO UmwandlungDTODBO(em_tabdefDTO dtoBasis)
        {
            return new em_tabdefDBO()
            {
                beschrift = dtoBasis.beschrift,
                em_id = dtoBasis.em_id,
                em_tab_nam = dtoBasis.em_tab_nam,
            };
        }
        public List<em_tabdefDBO> UmwandlungListeDTODBO(List<em_tabdefDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll<em_tabdefDBO>(x => UmwandlungDTODBO(x));
        }
        public em_tabdefDTO UmwandlungDBODTO(em_tabdefDBO dboBasis)
        {
            return new em_tabdefDTO()
            {
                beschrift = dboBasis.beschrift,
                em_id = dboBasis.em_id,
                em_tab_nam = dboBasis.em_tab_nam,
            };
        }
        public IList<em_tabdefDTO> UmwandlungListeDBODTO(IList<em_tabdefDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll<em_tabdefDTO>(x => UmwandlungDBODTO(x));
        }
    }
}
