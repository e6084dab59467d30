/*
 * Converts patrr records between the database entity, the server DBO and the DTO. Each conversion
 * copies the five members auf_dat, pat_nr, rrdia_pat, rrsys_pat and signatur onto a new object.
 * The DBO is the middle type, and each direction has a single-record method plus a list method
 * that maps every element in order through it. The class holds no state and checks no values, so
 * calls can come in any order.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Uses the same two interfaces as the other converters, typed for patrr, patrrDBO and
    /// patrrDTO.
    /// </summary>
    public class DatenumwandlungServerBlutdruckSelbstmessung : IDatenumwandlungDatenbankBasisDBO<Server.Daten.Datenbank.Tabellen.Patientendaten.patrr,
        Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO>,
        IDatenumwandlungDBODTO<Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patrrDTO>
    {
        /// <summary>
        /// The new DBO gets exactly these five members. A member added to the types but not listed
        /// here keeps its default value in the result. A null datensatzBasis throws
        /// NullReferenceException.
        /// </summary>
        public Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO UmwandlungDatenbankBasisDBO(Daten.Datenbank.Tabellen.Patientendaten.patrr datensatzBasis)
        {
            return new Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO
            {
                auf_dat = datensatzBasis.auf_dat,
                pat_nr = datensatzBasis.pat_nr,
                rrdia_pat = datensatzBasis.rrdia_pat,
                rrsys_pat = datensatzBasis.rrsys_pat,
                signatur = datensatzBasis.signatur
            };
        }

        /// <summary>
        /// ToList runs a deferred query before mapping. An empty input yields an empty list, and a
        /// null input throws ArgumentNullException.
        /// </summary>
        public IList<Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<Daten.Datenbank.Tabellen.Patientendaten.patrr> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Mirrors UmwandlungDatenbankBasisDBO and copies the five members back onto a new entity.
        /// </summary>
        public Server.Daten.Datenbank.Tabellen.Patientendaten.patrr UmwandlungDBODatenbankBasis(Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO dboBasis)
        {
            return new Server.Daten.Datenbank.Tabellen.Patientendaten.patrr
            {
                auf_dat = dboBasis.auf_dat,
                pat_nr = dboBasis.pat_nr,
                rrdia_pat = dboBasis.rrdia_pat,
                rrsys_pat = dboBasis.rrsys_pat,
                signatur = dboBasis.signatur
            };
        }

        /// <summary>
        /// Maps the given List directly with ConvertAll, returning a new list and leaving the input
        /// unchanged.
        /// </summary>
        public List<Server.Daten.Datenbank.Tabellen.Patientendaten.patrr> UmwandlungListeDBODatenbankBasis(List<Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        public Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patrrDTO dtoBasis)
        {
            return new Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO
            {
                auf_dat = dtoBasis.auf_dat,
                pat_nr = dtoBasis.pat_nr,
                rrdia_pat = dtoBasis.rrdia_pat,
                rrsys_pat = dtoBasis.rrsys_pat,
                signatur = dtoBasis.signatur
            };
        }

        /// <summary>
        /// Copies the list with ToList and maps every DTO through UmwandlungDTODBO. For example,
        /// two DTOs in give two DBOs out in the same order.
        /// </summary>
        public List<Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patrrDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Reverses UmwandlungDTODBO over the same five members, so a DTO to DBO to DTO round trip
        /// keeps all of them.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patrrDTO UmwandlungDBODTO(Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO dboBasis)
        {
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patrrDTO
            {
                auf_dat = dboBasis.auf_dat,
                pat_nr = dboBasis.pat_nr,
                rrdia_pat = dboBasis.rrdia_pat,
                rrsys_pat = dboBasis.rrsys_pat,
                signatur = dboBasis.signatur
            };
        }

        /// <summary>
        /// Returns an IList built by ConvertAll on a List copy of the input.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patrrDTO> UmwandlungListeDBODTO(IList<Server.Daten.Kommunikation.Tabellen.Patientendaten.patrrDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }
    }
}
