/*
 * Maps inklusion records between the persistent database class, its DBO and its DTO. Mapping runs
 * persistent to DBO and back, and DTO to DBO and back, so the DBO is the shared intermediate
 * shape. Each single-record mapper creates a new target and assigns the same twenty properties by
 * name, with no conversion, defaults or validation. The list methods delegate element by element
 * to the matching single-record mapper and return a new list in input order. The class has no
 * fields or shared state, so one instance can serve any sequence of calls.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Datenumwandlung zwischen DBO, persistenten Klassen und DTO
    /// </summary>
    public class DatenumwandlungServerInklusion : IDatenumwandlungDatenbankBasisDBO<inklusion, inklusionDBO>, IDatenumwandlungDBODTO<inklusionDBO, inklusionDTO>
    {
        /// <summary>
        /// Properties are paired by identical names. If a property is added to one of the three
        /// classes, each of the four mappers here needs a matching assignment; otherwise the target
        /// keeps that property's default value.
        /// </summary>
        public inklusionDBO UmwandlungDatenbankBasisDBO(inklusion datensatzBasis) => new inklusionDBO
        {
            auf_dat = datensatzBasis.auf_dat,
            grad_behin = datensatzBasis.grad_behin,
            krankb = datensatzBasis.krankb,
            krankb_d = datensatzBasis.krankb_d,
            krankenpfl = datensatzBasis.krankenpfl,
            leist = datensatzBasis.leist,
            leist_d = datensatzBasis.leist_d,
            merk_ag = datensatzBasis.merk_ag,
            merk_b = datensatzBasis.merk_b,
            merk_bl = datensatzBasis.merk_bl,
            merk_g = datensatzBasis.merk_g,
            merk_gl = datensatzBasis.merk_gl,
            merk_h = datensatzBasis.merk_h,
            merk_rf = datensatzBasis.merk_rf,
            merk_tbl = datensatzBasis.merk_tbl,
            pat_nr = datensatzBasis.pat_nr,
            pfleg = datensatzBasis.pfleg,
            pfleg_d = datensatzBasis.pfleg_d,
            pflegegrad = datensatzBasis.pflegegrad,
            signatur = datensatzBasis.signatur
        };

        /// <summary>
        /// Accepts any IEnumerable. ToList enumerates it once into a new list, and ConvertAll then
        /// maps each element. Two inklusion records give two new DBOs in the same order, and an
        /// empty input gives an empty list.
        /// </summary>
        public IList<inklusionDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<inklusion> listeDatensatzBasis) => listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

        /// <summary>
        /// Turns a DBO back into a new persistent inklusion object. A null DBO throws a
        /// NullReferenceException on the first property read.
        /// </summary>
        public inklusion UmwandlungDBODatenbankBasis(inklusionDBO dboBasis) => new inklusion
        {
            auf_dat = dboBasis.auf_dat,
            grad_behin = dboBasis.grad_behin,
            krankb = dboBasis.krankb,
            krankb_d = dboBasis.krankb_d,
            krankenpfl = dboBasis.krankenpfl,
            leist = dboBasis.leist,
            leist_d = dboBasis.leist_d,
            merk_ag = dboBasis.merk_ag,
            merk_b = dboBasis.merk_b,
            merk_bl = dboBasis.merk_bl,
            merk_g = dboBasis.merk_g,
            merk_gl = dboBasis.merk_gl,
            merk_h = dboBasis.merk_h,
            merk_rf = dboBasis.merk_rf,
            merk_tbl = dboBasis.merk_tbl,
            pat_nr = dboBasis.pat_nr,
            pfleg = dboBasis.pfleg,
            pfleg_d = dboBasis.pfleg_d,
            pflegegrad = dboBasis.pflegegrad,
            signatur = dboBasis.signatur
        };

        /// <summary>
        /// ConvertAll runs directly on the given list without a ToList copy. The input list is not
        /// changed, and a null list throws a NullReferenceException.
        /// </summary>
        public List<inklusion> UmwandlungListeDBODatenbankBasis(List<inklusionDBO> listeDboBasis) => listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));

        public inklusionDBO UmwandlungDTODBO(inklusionDTO dtoBasis) => new inklusionDBO
        {
            auf_dat = dtoBasis.auf_dat,
            grad_behin = dtoBasis.grad_behin,
            krankb = dtoBasis.krankb,
            krankb_d = dtoBasis.krankb_d,
            krankenpfl = dtoBasis.krankenpfl,
            leist = dtoBasis.leist,
            leist_d = dtoBasis.leist_d,
            merk_ag = dtoBasis.merk_ag,
            merk_b = dtoBasis.merk_b,
            merk_bl = dtoBasis.merk_bl,
            merk_g = dtoBasis.merk_g,
            merk_gl = dtoBasis.merk_gl,
            merk_h = dtoBasis.merk_h,
            merk_rf = dtoBasis.merk_rf,
            merk_tbl = dtoBasis.merk_tbl,
            pat_nr = dtoBasis.pat_nr,
            pfleg = dtoBasis.pfleg,
            pfleg_d = dtoBasis.pfleg_d,
            pflegegrad = dtoBasis.pflegegrad,
            signatur = dtoBasis.signatur
        };

        /// <summary>
        /// ToList copies the input list before ConvertAll. A null element makes UmwandlungDTODBO
        /// throw, which stops the whole conversion, and no partial result is returned.
        /// </summary>
        public List<inklusionDBO> UmwandlungListeDTODBO(List<inklusionDTO> listeDtoBasis) => listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));

        public inklusionDTO UmwandlungDBODTO(inklusionDBO dboBasis) => new inklusionDTO
        {
            auf_dat = dboBasis.auf_dat,
            grad_behin = dboBasis.grad_behin,
            krankb = dboBasis.krankb,
            krankb_d = dboBasis.krankb_d,
            krankenpfl = dboBasis.krankenpfl,
            leist = dboBasis.leist,
            leist_d = dboBasis.leist_d,
            merk_ag = dboBasis.merk_ag,
            merk_b = dboBasis.merk_b,
            merk_bl = dboBasis.merk_bl,
            merk_g = dboBasis.merk_g,
            merk_gl = dboBasis.merk_gl,
            merk_h = dboBasis.merk_h,
            merk_rf = dboBasis.merk_rf,
            merk_tbl = dboBasis.merk_tbl,
            pat_nr = dboBasis.pat_nr,
            pfleg = dboBasis.pfleg,
            pfleg_d = dboBasis.pfleg_d,
            pflegegrad = dboBasis.pflegegrad,
            signatur = dboBasis.signatur
        };

        /// <summary>
        /// Returns the List&lt;inklusionDTO&gt; produced by ConvertAll through the IList interface;
        /// its order matches listeDboBasis.
        /// </summary>
        public IList<inklusionDTO> UmwandlungListeDBODTO(IList<inklusionDBO> listeDboBasis) => listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
    }
}
