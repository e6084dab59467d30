/*
 * Converts rows of the uebersicht_einheiten view between the database entity, the server DBO and
 * the contract DTO by copying the two fields datum and def_id. The single-object methods do the
 * copying. Each list method runs its single-object partner over every element and returns a new
 * list in the same order. Nothing is stored between calls, so the methods can be called in any
 * order on one shared instance.
 */
namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.System
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using QuaroVio.Server.Daten.Datenbank.Views.System;
    using QuaroVio.Server.Daten.Kommunikation.Views.System;

    /// <summary>
    /// Datenumwandler Server View UebersichtEinheiten 
    /// </summary>
    /// <remarks>
    /// Datenumwandlung für die VIEW uebersicht_einheiten
    /// </remarks>
    public class DatenumwandlungServerUebersichtEinheiten : IDatenumwandlungDatenbankBasisDBO<QuaroVio.Server.Daten.Datenbank.Views.System.uebersicht_einheiten, QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_einheitenDBO>, IDatenumwandlungDBODTO<QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_einheitenDBO, QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_einheitenDTO>
    {
        #region Methoden

        /// <summary>
        /// Umwandlung eines VIEW-Datensatzes in ein Transferobjekt (Basis)
        /// </summary>
        public uebersicht_einheitenDBO UmwandlungDatenbankBasisDBO(uebersicht_einheiten datensatzBasis)
        {
            // Only datum and def_id are carried over, and a new DBO is created for each row. A
            // null row fails on reading datum.
            return new QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_einheitenDBO()
            {
                datum = datensatzBasis.datum,
                def_id = datensatzBasis.def_id
            };
        }

        /// <summary>
        /// Umwandlung einer VIEW-Datensatzliste in eine Transferobjektliste (Liste)
        /// </summary>
        public IList<uebersicht_einheitenDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_einheiten> listeDatensatzBasis)
        {
            // IEnumerable has no ConvertAll, so ToList builds a List first; this also enumerates a
            // deferred query exactly once before mapping.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektes in ein Datensatz (Basis)
        /// </summary>
        public uebersicht_einheiten UmwandlungDBODatenbankBasis(uebersicht_einheitenDBO dboBasis)
        {
            // Mirror of UmwandlungDatenbankBasisDBO: the same two fields flow back into a fresh
            // view entity.
            return new uebersicht_einheiten()
            {
                datum = dboBasis.datum,
                def_id = dboBasis.def_id
            };
        }
        
        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektliste in eine Datensatzliste (Basis)
        /// </summary>
        public List<uebersicht_einheiten> UmwandlungListeDBODatenbankBasis(List<uebersicht_einheitenDBO> listeDboBasis)
        {
            // ConvertAll works on the passed List directly and leaves it unchanged. Two entries
            // referring to the same DBO still give two separate entities.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Umwandlung eines Datenkontrakt DTO in ein VIEW-Transferobjekt (Basis)
        /// </summary>
        public uebersicht_einheitenDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_einheitenDTO dtoBasis)
        {
            // Copies datum and def_id from DTO to DBO; this is the first step for data coming from
            // the contract side.
            return new uebersicht_einheitenDBO()
            {
                datum = dtoBasis.datum,
                def_id = dtoBasis.def_id
            };
        }

        /// <summary>
        /// Maps a list of DTOs to DBOs element by element, keeping order and count; an empty list
        /// gives an empty result.
        /// </summary>
        public List<uebersicht_einheitenDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_einheitenDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektes in ein Kontrakt-Transferobjekt (Basis)
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_einheitenDTO UmwandlungDBODTO(uebersicht_einheitenDBO dboBasis)
        {
            // Final outward step, copying the DBO's two fields into the contract DTO.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_einheitenDTO()
            {
                datum = dboBasis.datum,
                def_id = dboBasis.def_id
            };
        }

        /// <summary>
        /// This method takes and returns IList. ToList is what makes ConvertAll usable on an
        /// arbitrary IList input.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_einheitenDTO> UmwandlungListeDBODTO(IList<uebersicht_einheitenDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion
    }
}
