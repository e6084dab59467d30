/*
 * Copies rows of the uebersicht_em_tabdef view between three shapes, the database view entity, the
 * server DBO and the contract DTO, field by field over beschrift, em_id and em_tab_nam. Data goes
 * from entity to DBO to DTO on the way out and from DTO to DBO to entity on the way in. Each list
 * method applies the matching single-object method to every element. The class holds no state, so
 * one instance can be reused and its methods can be called in any order.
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
    /// Datenumwandler Server View UebersichtEigeneMaske 
    /// </summary>
    /// <remarks>
    /// Datenumwandlung für die VIEW uebersicht_em_tabdef
    /// </remarks>
    public class DatenumwandlungServerUebersichtEigeneMaske : IDatenumwandlungDatenbankBasisDBO<QuaroVio.Server.Daten.Datenbank.Views.System.uebersicht_em_tabdef, QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_em_tabdefDBO>, IDatenumwandlungDBODTO<QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_em_tabdefDBO, QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_em_tabdefDTO>
    {
        #region Methoden

        /// <summary>
        /// Umwandlung eines VIEW-Datensatzes in ein Transferobjekt (Basis)
        /// </summary>
        public uebersicht_em_tabdefDBO UmwandlungDatenbankBasisDBO(uebersicht_em_tabdef datensatzBasis)
        {
            // A new DBO is built rather than reusing the entity, so assigning fields on the DBO
            // later does not change the row object. A null argument throws NullReferenceException
            // on the first field read.
            return new QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_em_tabdefDBO()
            {
                beschrift = datensatzBasis.beschrift,
                em_id = datensatzBasis.em_id,
                em_tab_nam = datensatzBasis.em_tab_nam
            };
        }

        /// <summary>
        /// Umwandlung einer VIEW-Datensatzliste in eine Transferobjektliste (Liste)
        /// </summary>
        public IList<uebersicht_em_tabdefDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_em_tabdef> listeDatensatzBasis)
        {
            // IEnumerable has no ConvertAll, so ToList materializes the sequence once and
            // ConvertAll then maps each element in order into a new List of the same count. An
            // empty input gives an empty list, and a null input throws ArgumentNullException from
            // ToList.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektes in ein Datensatz (Basis)
        /// </summary>
        public uebersicht_em_tabdef UmwandlungDBODatenbankBasis(uebersicht_em_tabdefDBO dboBasis)
        {
            // Inverse of UmwandlungDatenbankBasisDBO: the same three fields are copied back into a
            // fresh view entity.
            return new uebersicht_em_tabdef()
            {
                beschrift = dboBasis.beschrift,
                em_id = dboBasis.em_id,
                em_tab_nam = dboBasis.em_tab_nam
            };
        }
        
        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektliste in eine Datensatzliste (Basis)
        /// </summary>
        public List<uebersicht_em_tabdef> UmwandlungListeDBODatenbankBasis(List<uebersicht_em_tabdefDBO> listeDboBasis)
        {
            // ConvertAll is called directly on the given List, with no ToList copy, and that list
            // is left unchanged. A null list throws NullReferenceException.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Umwandlung eines Datenkontrakt DTO in ein VIEW-Transferobjekt (Basis)
        /// </summary>
        public uebersicht_em_tabdefDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_em_tabdefDTO dtoBasis)
        {
            // Entry point from the contract side: a DTO becomes a DBO here, and
            // UmwandlungDBODatenbankBasis can then turn that DBO into a view entity.
            return new uebersicht_em_tabdefDBO()
            {
                beschrift = dtoBasis.beschrift,
                em_id = dtoBasis.em_id,
                em_tab_nam = dtoBasis.em_tab_nam
            };
        }

        /// <summary>
        /// Maps each DTO to a DBO in order. The returned list is new, so adding or removing entries
        /// in it does not affect the caller's list.
        /// </summary>
        public List<uebersicht_em_tabdefDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_em_tabdefDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektes in ein Kontrakt-Transferobjekt (Basis)
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_em_tabdefDTO UmwandlungDBODTO(uebersicht_em_tabdefDBO dboBasis)
        {
            // Last step outward: the DBO's three fields are copied unchanged into the contract
            // DTO, and no field is dropped or computed.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_em_tabdefDTO()
            {
                beschrift = dboBasis.beschrift,
                em_id = dboBasis.em_id,
                em_tab_nam = dboBasis.em_tab_nam
            };
        }

        /// <summary>
        /// This method accepts any IList and returns IList. ToList turns the input into a List so
        /// that ConvertAll is available, and element order is kept.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_em_tabdefDTO> UmwandlungListeDBODTO(IList<uebersicht_em_tabdefDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion
    }
}
