/*
 * Converts records of one table between three types: the database entity rrlang, the server-side
 * rrlangDBO and rrlangDTO. Every conversion creates a new object and assigns the same 32 members
 * by name, so no value is computed, checked or changed along the way. The DBO is the middle type,
 * because this class has no direct entity-to-DTO method: a row reaches a DTO through
 * UmwandlungDatenbankBasisDBO and then UmwandlungDBODTO, and the reverse path runs through
 * UmwandlungDTODBO and then UmwandlungDBODatenbankBasis. The class holds no fields, so one
 * instance can serve any number of calls in any order.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Implements one interface for entity/DBO conversion and one for DBO/DTO conversion. Each
    /// single-record method has a list counterpart that maps element by element through it.
    /// </summary>
    public class DatenumwandlungServerBlutdruckLangzeitmessung : IDatenumwandlungDatenbankBasisDBO<Server.Daten.Datenbank.Tabellen.Patientendaten.rrlang,
        Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO>,
        IDatenumwandlungDBODTO<Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.rrlangDTO>
    {                
        /// <summary>
        /// Copies a database row into a new DBO by plain member assignment. If a member is a
        /// reference type, the row and the DBO share that object afterwards. A null datensatzBasis
        /// throws NullReferenceException at the first member read. A new column has to be added
        /// here and in the three other single-record mappings. If one is missed, that value is
        /// dropped on that leg of the round trip.
        /// </summary>
        public Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO UmwandlungDatenbankBasisDBO(Daten.Datenbank.Tabellen.Patientendaten.rrlang datensatzBasis)
        {
            return new Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO
            {
                auf_dat = datensatzBasis.auf_dat,
                ndmax = datensatzBasis.ndmax,
                ndmean = datensatzBasis.ndmean,
                ndmin = datensatzBasis.ndmin,
                ndstd = datensatzBasis.ndstd,
                nmadmin = datensatzBasis.nmadmin,
                nmmax = datensatzBasis.nmmax,
                nmmean = datensatzBasis.nmmean,
                nmstd = datensatzBasis.nmstd,
                nsmax = datensatzBasis.nsmax,
                nsmean = datensatzBasis.nsmean,
                nsstd = datensatzBasis.nsstd,
                nsysmin = datensatzBasis.nsysmin,
                pat_nr = datensatzBasis.pat_nr,
                pro_dian = datensatzBasis.pro_dian,
                pro_diat = datensatzBasis.pro_diat,
                pro_sysn = datensatzBasis.pro_sysn,
                pro_syst = datensatzBasis.pro_syst,
                rr24_dat = datensatzBasis.rr24_dat,
                signatur = datensatzBasis.signatur,
                tdmax = datensatzBasis.tdmax,
                tdmean = datensatzBasis.tdmean,
                tdmin = datensatzBasis.tdmin,
                tdstd = datensatzBasis.tdstd,
                tmadmin = datensatzBasis.tmadmin,
                tmmax = datensatzBasis.tmmax,
                tmmean = datensatzBasis.tmmean,
                tmstd = datensatzBasis.tmstd,
                tsmax = datensatzBasis.tsmax,
                tsmean = datensatzBasis.tsmean,
                tsmin = datensatzBasis.tsmin,
                tsstd = datensatzBasis.tsstd
            };
        }
        /// <summary>
        /// ToList materializes the sequence, so a deferred query runs here. ConvertAll then maps
        /// each element in order through UmwandlungDatenbankBasisDBO, so the result has the same
        /// count and order as the input. An empty sequence gives an empty list, a null sequence
        /// throws ArgumentNullException from ToList, and a null element throws inside the
        /// single-record mapping.
        /// </summary>
        public IList<Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<Daten.Datenbank.Tabellen.Patientendaten.rrlang> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Reverses UmwandlungDatenbankBasisDBO by copying the same 32 members back onto a new
        /// entity. A round trip entity to DBO to entity therefore returns a different instance with
        /// equal member values.
        /// </summary>
        public Server.Daten.Datenbank.Tabellen.Patientendaten.rrlang UmwandlungDBODatenbankBasis(Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO dboBasis)
        {
            return new Server.Daten.Datenbank.Tabellen.Patientendaten.rrlang
            {
                auf_dat = dboBasis.auf_dat,
                ndmax = dboBasis.ndmax,
                ndmean = dboBasis.ndmean,
                ndmin = dboBasis.ndmin,
                ndstd = dboBasis.ndstd,
                nmadmin = dboBasis.nmadmin,
                nmmax = dboBasis.nmmax,
                nmmean = dboBasis.nmmean,
                nmstd = dboBasis.nmstd,
                nsmax = dboBasis.nsmax,
                nsmean = dboBasis.nsmean,
                nsstd = dboBasis.nsstd,
                nsysmin = dboBasis.nsysmin,
                pat_nr = dboBasis.pat_nr,
                pro_dian = dboBasis.pro_dian,
                pro_diat = dboBasis.pro_diat,
                pro_sysn = dboBasis.pro_sysn,
                pro_syst = dboBasis.pro_syst,
                rr24_dat = dboBasis.rr24_dat,
                signatur = dboBasis.signatur,
                tdmax = dboBasis.tdmax,
                tdmean = dboBasis.tdmean,
                tdmin = dboBasis.tdmin,
                tdstd = dboBasis.tdstd,
                tmadmin = dboBasis.tmadmin,
                tmmax = dboBasis.tmmax,
                tmmean = dboBasis.tmmean,
                tmstd = dboBasis.tmstd,
                tsmax = dboBasis.tsmax,
                tsmean = dboBasis.tsmean,
                tsmin = dboBasis.tsmin,
                tsstd = dboBasis.tsstd
            };
        }
        /// <summary>
        /// Calls ConvertAll directly on the given List, without ToList. The result is still a new
        /// list and the input is left unchanged, but a null argument throws NullReferenceException.
        /// </summary>
        public List<Server.Daten.Datenbank.Tabellen.Patientendaten.rrlang> UmwandlungListeDBODatenbankBasis(List<Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Copies a DTO into a new DBO member by member. pat_nr and every other value pass through
        /// unchecked, so the DBO carries exactly what the DTO held.
        /// </summary>
        public Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.rrlangDTO dtoBasis)
        {
            return new Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO
            {
                auf_dat = dtoBasis.auf_dat,
                ndmax = dtoBasis.ndmax,
                ndmean = dtoBasis.ndmean,
                ndmin = dtoBasis.ndmin,
                ndstd = dtoBasis.ndstd,
                nmadmin = dtoBasis.nmadmin,
                nmmax = dtoBasis.nmmax,
                nmmean = dtoBasis.nmmean,
                nmstd = dtoBasis.nmstd,
                nsmax = dtoBasis.nsmax,
                nsmean = dtoBasis.nsmean,
                nsstd = dtoBasis.nsstd,
                nsysmin = dtoBasis.nsysmin,
                pat_nr = dtoBasis.pat_nr,
                pro_dian = dtoBasis.pro_dian,
                pro_diat = dtoBasis.pro_diat,
                pro_sysn = dtoBasis.pro_sysn,
                pro_syst = dtoBasis.pro_syst,
                rr24_dat = dtoBasis.rr24_dat,
                signatur = dtoBasis.signatur,
                tdmax = dtoBasis.tdmax,
                tdmean = dtoBasis.tdmean,
                tdmin = dtoBasis.tdmin,
                tdstd = dtoBasis.tdstd,
                tmadmin = dtoBasis.tmadmin,
                tmmax = dtoBasis.tmmax,
                tmmean = dtoBasis.tmmean,
                tmstd = dtoBasis.tmstd,
                tsmax = dtoBasis.tsmax,
                tsmean = dtoBasis.tsmean,
                tsmin = dtoBasis.tsmin,
                tsstd = dtoBasis.tsstd
            };
        }
        /// <summary>
        /// ToList first copies the input List, and ConvertAll then maps that copy through
        /// UmwandlungDTODBO. For example, three DTOs in give a new List of three DBOs in the same
        /// order.
        /// </summary>
        public List<Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.rrlangDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        /// <summary>
        /// The last step toward the DTO. Together with UmwandlungDTODBO it forms a round trip that
        /// keeps all 32 members.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.rrlangDTO UmwandlungDBODTO(Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO dboBasis)
        {
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.rrlangDTO
            {
                auf_dat = dboBasis.auf_dat,
                ndmax = dboBasis.ndmax,
                ndmean = dboBasis.ndmean,
                ndmin = dboBasis.ndmin,
                ndstd = dboBasis.ndstd,
                nmadmin = dboBasis.nmadmin,
                nmmax = dboBasis.nmmax,
                nmmean = dboBasis.nmmean,
                nmstd = dboBasis.nmstd,
                nsmax = dboBasis.nsmax,
                nsmean = dboBasis.nsmean,
                nsstd = dboBasis.nsstd,
                nsysmin = dboBasis.nsysmin,
                pat_nr = dboBasis.pat_nr,
                pro_dian = dboBasis.pro_dian,
                pro_diat = dboBasis.pro_diat,
                pro_sysn = dboBasis.pro_sysn,
                pro_syst = dboBasis.pro_syst,
                rr24_dat = dboBasis.rr24_dat,
                signatur = dboBasis.signatur,
                tdmax = dboBasis.tdmax,
                tdmean = dboBasis.tdmean,
                tdmin = dboBasis.tdmin,
                tdstd = dboBasis.tdstd,
                tmadmin = dboBasis.tmadmin,
                tmmax = dboBasis.tmmax,
                tmmean = dboBasis.tmmean,
                tmstd = dboBasis.tmstd,
                tsmax = dboBasis.tsmax,
                tsmean = dboBasis.tsmean,
                tsmin = dboBasis.tsmin,
                tsstd = dboBasis.tsstd
            };
        }
        /// <summary>
        /// Takes and returns IList, while the entity-side list method returns List. ToList supplies
        /// a List so that ConvertAll is available for this interface-typed argument.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.rrlangDTO> UmwandlungListeDBODTO(IList<Server.Daten.Kommunikation.Tabellen.Patientendaten.rrlangDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }
    }
}
