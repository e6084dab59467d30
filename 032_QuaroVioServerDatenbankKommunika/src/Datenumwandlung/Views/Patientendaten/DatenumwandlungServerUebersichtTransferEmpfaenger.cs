using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Views.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung;
using System.Linq;
using System.Collections.Generic;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.Patientendaten
{
    /// <summary>
    /// Umwandler für den Sichtendatenaustausch zum Server.
    /// </summary>
    public class DatenumwandlungServerUebersichtTransferEmpfaenger : IDatenumwandlungDatenbankBasisDBO<uebersicht_transfer_empfaenger, uebersicht_transfer_empfaengerDBO>,
        IDatenumwandlungDBODTO<uebersicht_transfer_empfaengerDBO, QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten.uebersicht_transfer_empfaengerDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO

        /// <summary>
        /// Umwandlung vom Datensatz auf die DBO. 
        /// </summary>
        /// <param name="datensatzBasis">Die Basis des Datensatzes.</param>
        /// <returns>Das entsprechende DBO-Objekt.</returns>
        public uebersicht_transfer_empfaengerDBO UmwandlungDatenbankBasisDBO(uebersicht_transfer_empfaenger datensatzBasis)
        {
            // Only eid, email, ename and esignat are carried across, so the DBO holds exactly
            // these four fields of the view record. Each field is assigned directly, so a
            // reference-typed value such as a string ends up shared between the two objects.
            return new uebersicht_transfer_empfaengerDBO()
            {
                eid = datensatzBasis.eid,
                email = datensatzBasis.email,
                ename = datensatzBasis.ename,
                esignat = datensatzBasis.esignat
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von uebersicht_transfer_empfaenger in eine Lister von uebersicht_transfer_empfaengerDBO.
        /// </summary>
        /// <param name="listeDatensatzBasis">Die Liste von Basisdatensätzen.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public IList<uebersicht_transfer_empfaengerDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_transfer_empfaenger> listeDatensatzBasis)
        {
            // ToList first copies the sequence into a List so that ConvertAll can be used. The
            // result has the same length and order as the input, and an empty input gives an empty
            // list. A null sequence throws before any item is converted.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion IDatenumwandlungDatenbankBasisDBO

        #region IDatenumwandlungDBODatenbankBasis

        /// <summary>
        /// Umwandlung vom DBO in zur Datenbankbasis. 
        /// </summary>
        /// <param name="dboBasis">Die Basis des DBO.</param>
        /// <returns>Das entsprechende Datensatzobjekt.</returns>
        public uebersicht_transfer_empfaenger UmwandlungDBODatenbankBasis(uebersicht_transfer_empfaengerDBO dboBasis)
        {
            // This is the reverse of UmwandlungDatenbankBasisDBO and copies the same four fields.
            // A field added to one of the two forms must be added to both directions, or it is
            // lost on a round trip.
            return new uebersicht_transfer_empfaenger()
            {
                eid = dboBasis.eid,
                email = dboBasis.email,
                ename = dboBasis.ename,
                esignat = dboBasis.esignat
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von uebersicht_transfer_empfaengerDBO in eine Lister von uebersicht_transfer_empfaenger.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von Basisdatensätzen.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public List<uebersicht_transfer_empfaenger> UmwandlungListeDBODatenbankBasis(List<uebersicht_transfer_empfaengerDBO> listeDboBasis)
        {
            // ConvertAll is called on the given list directly, without a ToList copy. The input
            // list is not changed, and a new list of the same length and order is returned.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion IDatenumwandlungDBODatenbankBasis

        #region IDatenumwandlungDBODTO

        /// <summary>
        /// Umwandlung eines View vom Transfersummary nach Serverumwandlung in das Datenbankobjekt.
        /// </summary>
        /// <param name="dtoBasis">Das aktuelle Objekt.</param>
        /// <returns>Das umgewandelte Basisobjekt.</returns>
        public uebersicht_transfer_empfaengerDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten.uebersicht_transfer_empfaengerDTO dtoBasis)
        {
            // The DTO comes over the transfer layer and is mapped field by field without any
            // check. A null dtoBasis throws on the first field access.
            return new Daten.Kommunikation.Views.Patientendaten.uebersicht_transfer_empfaengerDBO()
            {
                eid = dtoBasis.eid,
                email = dtoBasis.email,
                ename = dtoBasis.ename,
                esignat = dtoBasis.esignat
            };
        }

        /// <summary>
        /// Umwandlung einer typbezogenen Anwenderliste von DTO-Objekten in DBO-Objekten.
        /// </summary>
        /// <param name="listeDtoBasis">Die zu transferierende Liste.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public List<uebersicht_transfer_empfaengerDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten.uebersicht_transfer_empfaengerDTO> listeDtoBasis)
        {
            // The parameter is already a List, so ToList only makes one more copy before
            // ConvertAll. The order of the entries is kept.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }


        /// <summary>
        /// Umwandlung vom Datenbankobjekt zum Datentransferobjekt. 
        /// </summary>
        /// <param name="dboBasis">Das aktuelle Objekt.</param>
        /// <returns>Das umgewandelte Transferobjekt.</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten.uebersicht_transfer_empfaengerDTO UmwandlungDBODTO(QuaroVio.Server.Daten.Kommunikation.Views.Patientendaten.uebersicht_transfer_empfaengerDBO dboBasis)
        {
            // The field set is the same as in UmwandlungDTODBO, so a DTO to DBO to DTO round trip
            // keeps all four values.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten.uebersicht_transfer_empfaengerDTO()
            {
                eid = dboBasis.eid,
                email = dboBasis.email,
                ename = dboBasis.ename,
                esignat = dboBasis.esignat
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von uebersicht_transfer_empfaengerDBO in eine Liste von uebersicht_transfer_empfaengerDTO.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von Basisdatensätzen.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten.uebersicht_transfer_empfaengerDTO> UmwandlungListeDBODTO(IList<uebersicht_transfer_empfaengerDBO> listeDboBasis)
        {
            // ToList turns the IList into a List so that ConvertAll is available. This method and
            // its DTO-to-DBO counterpart are the only places in this class where a list crosses
            // the transfer boundary.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }




        #endregion IDatenumwandlungDBODTO
    }
}
