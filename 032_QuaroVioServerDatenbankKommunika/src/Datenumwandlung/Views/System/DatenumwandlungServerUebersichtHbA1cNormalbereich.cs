/*
 * Converts rows of the uebersicht_sdshba1c view between the database entity, the server DBO and
 * the contract DTO. It copies the six fields bestmeth, datum, hba1c_id, hersteller, mittel and
 * standard one to one, with no computation. The outward path runs from entity to DBO to DTO, and
 * the inward path from DTO to DBO to entity. Every list method hands each element to the matching
 * single-object method. No state is kept, so calls are independent of each other.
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
    /// Datenumwandler Server View UebersichtHbA1cNormalbereich 
    /// </summary>
    /// <remarks>
    /// Datenumwandlung für die VIEW uebersicht_sdshba1c
    /// </remarks>
    public class DatenumwandlungServerUebersichtHbA1cNormalbereich : IDatenumwandlungDatenbankBasisDBO<QuaroVio.Server.Daten.Datenbank.Views.System.uebersicht_sdshba1c, QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_sdshba1cDBO>, IDatenumwandlungDBODTO<QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_sdshba1cDBO, QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_sdshba1cDTO>
    {
        #region Methoden

        /// <summary>
        /// Umwandlung eines VIEW-Datensatzes in ein Transferobjekt (Basis)
        /// </summary>
        public uebersicht_sdshba1cDBO UmwandlungDatenbankBasisDBO(uebersicht_sdshba1c datensatzBasis)
        {
            // All six fields are copied as they are. A field added to the view must be added here
            // and in each of the other three single-object methods, or it is silently lost on that
            // path.
            return new QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_sdshba1cDBO()
            {
                bestmeth = datensatzBasis.bestmeth,
                datum = datensatzBasis.datum,
                hba1c_id = datensatzBasis.hba1c_id,
                hersteller = datensatzBasis.hersteller,
                mittel = datensatzBasis.mittel,
                standard = datensatzBasis.standard
            };
        }

        /// <summary>
        /// Umwandlung einer VIEW-Datensatzliste in eine Transferobjektliste (Liste)
        /// </summary>
        public IList<uebersicht_sdshba1cDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_sdshba1c> listeDatensatzBasis)
        {
            // ToList takes a snapshot of the incoming sequence, then ConvertAll gives one DBO per
            // row in the same order. Zero rows give an empty list.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektes in ein Datensatz (Basis)
        /// </summary>
        public uebersicht_sdshba1c UmwandlungDBODatenbankBasis(uebersicht_sdshba1cDBO dboBasis)
        {
            // Reverse of UmwandlungDatenbankBasisDBO: the same six fields are written into a new
            // view entity.
            return new uebersicht_sdshba1c()
            {
                bestmeth = dboBasis.bestmeth,
                datum = dboBasis.datum,
                hba1c_id = dboBasis.hba1c_id,
                hersteller = dboBasis.hersteller,
                mittel = dboBasis.mittel,
                standard = dboBasis.standard
            };
        }
        
        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektliste in eine Datensatzliste (Basis)
        /// </summary>
        public List<uebersicht_sdshba1c> UmwandlungListeDBODatenbankBasis(List<uebersicht_sdshba1cDBO> listeDboBasis)
        {
            // ConvertAll is called directly on the given List, without a copy. A null element
            // makes UmwandlungDBODatenbankBasis throw on its first field read, and the whole call
            // then fails with no partial result.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Umwandlung eines Datenkontrakt DTO in ein VIEW-Transferobjekt (Basis)
        /// </summary>
        public uebersicht_sdshba1cDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_sdshba1cDTO dtoBasis)
        {
            // Inbound entry from the contract: the DTO's six fields become a new DBO.
            return new uebersicht_sdshba1cDBO()
            {
                bestmeth = dtoBasis.bestmeth,
                datum = dtoBasis.datum,
                hba1c_id = dtoBasis.hba1c_id,
                hersteller = dtoBasis.hersteller,
                mittel = dtoBasis.mittel,
                standard = dtoBasis.standard
            };
        }

        /// <summary>
        /// Maps each DTO to a DBO. The returned list is new, so adding or removing entries later
        /// does not affect the caller's DTO list.
        /// </summary>
        public List<uebersicht_sdshba1cDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_sdshba1cDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektes in ein Kontrakt-Transferobjekt (Basis)
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_sdshba1cDTO UmwandlungDBODTO(uebersicht_sdshba1cDBO dboBasis)
        {
            // Last outbound step: the DBO's fields are copied into the contract DTO without
            // change.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_sdshba1cDTO()
            {
                bestmeth = dboBasis.bestmeth,
                datum = dboBasis.datum,
                hba1c_id = dboBasis.hba1c_id,
                hersteller = dboBasis.hersteller,
                mittel = dboBasis.mittel,
                standard = dboBasis.standard
            };
        }

        /// <summary>
        /// The IList parameter lacks ConvertAll, so ToList turns it into a List first; element
        /// order carries through to the result.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_sdshba1cDTO> UmwandlungListeDBODTO(IList<uebersicht_sdshba1cDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion
    }
}
