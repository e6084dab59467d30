/*
 * Converts patgeraet records between the database entity, the server DBO and the DTO. Each
 * conversion copies the six members auf_dat, labor, messg, pat_nr, sensor and signatur onto a new
 * object. The DBO sits between entity and DTO. Each single-record method has a list counterpart
 * that maps element by element in input order. No state is held and no value is checked, so the
 * methods work independently and in any order.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Implements the same pair of conversion interfaces as the other converters, typed for
    /// patgeraet, patgeraetDBO and patgeraetDTO.
    /// </summary>
    public class DatenumwandlungServerBlutzuckerMessgeraet : IDatenumwandlungDatenbankBasisDBO<Server.Daten.Datenbank.Tabellen.Patientendaten.patgeraet,
        Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO>,
        IDatenumwandlungDBODTO<Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patgeraetDTO>
    {
        /// <summary>
        /// Plain member assignment: reference-typed members end up shared between row and DBO. A
        /// null row throws NullReferenceException. A column added to the types must also be added
        /// here and in the three other single-record methods.
        /// </summary>
        public Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO UmwandlungDatenbankBasisDBO(Daten.Datenbank.Tabellen.Patientendaten.patgeraet datensatzBasis)
        {
            return new Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO
            {
                auf_dat = datensatzBasis.auf_dat,
                labor = datensatzBasis.labor,
                messg = datensatzBasis.messg,
                pat_nr = datensatzBasis.pat_nr,
                sensor = datensatzBasis.sensor,
                signatur = datensatzBasis.signatur
            };
        }
        /// <summary>
        /// ToList enumerates the source once, so a deferred query executes here. ConvertAll then
        /// builds a list of equal length and order, and an empty source gives an empty list.
        /// </summary>
        public IList<Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<Daten.Datenbank.Tabellen.Patientendaten.patgeraet> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Copies the six members back from the DBO onto a new entity. Entity to DBO to entity
        /// gives a new instance with equal values.
        /// </summary>
        public Server.Daten.Datenbank.Tabellen.Patientendaten.patgeraet UmwandlungDBODatenbankBasis(Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO dboBasis)
        {
            return new Server.Daten.Datenbank.Tabellen.Patientendaten.patgeraet
            {
                auf_dat = dboBasis.auf_dat,
                labor = dboBasis.labor,
                messg = dboBasis.messg,
                pat_nr = dboBasis.pat_nr,
                sensor = dboBasis.sensor,
                signatur = dboBasis.signatur
            };
        }

        /// <summary>
        /// No ToList here: ConvertAll runs on the passed List itself, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public List<Server.Daten.Datenbank.Tabellen.Patientendaten.patgeraet> UmwandlungListeDBODatenbankBasis(List<Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Copies a DTO into a new DBO with no conversion or validation of labor, messg, sensor or
        /// the other members.
        /// </summary>
        public Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patgeraetDTO dtoBasis)
        {
            return new Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO
            {
                auf_dat = dtoBasis.auf_dat,
                labor = dtoBasis.labor,
                messg = dtoBasis.messg,
                pat_nr = dtoBasis.pat_nr,
                sensor = dtoBasis.sensor,
                signatur = dtoBasis.signatur
            };
        }

        /// <summary>
        /// Copies the input with ToList, then maps each DTO through UmwandlungDTODBO. For example,
        /// four DTOs in give four DBOs out in the same order.
        /// </summary>
        public List<Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patgeraetDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Reverses UmwandlungDTODBO over the same six members.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patgeraetDTO UmwandlungDBODTO(Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO dboBasis)
        {
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patgeraetDTO
            {
                auf_dat = dboBasis.auf_dat,
                labor = dboBasis.labor,
                messg = dboBasis.messg,
                pat_nr = dboBasis.pat_nr,
                sensor = dboBasis.sensor,
                signatur = dboBasis.signatur
            };
        }

        /// <summary>
        /// Accepts any IList implementation. ToList turns it into a List so that ConvertAll can map
        /// each DBO through UmwandlungDBODTO.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.patgeraetDTO> UmwandlungListeDBODTO(IList<Server.Daten.Kommunikation.Tabellen.Patientendaten.patgeraetDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }
    }
}
