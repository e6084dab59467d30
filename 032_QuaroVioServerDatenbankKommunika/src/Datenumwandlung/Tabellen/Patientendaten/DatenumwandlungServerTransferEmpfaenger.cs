/*
 * Copies recipient records between three shapes: transfer_empfaenger, transfer_empfaengerDBO and
 * transfer_empfaengerDTO. The DBO sits in the middle, and there is no direct method between
 * transfer_empfaenger and the DTO. A transfer_empfaenger reaches a DTO through
 * UmwandlungDatenbankBasisDBO followed by UmwandlungDBODTO, and a DTO goes back through
 * UmwandlungDTODBO followed by UmwandlungDBODatenbankBasis. Each list method runs its
 * single-record counterpart on every element, and the class keeps no fields between calls.
 */
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Datenbank.Datenkontrakt.Datenumwandlung;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerTransferEmpfaenger : IDatenumwandlungDatenbankBasisDBO<transfer_empfaenger, transfer_empfaengerDBO>, IDatenumwandlungDBODTO<transfer_empfaengerDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.transfer_empfaengerDTO>
    {
        /// <summary>
        /// Only eid, email, ename and esignat are copied, and any other property of the new DBO
        /// keeps whatever its parameterless constructor sets. A property added to these types must
        /// therefore be added to all four mappings here, or its value is dropped on the way
        /// through.
        /// </summary>
        public transfer_empfaengerDBO UmwandlungDatenbankBasisDBO(transfer_empfaenger datensatzBasis)
        {
            return new transfer_empfaengerDBO()
            {
                eid = datensatzBasis.eid,
                email = datensatzBasis.email,
                ename = datensatzBasis.ename,
                esignat = datensatzBasis.esignat
            };
        }

        public IList<transfer_empfaengerDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<transfer_empfaenger> listeDatensatzBasis)
        {
            // ToList is needed because ConvertAll exists on List<T> but not on IEnumerable<T>. The
            // source is enumerated once, and the result keeps count and order: three entities give
            // three DBOs in the same positions. A null sequence throws in ToList.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public transfer_empfaenger UmwandlungDBODatenbankBasis(transfer_empfaengerDBO dboBasis)
        {
            return new transfer_empfaenger()
            {
                eid = dboBasis.eid,
                email = dboBasis.email,
                ename = dboBasis.ename,
                esignat = dboBasis.esignat
            };
        }

        public List<transfer_empfaenger> UmwandlungListeDBODatenbankBasis(List<transfer_empfaengerDBO> listeDboBasis)
        {
            // The argument is already a List, so ConvertAll runs on it directly. It returns a new
            // list and leaves the caller's list as it was.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        public transfer_empfaengerDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.transfer_empfaengerDTO dtoBasis)
        {
            return new transfer_empfaengerDBO()
            {
                eid = dtoBasis.eid,
                email = dtoBasis.email,
                ename = dtoBasis.ename,
                esignat = dtoBasis.esignat
            };
        }

        public List<transfer_empfaengerDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.transfer_empfaengerDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.transfer_empfaengerDTO UmwandlungDBODTO(transfer_empfaengerDBO dboBasis)
        {
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.transfer_empfaengerDTO()
            {
                eid = dboBasis.eid,
                email = dboBasis.email,
                ename = dboBasis.ename,
                esignat = dboBasis.esignat
            };
        }

        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.transfer_empfaengerDTO> UmwandlungListeDBODTO(IList<transfer_empfaengerDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
