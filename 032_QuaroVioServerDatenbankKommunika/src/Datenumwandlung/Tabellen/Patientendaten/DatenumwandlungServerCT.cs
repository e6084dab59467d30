/*
 * Converts records among three shapes of the same column set: ct, ctDBO and ctDTO. ctDBO is the
 * hub, because every method either reads one or returns one. Each single-record method builds a
 * fresh target object and assigns each listed property from the same-named property of the source,
 * with no renaming, calculation or validation. Each list method runs the matching single-record
 * method over every element in order. No method maps ct to ctDTO directly, so that path goes
 * through UmwandlungDatenbankBasisDBO and then UmwandlungDBODTO. The class has no fields, so one
 * instance can serve any number of calls in any order.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// The type arguments of the two interfaces bind these methods to ct, ctDBO and ctDTO, so
    /// passing a record of another shape fails at compile time rather than at run time.
    /// </summary>
    public class DatenumwandlungServerCT :
        IDatenumwandlungDatenbankBasisDBO<ct, ctDBO>,
        IDatenumwandlungDBODTO<ctDBO, ctDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO

        /// <summary>
        /// Builds a new ctDBO and copies each property named below from the source. A ctDBO
        /// property not named in the initializer keeps whatever value its constructor gives it. The
        /// parameter is read without a null check, so the caller must pass an instance.
        /// </summary>
        public ctDBO UmwandlungDatenbankBasisDBO(ct datensatzBasis)
        {
            // The property names here must stay in step with the initializers of the three other
            // single-record methods. Adding a column means adding one line to each of them;
            // otherwise that value silently drops on one leg between ct, ctDBO and ctDTO.
            return new ctDBO()
            {
                alte_abend = datensatzBasis.alte_abend,
                alte_mitt = datensatzBasis.alte_mitt,
                alte_morg = datensatzBasis.alte_morg,
                alte_spat = datensatzBasis.alte_spat,
                altk_abend = datensatzBasis.altk_abend,
                altk_mitt = datensatzBasis.altk_mitt,
                altk_morg = datensatzBasis.altk_morg,
                altk_spat = datensatzBasis.altk_spat,
                auf_dat = datensatzBasis.auf_dat,
                b_be07 = datensatzBasis.b_be07,
                b_be09 = datensatzBasis.b_be09,
                b_be10 = datensatzBasis.b_be10,
                b_be12 = datensatzBasis.b_be12,
                b_be15 = datensatzBasis.b_be15,
                b_be18 = datensatzBasis.b_be18,
                b_be20 = datensatzBasis.b_be20,
                b_ges_be = datensatzBasis.b_ges_be,
                b_ges_kal = datensatzBasis.b_ges_kal,
                bish_pen = datensatzBasis.bish_pen,
                e_be07 = datensatzBasis.e_be07,
                e_be09 = datensatzBasis.e_be09,
                e_be10 = datensatzBasis.e_be10,
                e_be12 = datensatzBasis.e_be12,
                e_be15 = datensatzBasis.e_be15,
                e_be18 = datensatzBasis.e_be18,
                e_be20 = datensatzBasis.e_be20,
                e_ges_be = datensatzBasis.e_ges_be,
                e_ges_kal = datensatzBasis.e_ges_kal,
                e_praep = datensatzBasis.e_praep,
                emth_fakto = datensatzBasis.emth_fakto,
                emth_l_ab = datensatzBasis.emth_l_ab,
                emth_l_mi = datensatzBasis.emth_l_mi,
                emth_l_mo = datensatzBasis.emth_l_mo,
                emth_l_sp = datensatzBasis.emth_l_sp,
                emth_pen = datensatzBasis.emth_pen,
                emth_s_ab = datensatzBasis.emth_s_ab,
                emth_s_mi = datensatzBasis.emth_s_mi,
                emth_s_mo = datensatzBasis.emth_s_mo,
                emth_s_sp = datensatzBasis.emth_s_sp,
                ins_abw = datensatzBasis.ins_abw,
                k_a_kfa = datensatzBasis.k_a_kfa,
                k_a_l2 = datensatzBasis.k_a_l2,
                k_a_l3 = datensatzBasis.k_a_l3,
                k_a_l4 = datensatzBasis.k_a_l4,
                k_a_l5 = datensatzBasis.k_a_l5,
                k_a_s2 = datensatzBasis.k_a_s2,
                k_a_s3 = datensatzBasis.k_a_s3,
                k_a_s4 = datensatzBasis.k_a_s4,
                k_a_s5 = datensatzBasis.k_a_s5,
                pat_nr = datensatzBasis.pat_nr,
                pen_b = datensatzBasis.pen_b,
                pen_e = datensatzBasis.pen_e,
                praep = datensatzBasis.praep,
                signatur = datensatzBasis.signatur,
                smrtpn_b = datensatzBasis.smrtpn_b,
                smrtpn_e = datensatzBasis.smrtpn_e,
                type_abend = datensatzBasis.type_abend,
                type_mitt = datensatzBasis.type_mitt,
                type_morg = datensatzBasis.type_morg,
                type_spat = datensatzBasis.type_spat,
                typk_abend = datensatzBasis.typk_abend,
                typk_mitt = datensatzBasis.typk_mitt,
                typk_morg = datensatzBasis.typk_morg,
                typk_spat = datensatzBasis.typk_spat,
                wi_a_b = datensatzBasis.wi_a_b,
                wi_a_e = datensatzBasis.wi_a_e,
                wi_d_b = datensatzBasis.wi_d_b,
                wi_d_e = datensatzBasis.wi_d_e,
                wi_dt_b = datensatzBasis.wi_dt_b,
                wi_dt_e = datensatzBasis.wi_dt_e
            };
        }

        /// <summary>
        /// Accepts any sequence, including a lazily evaluated query, and returns a new list of the
        /// same length and order, where element i of the result is built from element i of the
        /// input. Three records in give three ctDBO objects out, and an empty sequence gives an
        /// empty list.
        /// </summary>
        public IList<ctDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<ct> listeDatensatzBasis)
        {
            // ToList enumerates the source exactly once, so a deferred query runs here a single
            // time. ConvertAll exists only on List, which is why the sequence is materialized
            // first. A null sequence makes ToList throw ArgumentNullException.
            return listeDatensatzBasis
                .ToList()
                .ConvertAll(x =>
                {
                    // Each element is passed straight to the single-record mapper, so a null
                    // element reaches it unchecked.
                    return UmwandlungDatenbankBasisDBO(x);
                });
        }

        #endregion IDatenumwandlungDatenbankBasisDBO

        #region IDatenumwandlungDBODatenbankBasis

        /// <summary>
        /// Reverse of UmwandlungDatenbankBasisDBO, building a new ct from a ctDBO with the same
        /// property list. A ct taken to ctDBO and back therefore returns every listed value
        /// unchanged, as long as each property just stores what it is assigned.
        /// </summary>
        public ct UmwandlungDBODatenbankBasis(ctDBO dboBasis)
        {
            // The target is a fresh ct, not the object the ctDBO may have come from. Any ct
            // property outside this list starts at its constructor value rather than at a
            // previously loaded one.
            return new ct()
            {
                alte_abend = dboBasis.alte_abend,
                alte_mitt = dboBasis.alte_mitt,
                alte_morg = dboBasis.alte_morg,
                alte_spat = dboBasis.alte_spat,
                altk_abend = dboBasis.altk_abend,
                altk_mitt = dboBasis.altk_mitt,
                altk_morg = dboBasis.altk_morg,
                altk_spat = dboBasis.altk_spat,
                auf_dat = dboBasis.auf_dat,
                b_be07 = dboBasis.b_be07,
                b_be09 = dboBasis.b_be09,
                b_be10 = dboBasis.b_be10,
                b_be12 = dboBasis.b_be12,
                b_be15 = dboBasis.b_be15,
                b_be18 = dboBasis.b_be18,
                b_be20 = dboBasis.b_be20,
                b_ges_be = dboBasis.b_ges_be,
                b_ges_kal = dboBasis.b_ges_kal,
                bish_pen = dboBasis.bish_pen,
                e_be07 = dboBasis.e_be07,
                e_be09 = dboBasis.e_be09,
                e_be10 = dboBasis.e_be10,
                e_be12 = dboBasis.e_be12,
                e_be15 = dboBasis.e_be15,
                e_be18 = dboBasis.e_be18,
                e_be20 = dboBasis.e_be20,
                e_ges_be = dboBasis.e_ges_be,
                e_ges_kal = dboBasis.e_ges_kal,
                e_praep = dboBasis.e_praep,
                emth_fakto = dboBasis.emth_fakto,
                emth_l_ab = dboBasis.emth_l_ab,
                emth_l_mi = dboBasis.emth_l_mi,
                emth_l_mo = dboBasis.emth_l_mo,
                emth_l_sp = dboBasis.emth_l_sp,
                emth_pen = dboBasis.emth_pen,
                emth_s_ab = dboBasis.emth_s_ab,
                emth_s_mi = dboBasis.emth_s_mi,
                emth_s_mo = dboBasis.emth_s_mo,
                emth_s_sp = dboBasis.emth_s_sp,
                ins_abw = dboBasis.ins_abw,
                k_a_kfa = dboBasis.k_a_kfa,
                k_a_l2 = dboBasis.k_a_l2,
                k_a_l3 = dboBasis.k_a_l3,
                k_a_l4 = dboBasis.k_a_l4,
                k_a_l5 = dboBasis.k_a_l5,
                k_a_s2 = dboBasis.k_a_s2,
                k_a_s3 = dboBasis.k_a_s3,
                k_a_s4 = dboBasis.k_a_s4,
                k_a_s5 = dboBasis.k_a_s5,
                pat_nr = dboBasis.pat_nr,
                pen_b = dboBasis.pen_b,
                pen_e = dboBasis.pen_e,
                praep = dboBasis.praep,
                signatur = dboBasis.signatur,
                smrtpn_b = dboBasis.smrtpn_b,
                smrtpn_e = dboBasis.smrtpn_e,
                type_abend = dboBasis.type_abend,
                type_mitt = dboBasis.type_mitt,
                type_morg = dboBasis.type_morg,
                type_spat = dboBasis.type_spat,
                typk_abend = dboBasis.typk_abend,
                typk_mitt = dboBasis.typk_mitt,
                typk_morg = dboBasis.typk_morg,
                typk_spat = dboBasis.typk_spat,
                wi_a_b = dboBasis.wi_a_b,
                wi_a_e = dboBasis.wi_a_e,
                wi_d_b = dboBasis.wi_d_b,
                wi_d_e = dboBasis.wi_d_e,
                wi_dt_b = dboBasis.wi_dt_b,
                wi_dt_e = dboBasis.wi_dt_e
            };
        }

        /// <summary>
        /// Takes a concrete List, so ConvertAll is called on it directly with no intermediate copy.
        /// The argument is left as it was, and a separate List&lt;ct&gt; of equal count and order
        /// is returned.
        /// </summary>
        public List<ct> UmwandlungListeDBODatenbankBasis(List<ctDBO> listeDboBasis)
        {
            // ConvertAll fills the result by index from the input, so order is preserved. Calling
            // it through a null list reference throws NullReferenceException before any element is
            // touched.
            return listeDboBasis.ConvertAll(x =>
            {
                // Delegating per element keeps the property mapping in one place,
                // UmwandlungDBODatenbankBasis, so the list path and the single path cannot drift
                // apart.
                return UmwandlungDBODatenbankBasis(x);
            });
        }

        #endregion IDatenumwandlungDBODatenbankBasis

        #region IDatenumwandlungDBODTO

        /// <summary>
        /// Maps a ctDTO onto a new ctDBO property by property. No value is checked or normalized,
        /// so whatever the DTO carries reaches the DBO as is.
        /// </summary>
        public ctDBO UmwandlungDTODBO(ctDTO dtoBasis)
        {
            // The property list matches the ct initializers in the same order, so the four
            // mappings can be compared line by line when a column changes.
            return new ctDBO()
            {
                alte_abend = dtoBasis.alte_abend,
                alte_mitt = dtoBasis.alte_mitt,
                alte_morg = dtoBasis.alte_morg,
                alte_spat = dtoBasis.alte_spat,
                altk_abend = dtoBasis.altk_abend,
                altk_mitt = dtoBasis.altk_mitt,
                altk_morg = dtoBasis.altk_morg,
                altk_spat = dtoBasis.altk_spat,
                auf_dat = dtoBasis.auf_dat,
                b_be07 = dtoBasis.b_be07,
                b_be09 = dtoBasis.b_be09,
                b_be10 = dtoBasis.b_be10,
                b_be12 = dtoBasis.b_be12,
                b_be15 = dtoBasis.b_be15,
                b_be18 = dtoBasis.b_be18,
                b_be20 = dtoBasis.b_be20,
                b_ges_be = dtoBasis.b_ges_be,
                b_ges_kal = dtoBasis.b_ges_kal,
                bish_pen = dtoBasis.bish_pen,
                e_be07 = dtoBasis.e_be07,
                e_be09 = dtoBasis.e_be09,
                e_be10 = dtoBasis.e_be10,
                e_be12 = dtoBasis.e_be12,
                e_be15 = dtoBasis.e_be15,
                e_be18 = dtoBasis.e_be18,
                e_be20 = dtoBasis.e_be20,
                e_ges_be = dtoBasis.e_ges_be,
                e_ges_kal = dtoBasis.e_ges_kal,
                e_praep = dtoBasis.e_praep,
                emth_fakto = dtoBasis.emth_fakto,
                emth_l_ab = dtoBasis.emth_l_ab,
                emth_l_mi = dtoBasis.emth_l_mi,
                emth_l_mo = dtoBasis.emth_l_mo,
                emth_l_sp = dtoBasis.emth_l_sp,
                emth_pen = dtoBasis.emth_pen,
                emth_s_ab = dtoBasis.emth_s_ab,
                emth_s_mi = dtoBasis.emth_s_mi,
                emth_s_mo = dtoBasis.emth_s_mo,
                emth_s_sp = dtoBasis.emth_s_sp,
                ins_abw = dtoBasis.ins_abw,
                k_a_kfa = dtoBasis.k_a_kfa,
                k_a_l2 = dtoBasis.k_a_l2,
                k_a_l3 = dtoBasis.k_a_l3,
                k_a_l4 = dtoBasis.k_a_l4,
                k_a_l5 = dtoBasis.k_a_l5,
                k_a_s2 = dtoBasis.k_a_s2,
                k_a_s3 = dtoBasis.k_a_s3,
                k_a_s4 = dtoBasis.k_a_s4,
                k_a_s5 = dtoBasis.k_a_s5,
                pat_nr = dtoBasis.pat_nr,
                pen_b = dtoBasis.pen_b,
                pen_e = dtoBasis.pen_e,
                praep = dtoBasis.praep,
                signatur = dtoBasis.signatur,
                smrtpn_b = dtoBasis.smrtpn_b,
                smrtpn_e = dtoBasis.smrtpn_e,
                type_abend = dtoBasis.type_abend,
                type_mitt = dtoBasis.type_mitt,
                type_morg = dtoBasis.type_morg,
                type_spat = dtoBasis.type_spat,
                typk_abend = dtoBasis.typk_abend,
                typk_mitt = dtoBasis.typk_mitt,
                typk_morg = dtoBasis.typk_morg,
                typk_spat = dtoBasis.typk_spat,
                wi_a_b = dtoBasis.wi_a_b,
                wi_a_e = dtoBasis.wi_a_e,
                wi_d_b = dtoBasis.wi_d_b,
                wi_d_e = dtoBasis.wi_d_e,
                wi_dt_b = dtoBasis.wi_dt_b,
                wi_dt_e = dtoBasis.wi_dt_e
            };
        }

        /// <summary>
        /// Returns a new List&lt;ctDBO&gt; whose element i comes from element i of the input. A
        /// list of 5 DTOs yields 5 DBOs in the same order, and an empty list yields an empty list.
        /// </summary>
        public List<ctDBO> UmwandlungListeDTODBO(List<ctDTO> listeDtoBasis)
        {
            // ToList copies the incoming list first, and ConvertAll then runs on that copy, so the
            // returned list is a different list instance from the caller's argument. A null
            // argument makes ToList throw ArgumentNullException.
            return listeDtoBasis.ToList().ConvertAll(x =>
            {
                // Null elements are passed on to UmwandlungDTODBO unchecked.
                return UmwandlungDTODBO(x);
            });
        }

        /// <summary>
        /// Counterpart of UmwandlungDTODBO, building a new ctDTO from a ctDBO with the identical
        /// property list. A ctDTO taken to ctDBO and back returns every listed value as given,
        /// provided the properties only store their values.
        /// </summary>
        public ctDTO UmwandlungDBODTO(ctDBO dboBasis)
        {
            // Every ctDTO property not listed here keeps its constructor value. A DTO property
            // added without a matching line here therefore goes out at that value.
            return new ctDTO()
            {
                alte_abend = dboBasis.alte_abend,
                alte_mitt = dboBasis.alte_mitt,
                alte_morg = dboBasis.alte_morg,
                alte_spat = dboBasis.alte_spat,
                altk_abend = dboBasis.altk_abend,
                altk_mitt = dboBasis.altk_mitt,
                altk_morg = dboBasis.altk_morg,
                altk_spat = dboBasis.altk_spat,
                auf_dat = dboBasis.auf_dat,
                b_be07 = dboBasis.b_be07,
                b_be09 = dboBasis.b_be09,
                b_be10 = dboBasis.b_be10,
                b_be12 = dboBasis.b_be12,
                b_be15 = dboBasis.b_be15,
                b_be18 = dboBasis.b_be18,
                b_be20 = dboBasis.b_be20,
                b_ges_be = dboBasis.b_ges_be,
                b_ges_kal = dboBasis.b_ges_kal,
                bish_pen = dboBasis.bish_pen,
                e_be07 = dboBasis.e_be07,
                e_be09 = dboBasis.e_be09,
                e_be10 = dboBasis.e_be10,
                e_be12 = dboBasis.e_be12,
                e_be15 = dboBasis.e_be15,
                e_be18 = dboBasis.e_be18,
                e_be20 = dboBasis.e_be20,
                e_ges_be = dboBasis.e_ges_be,
                e_ges_kal = dboBasis.e_ges_kal,
                e_praep = dboBasis.e_praep,
                emth_fakto = dboBasis.emth_fakto,
                emth_l_ab = dboBasis.emth_l_ab,
                emth_l_mi = dboBasis.emth_l_mi,
                emth_l_mo = dboBasis.emth_l_mo,
                emth_l_sp = dboBasis.emth_l_sp,
                emth_pen = dboBasis.emth_pen,
                emth_s_ab = dboBasis.emth_s_ab,
                emth_s_mi = dboBasis.emth_s_mi,
                emth_s_mo = dboBasis.emth_s_mo,
                emth_s_sp = dboBasis.emth_s_sp,
                ins_abw = dboBasis.ins_abw,
                k_a_kfa = dboBasis.k_a_kfa,
                k_a_l2 = dboBasis.k_a_l2,
                k_a_l3 = dboBasis.k_a_l3,
                k_a_l4 = dboBasis.k_a_l4,
                k_a_l5 = dboBasis.k_a_l5,
                k_a_s2 = dboBasis.k_a_s2,
                k_a_s3 = dboBasis.k_a_s3,
                k_a_s4 = dboBasis.k_a_s4,
                k_a_s5 = dboBasis.k_a_s5,
                pat_nr = dboBasis.pat_nr,
                pen_b = dboBasis.pen_b,
                pen_e = dboBasis.pen_e,
                praep = dboBasis.praep,
                signatur = dboBasis.signatur,
                smrtpn_b = dboBasis.smrtpn_b,
                smrtpn_e = dboBasis.smrtpn_e,
                type_abend = dboBasis.type_abend,
                type_mitt = dboBasis.type_mitt,
                type_morg = dboBasis.type_morg,
                type_spat = dboBasis.type_spat,
                typk_abend = dboBasis.typk_abend,
                typk_mitt = dboBasis.typk_mitt,
                typk_morg = dboBasis.typk_morg,
                typk_spat = dboBasis.typk_spat,
                wi_a_b = dboBasis.wi_a_b,
                wi_a_e = dboBasis.wi_a_e,
                wi_d_b = dboBasis.wi_d_b,
                wi_d_e = dboBasis.wi_d_e,
                wi_dt_b = dboBasis.wi_dt_b,
                wi_dt_e = dboBasis.wi_dt_e
            };
        }

        /// <summary>
        /// Takes IList, which has no ConvertAll, so ToList copies it into a List first. The result
        /// is that new list typed as IList&lt;ctDTO&gt;, with the same count and order as the
        /// input.
        /// </summary>
        public IList<ctDTO> UmwandlungListeDBODTO(IList<ctDBO> listeDboBasis)
        {
            // A null list throws ArgumentNullException from ToList, and an empty one gives an
            // empty result.
            return listeDboBasis.ToList().ConvertAll(x =>
            {
                // Delegates each element to UmwandlungDBODTO, and a null element is not filtered
                // out.
                return UmwandlungDBODTO(x);
            });
        }

        #endregion IDatenumwandlungDBODTO
    }
}
