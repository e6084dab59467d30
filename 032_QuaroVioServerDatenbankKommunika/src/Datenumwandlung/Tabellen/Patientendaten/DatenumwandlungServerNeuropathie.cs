/*
 * Converts neuropathy examination records between three shapes: the table type neuropat, the
 * intermediate neuropatDBO and the transfer type neuropatDTO. Each single-record method builds a
 * new target object and copies every property by the same name, with no conversion, validation or
 * defaulting. Each list method calls the matching single-record method for every element through
 * List.ConvertAll. There is no direct path between neuropat and neuropatDTO, so data goes neuropat
 * to neuropatDBO to neuropatDTO, and comes back through UmwandlungDTODBO and then
 * UmwandlungDBODatenbankBasis. The class declares no fields, so calls do not affect one another.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Server.Daten.Datenbank.Tabellen;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenzugriff.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// All four single-record initializers list the same property names. A property left out of one
    /// of them keeps its default value in that result, so the record loses that value on that hop.
    /// </summary>
    public class DatenumwandlungServerNeuropathie : IDatenumwandlungDatenbankBasisDBO<neuropat, neuropatDBO>, IDatenumwandlungDBODTO<neuropatDBO, neuropatDTO>
    {
        /// <summary>
        /// Maps a database row to its DBO by direct assignment. There is no null check on the
        /// argument.
        /// </summary>
        public neuropatDBO UmwandlungDatenbankBasisDBO(neuropat datensatzBasis)
        {
            // The properties are listed in alphabetical order. Each assignment is independent, so
            // the order has no effect. The values are passed over as they are, without parsing or
            // range checks.
            neuropatDBO dbo = new neuropatDBO()
            {
                auf_dat = datensatzBasis.auf_dat,
                eri_impot = datensatzBasis.eri_impot,
                gastropa = datensatzBasis.gastropa,
                herzfreqv = datensatzBasis.herzfreqv,
                iief5_1 = datensatzBasis.iief5_1,
                iief5_2 = datensatzBasis.iief5_2,
                iief5_3 = datensatzBasis.iief5_3,
                iief5_4 = datensatzBasis.iief5_4,
                iief5_5 = datensatzBasis.iief5_5,
                ndsl_asr = datensatzBasis.ndsl_asr,
                ndsl_sch = datensatzBasis.ndsl_sch,
                ndsl_tem = datensatzBasis.ndsl_tem,
                ndsl_vib = datensatzBasis.ndsl_vib,
                ndsr_asr = datensatzBasis.ndsr_asr,
                ndsr_sch = datensatzBasis.ndsr_sch,
                ndsr_tem = datensatzBasis.ndsr_tem,
                ndsr_vib = datensatzBasis.ndsr_vib,
                neuropad = datensatzBasis.neuropad,
                nss_and = datensatzBasis.nss_and,
                nss_bess = datensatzBasis.nss_bess,
                nss_bren = datensatzBasis.nss_bren,
                nss_ex_g = datensatzBasis.nss_ex_g,
                nss_exaz = datensatzBasis.nss_exaz,
                nss_fuss = datensatzBasis.nss_fuss,
                nss_kram = datensatzBasis.nss_kram,
                nss_loka = datensatzBasis.nss_loka,
                nss_para = datensatzBasis.nss_para,
                nss_schm = datensatzBasis.nss_schm,
                nss_schw = datensatzBasis.nss_schw,
                nss_taub = datensatzBasis.nss_taub,
                nss_unts = datensatzBasis.nss_unts,
                orthostase = datensatzBasis.orthostase,
                pat_nr = datensatzBasis.pat_nr,
                perineuro = datensatzBasis.perineuro,
                pth_bein_l = datensatzBasis.pth_bein_l,
                pth_bein_r = datensatzBasis.pth_bein_r,
                pth_schm_l = datensatzBasis.pth_schm_l,
                pth_schm_r = datensatzBasis.pth_schm_r,
                pth_sens_l = datensatzBasis.pth_sens_l,
                pth_sens_r = datensatzBasis.pth_sens_r,
                pth_vib_l = datensatzBasis.pth_vib_l,
                pth_vib_r = datensatzBasis.pth_vib_r,
                sas_10a = datensatzBasis.sas_10a,
                sas_10b = datensatzBasis.sas_10b,
                sas_11a = datensatzBasis.sas_11a,
                sas_11b = datensatzBasis.sas_11b,
                sas_12a = datensatzBasis.sas_12a,
                sas_12b = datensatzBasis.sas_12b,
                sas_1a = datensatzBasis.sas_1a,
                sas_1b = datensatzBasis.sas_1b,
                sas_2a = datensatzBasis.sas_2a,
                sas_2b = datensatzBasis.sas_2b,
                sas_3a = datensatzBasis.sas_3a,
                sas_3b = datensatzBasis.sas_3b,
                sas_4a = datensatzBasis.sas_4a,
                sas_4b = datensatzBasis.sas_4b,
                sas_5a = datensatzBasis.sas_5a,
                sas_5b = datensatzBasis.sas_5b,
                sas_6a = datensatzBasis.sas_6a,
                sas_6b = datensatzBasis.sas_6b,
                sas_7a = datensatzBasis.sas_7a,
                sas_7b = datensatzBasis.sas_7b,
                sas_8a = datensatzBasis.sas_8a,
                sas_8b = datensatzBasis.sas_8b,
                sas_9a = datensatzBasis.sas_9a,
                sas_9b = datensatzBasis.sas_9b,
                signatur = datensatzBasis.signatur,
                stiga_li = datensatzBasis.stiga_li,
                stiga_re = datensatzBasis.stiga_re
            };
            // The new object is returned, so later changes to the DBO's properties do not touch
            // the source row's properties.
            return dbo;
        }

        /// <summary>
        /// Takes any sequence, because ToList enumerates it exactly once into a new list before
        /// mapping. ConvertAll keeps order and count, so three rows give three DBOs at indexes 0 to
        /// 2, and an empty sequence gives an empty list. A null sequence makes ToList throw
        /// ArgumentNullException.
        /// </summary>
        public IList<neuropatDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<neuropat> listeDatensatzBasis)
        {
            // ToList is needed here because ConvertAll is defined on List<T>, not on
            // IEnumerable<T>.
            return listeDatensatzBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDatenbankBasisDBO(x);
            });

        }

        /// <summary>
        /// The reverse of UmwandlungDatenbankBasisDBO, with the same property set. A round trip
        /// from neuropat to DBO and back produces a new row whose listed properties equal the
        /// original's.
        /// </summary>
        public neuropat UmwandlungDBODatenbankBasis(neuropatDBO dboBasis)
        {
            // The @ prefix lets the C# keyword base serve as a variable name.
            neuropat @base = new neuropat()
            {
                auf_dat = dboBasis.auf_dat,
                eri_impot = dboBasis.eri_impot,
                gastropa = dboBasis.gastropa,
                herzfreqv = dboBasis.herzfreqv,
                iief5_1 = dboBasis.iief5_1,
                iief5_2 = dboBasis.iief5_2,
                iief5_3 = dboBasis.iief5_3,
                iief5_4 = dboBasis.iief5_4,
                iief5_5 = dboBasis.iief5_5,
                ndsl_asr = dboBasis.ndsl_asr,
                ndsl_sch = dboBasis.ndsl_sch,
                ndsl_tem = dboBasis.ndsl_tem,
                ndsl_vib = dboBasis.ndsl_vib,
                ndsr_asr = dboBasis.ndsr_asr,
                ndsr_sch = dboBasis.ndsr_sch,
                ndsr_tem = dboBasis.ndsr_tem,
                ndsr_vib = dboBasis.ndsr_vib,
                neuropad = dboBasis.neuropad,
                nss_and = dboBasis.nss_and,
                nss_bess = dboBasis.nss_bess,
                nss_bren = dboBasis.nss_bren,
                nss_ex_g = dboBasis.nss_ex_g,
                nss_exaz = dboBasis.nss_exaz,
                nss_fuss = dboBasis.nss_fuss,
                nss_kram = dboBasis.nss_kram,
                nss_loka = dboBasis.nss_loka,
                nss_para = dboBasis.nss_para,
                nss_schm = dboBasis.nss_schm,
                nss_schw = dboBasis.nss_schw,
                nss_taub = dboBasis.nss_taub,
                nss_unts = dboBasis.nss_unts,
                orthostase = dboBasis.orthostase,
                pat_nr = dboBasis.pat_nr,
                perineuro = dboBasis.perineuro,
                pth_bein_l = dboBasis.pth_bein_l,
                pth_bein_r = dboBasis.pth_bein_r,
                pth_schm_l = dboBasis.pth_schm_l,
                pth_schm_r = dboBasis.pth_schm_r,
                pth_sens_l = dboBasis.pth_sens_l,
                pth_sens_r = dboBasis.pth_sens_r,
                pth_vib_l = dboBasis.pth_vib_l,
                pth_vib_r = dboBasis.pth_vib_r,
                sas_10a = dboBasis.sas_10a,
                sas_10b = dboBasis.sas_10b,
                sas_11a = dboBasis.sas_11a,
                sas_11b = dboBasis.sas_11b,
                sas_12a = dboBasis.sas_12a,
                sas_12b = dboBasis.sas_12b,
                sas_1a = dboBasis.sas_1a,
                sas_1b = dboBasis.sas_1b,
                sas_2a = dboBasis.sas_2a,
                sas_2b = dboBasis.sas_2b,
                sas_3a = dboBasis.sas_3a,
                sas_3b = dboBasis.sas_3b,
                sas_4a = dboBasis.sas_4a,
                sas_4b = dboBasis.sas_4b,
                sas_5a = dboBasis.sas_5a,
                sas_5b = dboBasis.sas_5b,
                sas_6a = dboBasis.sas_6a,
                sas_6b = dboBasis.sas_6b,
                sas_7a = dboBasis.sas_7a,
                sas_7b = dboBasis.sas_7b,
                sas_8a = dboBasis.sas_8a,
                sas_8b = dboBasis.sas_8b,
                sas_9a = dboBasis.sas_9a,
                sas_9b = dboBasis.sas_9b,
                signatur = dboBasis.signatur,
                stiga_li = dboBasis.stiga_li,
                stiga_re = dboBasis.stiga_re
            };
            // Returns a fresh neuropat instance rather than the tracked original, so the caller
            // decides how it is attached or written.
            return @base;
        }

        /// <summary>
        /// The parameter is already a List, so ConvertAll is called directly without ToList. A null
        /// list throws NullReferenceException. The input list is not modified; a new list of the
        /// same length is returned.
        /// </summary>
        public List<neuropat> UmwandlungListeDBODatenbankBasis(List<neuropatDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll(x =>
            {
                return UmwandlungDBODatenbankBasis(x);
            });
        }

        /// <summary>
        /// Maps incoming transfer data to the DBO shape, one property at a time and with the same
        /// names as the other mappings. To turn the result into a table row, pass it on to
        /// UmwandlungDBODatenbankBasis.
        /// </summary>
        public neuropatDBO UmwandlungDTODBO(neuropatDTO dtoBasis)
        {
            neuropatDBO dbo = new neuropatDBO()
            {
                auf_dat = dtoBasis.auf_dat,
                eri_impot = dtoBasis.eri_impot,
                gastropa = dtoBasis.gastropa,
                herzfreqv = dtoBasis.herzfreqv,
                iief5_1 = dtoBasis.iief5_1,
                iief5_2 = dtoBasis.iief5_2,
                iief5_3 = dtoBasis.iief5_3,
                iief5_4 = dtoBasis.iief5_4,
                iief5_5 = dtoBasis.iief5_5,
                ndsl_asr = dtoBasis.ndsl_asr,
                ndsl_sch = dtoBasis.ndsl_sch,
                ndsl_tem = dtoBasis.ndsl_tem,
                ndsl_vib = dtoBasis.ndsl_vib,
                ndsr_asr = dtoBasis.ndsr_asr,
                ndsr_sch = dtoBasis.ndsr_sch,
                ndsr_tem = dtoBasis.ndsr_tem,
                ndsr_vib = dtoBasis.ndsr_vib,
                neuropad = dtoBasis.neuropad,
                nss_and = dtoBasis.nss_and,
                nss_bess = dtoBasis.nss_bess,
                nss_bren = dtoBasis.nss_bren,
                nss_ex_g = dtoBasis.nss_ex_g,
                nss_exaz = dtoBasis.nss_exaz,
                nss_fuss = dtoBasis.nss_fuss,
                nss_kram = dtoBasis.nss_kram,
                nss_loka = dtoBasis.nss_loka,
                nss_para = dtoBasis.nss_para,
                nss_schm = dtoBasis.nss_schm,
                nss_schw = dtoBasis.nss_schw,
                nss_taub = dtoBasis.nss_taub,
                nss_unts = dtoBasis.nss_unts,
                orthostase = dtoBasis.orthostase,
                pat_nr = dtoBasis.pat_nr,
                perineuro = dtoBasis.perineuro,
                pth_bein_l = dtoBasis.pth_bein_l,
                pth_bein_r = dtoBasis.pth_bein_r,
                pth_schm_l = dtoBasis.pth_schm_l,
                pth_schm_r = dtoBasis.pth_schm_r,
                pth_sens_l = dtoBasis.pth_sens_l,
                pth_sens_r = dtoBasis.pth_sens_r,
                pth_vib_l = dtoBasis.pth_vib_l,
                pth_vib_r = dtoBasis.pth_vib_r,
                sas_10a = dtoBasis.sas_10a,
                sas_10b = dtoBasis.sas_10b,
                sas_11a = dtoBasis.sas_11a,
                sas_11b = dtoBasis.sas_11b,
                sas_12a = dtoBasis.sas_12a,
                sas_12b = dtoBasis.sas_12b,
                sas_1a = dtoBasis.sas_1a,
                sas_1b = dtoBasis.sas_1b,
                sas_2a = dtoBasis.sas_2a,
                sas_2b = dtoBasis.sas_2b,
                sas_3a = dtoBasis.sas_3a,
                sas_3b = dtoBasis.sas_3b,
                sas_4a = dtoBasis.sas_4a,
                sas_4b = dtoBasis.sas_4b,
                sas_5a = dtoBasis.sas_5a,
                sas_5b = dtoBasis.sas_5b,
                sas_6a = dtoBasis.sas_6a,
                sas_6b = dtoBasis.sas_6b,
                sas_7a = dtoBasis.sas_7a,
                sas_7b = dtoBasis.sas_7b,
                sas_8a = dtoBasis.sas_8a,
                sas_8b = dtoBasis.sas_8b,
                sas_9a = dtoBasis.sas_9a,
                sas_9b = dtoBasis.sas_9b,
                signatur = dtoBasis.signatur,
                stiga_li = dtoBasis.stiga_li,
                stiga_re = dtoBasis.stiga_re
            };
            // Nothing here checks the copied values, so whatever the DTO carried reaches the DBO
            // unchanged.
            return dbo;
        }

        /// <summary>
        /// ToList creates a copy of the incoming list, and ConvertAll maps that copy. The caller's
        /// list is left as it is, and the result has the same order and count.
        /// </summary>
        public List<neuropatDBO> UmwandlungListeDTODBO(List<neuropatDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDTODBO(x);
            });
        }

        /// <summary>
        /// Builds the outgoing DTO from a DBO with the same property set. Together with
        /// UmwandlungDatenbankBasisDBO, it completes the read path from a table row to a transfer
        /// object.
        /// </summary>
        public neuropatDTO UmwandlungDBODTO(neuropatDBO dboBasis)
        {
            neuropatDTO dto = new neuropatDTO()
            {
                auf_dat = dboBasis.auf_dat,
                eri_impot = dboBasis.eri_impot,
                gastropa = dboBasis.gastropa,
                herzfreqv = dboBasis.herzfreqv,
                iief5_1 = dboBasis.iief5_1,
                iief5_2 = dboBasis.iief5_2,
                iief5_3 = dboBasis.iief5_3,
                iief5_4 = dboBasis.iief5_4,
                iief5_5 = dboBasis.iief5_5,
                ndsl_asr = dboBasis.ndsl_asr,
                ndsl_sch = dboBasis.ndsl_sch,
                ndsl_tem = dboBasis.ndsl_tem,
                ndsl_vib = dboBasis.ndsl_vib,
                ndsr_asr = dboBasis.ndsr_asr,
                ndsr_sch = dboBasis.ndsr_sch,
                ndsr_tem = dboBasis.ndsr_tem,
                ndsr_vib = dboBasis.ndsr_vib,
                neuropad = dboBasis.neuropad,
                nss_and = dboBasis.nss_and,
                nss_bess = dboBasis.nss_bess,
                nss_bren = dboBasis.nss_bren,
                nss_ex_g = dboBasis.nss_ex_g,
                nss_exaz = dboBasis.nss_exaz,
                nss_fuss = dboBasis.nss_fuss,
                nss_kram = dboBasis.nss_kram,
                nss_loka = dboBasis.nss_loka,
                nss_para = dboBasis.nss_para,
                nss_schm = dboBasis.nss_schm,
                nss_schw = dboBasis.nss_schw,
                nss_taub = dboBasis.nss_taub,
                nss_unts = dboBasis.nss_unts,
                orthostase = dboBasis.orthostase,
                pat_nr = dboBasis.pat_nr,
                perineuro = dboBasis.perineuro,
                pth_bein_l = dboBasis.pth_bein_l,
                pth_bein_r = dboBasis.pth_bein_r,
                pth_schm_l = dboBasis.pth_schm_l,
                pth_schm_r = dboBasis.pth_schm_r,
                pth_sens_l = dboBasis.pth_sens_l,
                pth_sens_r = dboBasis.pth_sens_r,
                pth_vib_l = dboBasis.pth_vib_l,
                pth_vib_r = dboBasis.pth_vib_r,
                sas_10a = dboBasis.sas_10a,
                sas_10b = dboBasis.sas_10b,
                sas_11a = dboBasis.sas_11a,
                sas_11b = dboBasis.sas_11b,
                sas_12a = dboBasis.sas_12a,
                sas_12b = dboBasis.sas_12b,
                sas_1a = dboBasis.sas_1a,
                sas_1b = dboBasis.sas_1b,
                sas_2a = dboBasis.sas_2a,
                sas_2b = dboBasis.sas_2b,
                sas_3a = dboBasis.sas_3a,
                sas_3b = dboBasis.sas_3b,
                sas_4a = dboBasis.sas_4a,
                sas_4b = dboBasis.sas_4b,
                sas_5a = dboBasis.sas_5a,
                sas_5b = dboBasis.sas_5b,
                sas_6a = dboBasis.sas_6a,
                sas_6b = dboBasis.sas_6b,
                sas_7a = dboBasis.sas_7a,
                sas_7b = dboBasis.sas_7b,
                sas_8a = dboBasis.sas_8a,
                sas_8b = dboBasis.sas_8b,
                sas_9a = dboBasis.sas_9a,
                sas_9b = dboBasis.sas_9b,
                signatur = dboBasis.signatur,
                stiga_li = dboBasis.stiga_li,
                stiga_re = dboBasis.stiga_re
            };
            // Like the other single-record methods, this returns a newly created object and never
            // the argument itself.
            return dto;
        }

        /// <summary>
        /// Accepts any IList, which has no ConvertAll of its own, so ToList first builds a
        /// List&lt;neuropatDBO&gt;. An empty list gives an empty result, and a null list makes
        /// ToList throw ArgumentNullException.
        /// </summary>
        public IList<neuropatDTO> UmwandlungListeDBODTO(IList<neuropatDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDBODTO(x);
            });
        }
    }
}
