/*
 * Converts one settings record between three shapes: the database entity diction, the server-side
 * dictionDBO and the transfer object dictionDTO. The DBO is the hub. Entities convert to and from
 * it, and DTOs convert to it and come back out of it. No method goes straight from entity to DTO,
 * so a caller chains UmwandlungDatenbankBasisDBO and then UmwandlungDBODTO. Each single-record
 * method builds a new object by assigning properties one by one, and each list method runs the
 * matching single-record method over every element. The class keeps no state between calls.
 */
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Implements both conversion contracts for the diction table. The four single-record methods
    /// copy the same set of properties. A column added to the three types must be added to all four
    /// initializers. If it is left out of one, that property stays at its default in that
    /// direction, and nothing reports an error.
    /// </summary>
    public class DatenumwandlungServerDiction : IDatenumwandlungDatenbankBasisDBO<diction, dictionDBO>, IDatenumwandlungDBODTO<dictionDBO, dictionDTO>
    {
        /// <summary>
        /// Builds a fresh dictionDBO from an entity by direct assignment, with no conversion,
        /// validation or defaulting of any value, and leaves the entity untouched. A null argument
        /// throws NullReferenceException at the first property read.
        /// </summary>
        public dictionDBO UmwandlungDatenbankBasisDBO(diction datensatzBasis)
        {
            // Properties are listed in ordinal name order, the same order used by the other three
            // initializers. When the lists are compared side by side, a property that is missing
            // from one of them shows up as a gap.
            return new dictionDBO()
            {
                ab_exp = datensatzBasis.ab_exp,
                ab_kopie = datensatzBasis.ab_kopie,
                ab_layout = datensatzBasis.ab_layout,
                abdataold = datensatzBasis.abdataold,
                abriefpdf = datensatzBasis.abriefpdf,
                accuchek = datensatzBasis.accuchek,
                adr_ausr = datensatzBasis.adr_ausr,
                ambbranz = datensatzBasis.ambbranz,
                anz_sperre = datensatzBasis.anz_sperre,
                art_brief = datensatzBasis.art_brief,
                arzexpdir = datensatzBasis.arzexpdir,
                autobackup = datensatzBasis.autobackup,
                chipdll = datensatzBasis.chipdll,
                chipport = datensatzBasis.chipport,
                chiptype = datensatzBasis.chiptype,
                ddocdir = datensatzBasis.ddocdir,
                dpasshba1c = datensatzBasis.dpasshba1c,
                dspfad_man = datensatzBasis.dspfad_man,
                emildmpdir = datensatzBasis.emildmpdir,
                expdir_m = datensatzBasis.expdir_m,
                formel_gfr = datensatzBasis.formel_gfr,
                hoehekopf = datensatzBasis.hoehekopf,
                hplaser = datensatzBasis.hplaser,
                isttest = datensatzBasis.isttest,
                jahr_ben = datensatzBasis.jahr_ben,
                klinik = datensatzBasis.klinik,
                klinplz = datensatzBasis.klinplz,
                klort = datensatzBasis.klort,
                land = datensatzBasis.land,
                list_user = datensatzBasis.list_user,
                log_sperre = datensatzBasis.log_sperre,
                mask_dmp = datensatzBasis.mask_dmp,
                mask_qs_e = datensatzBasis.mask_qs_e,
                mask_qs_p = datensatzBasis.mask_qs_p,
                mask_sweet = datensatzBasis.mask_sweet,
                oberarzt = datensatzBasis.oberarzt,
                patkopie = datensatzBasis.patkopie,
                pdfm_autom = datensatzBasis.pdfm_autom,
                r_rech_gkh = datensatzBasis.r_rech_gkh,
                saveperiod = datensatzBasis.saveperiod,
                sch_exp = datensatzBasis.sch_exp,
                sds = datensatzBasis.sds,
                sdsbd = datensatzBasis.sdsbd,
                sicherpfad = datensatzBasis.sicherpfad,
                signatur = datensatzBasis.signatur,
                statbranz = datensatzBasis.statbranz,
                stdtermart = datensatzBasis.stdtermart,
                telefon = datensatzBasis.telefon,
                wrd_direkt = datensatzBasis.wrd_direkt,
                zmininsuli = datensatzBasis.zmininsuli,
                zp_sicher = datensatzBasis.zp_sicher,
                zsweet = datensatzBasis.zsweet,
            };
        }
        /// <summary>
        /// ToList comes first because the parameter is only an IEnumerable and ConvertAll exists
        /// only on List&lt;T&gt;; this enumerates the source exactly once. The result keeps the
        /// input order and count, and an empty sequence yields an empty list. A null sequence makes
        /// ToList throw ArgumentNullException, and a null element throws inside
        /// UmwandlungDatenbankBasisDBO.
        /// </summary>
        public IList<dictionDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<diction> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll<dictionDBO>(x => UmwandlungDatenbankBasisDBO(x));
        }
        /// <summary>
        /// Reverse of UmwandlungDatenbankBasisDBO, copying the same property set. A round trip
        /// entity to DBO to entity gives an object with equal property values but a new instance,
        /// not the one that was passed in at the start.
        /// </summary>
        public diction UmwandlungDBODatenbankBasis(dictionDBO dboBasis)
        {
            return new diction()
            {
                ab_exp = dboBasis.ab_exp,
                ab_kopie = dboBasis.ab_kopie,
                ab_layout = dboBasis.ab_layout,
                abdataold = dboBasis.abdataold,
                abriefpdf = dboBasis.abriefpdf,
                accuchek = dboBasis.accuchek,
                adr_ausr = dboBasis.adr_ausr,
                ambbranz = dboBasis.ambbranz,
                anz_sperre = dboBasis.anz_sperre,
                art_brief = dboBasis.art_brief,
                arzexpdir = dboBasis.arzexpdir,
                autobackup = dboBasis.autobackup,
                chipdll = dboBasis.chipdll,
                chipport = dboBasis.chipport,
                chiptype = dboBasis.chiptype,
                ddocdir = dboBasis.ddocdir,
                dpasshba1c = dboBasis.dpasshba1c,
                dspfad_man = dboBasis.dspfad_man,
                emildmpdir = dboBasis.emildmpdir,
                expdir_m = dboBasis.expdir_m,
                formel_gfr = dboBasis.formel_gfr,
                hoehekopf = dboBasis.hoehekopf,
                hplaser = dboBasis.hplaser,
                isttest = dboBasis.isttest,
                jahr_ben = dboBasis.jahr_ben,
                klinik = dboBasis.klinik,
                klinplz = dboBasis.klinplz,
                klort = dboBasis.klort,
                land = dboBasis.land,
                list_user = dboBasis.list_user,
                log_sperre = dboBasis.log_sperre,
                mask_dmp = dboBasis.mask_dmp,
                mask_qs_e = dboBasis.mask_qs_e,
                mask_qs_p = dboBasis.mask_qs_p,
                mask_sweet = dboBasis.mask_sweet,
                oberarzt = dboBasis.oberarzt,
                patkopie = dboBasis.patkopie,
                pdfm_autom = dboBasis.pdfm_autom,
                r_rech_gkh = dboBasis.r_rech_gkh,
                saveperiod = dboBasis.saveperiod,
                sch_exp = dboBasis.sch_exp,
                sds = dboBasis.sds,
                sdsbd = dboBasis.sdsbd,
                sicherpfad = dboBasis.sicherpfad,
                signatur = dboBasis.signatur,
                statbranz = dboBasis.statbranz,
                stdtermart = dboBasis.stdtermart,
                telefon = dboBasis.telefon,
                wrd_direkt = dboBasis.wrd_direkt,
                zmininsuli = dboBasis.zmininsuli,
                zp_sicher = dboBasis.zp_sicher,
                zsweet = dboBasis.zsweet,
            };
        }
        /// <summary>
        /// Unlike the other list methods, this one calls ConvertAll directly on the given List with
        /// no ToList copy. The input list is only read, and the output is a new list with one
        /// entity per DBO in the same order. A null list throws NullReferenceException.
        /// </summary>
        public List<diction> UmwandlungListeDBODatenbankBasis(List<dictionDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll<diction>(x => UmwandlungDBODatenbankBasis(x));
        }
        /// <summary>
        /// Builds a DBO from an incoming transfer object with the same property set as the other
        /// initializers. Whatever values the DTO carries pass through unchanged, because nothing
        /// here checks, trims or normalises them.
        /// </summary>
        public dictionDBO UmwandlungDTODBO(dictionDTO dtoBasis)
        {
            return new dictionDBO()
            {
                ab_exp = dtoBasis.ab_exp,
                ab_kopie = dtoBasis.ab_kopie,
                ab_layout = dtoBasis.ab_layout,
                abdataold = dtoBasis.abdataold,
                abriefpdf = dtoBasis.abriefpdf,
                accuchek = dtoBasis.accuchek,
                adr_ausr = dtoBasis.adr_ausr,
                ambbranz = dtoBasis.ambbranz,
                anz_sperre = dtoBasis.anz_sperre,
                art_brief = dtoBasis.art_brief,
                arzexpdir = dtoBasis.arzexpdir,
                autobackup = dtoBasis.autobackup,
                chipdll = dtoBasis.chipdll,
                chipport = dtoBasis.chipport,
                chiptype = dtoBasis.chiptype,
                ddocdir = dtoBasis.ddocdir,
                dpasshba1c = dtoBasis.dpasshba1c,
                dspfad_man = dtoBasis.dspfad_man,
                emildmpdir = dtoBasis.emildmpdir,
                expdir_m = dtoBasis.expdir_m,
                formel_gfr = dtoBasis.formel_gfr,
                hoehekopf = dtoBasis.hoehekopf,
                hplaser = dtoBasis.hplaser,
                isttest = dtoBasis.isttest,
                jahr_ben = dtoBasis.jahr_ben,
                klinik = dtoBasis.klinik,
                klinplz = dtoBasis.klinplz,
                klort = dtoBasis.klort,
                land = dtoBasis.land,
                list_user = dtoBasis.list_user,
                log_sperre = dtoBasis.log_sperre,
                mask_dmp = dtoBasis.mask_dmp,
                mask_qs_e = dtoBasis.mask_qs_e,
                mask_qs_p = dtoBasis.mask_qs_p,
                mask_sweet = dtoBasis.mask_sweet,
                oberarzt = dtoBasis.oberarzt,
                patkopie = dtoBasis.patkopie,
                pdfm_autom = dtoBasis.pdfm_autom,
                r_rech_gkh = dtoBasis.r_rech_gkh,
                saveperiod = dtoBasis.saveperiod,
                sch_exp = dtoBasis.sch_exp,
                sds = dtoBasis.sds,
                sdsbd = dtoBasis.sdsbd,
                sicherpfad = dtoBasis.sicherpfad,
                signatur = dtoBasis.signatur,
                statbranz = dtoBasis.statbranz,
                stdtermart = dtoBasis.stdtermart,
                telefon = dtoBasis.telefon,
                wrd_direkt = dtoBasis.wrd_direkt,
                zmininsuli = dtoBasis.zmininsuli,
                zp_sicher = dtoBasis.zp_sicher,
                zsweet = dtoBasis.zsweet,
            };
        }
        /// <summary>
        /// The parameter is already a List, so ToList only makes an intermediate copy before
        /// ConvertAll. The result is the same as mapping the input directly: one DBO per DTO, in
        /// input order, and an empty list for an empty input.
        /// </summary>
        public List<dictionDBO> UmwandlungListeDTODBO(List<dictionDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll<dictionDBO>(x => UmwandlungDTODBO(x));
        }
        /// <summary>
        /// Produces the transfer object from a DBO. Chained after UmwandlungDatenbankBasisDBO, this
        /// is the only way from an entity to a DTO. For example, an entity e becomes
        /// UmwandlungDBODTO(UmwandlungDatenbankBasisDBO(e)), and the resulting DTO's klinik and
        /// telefon equal e.klinik and e.telefon.
        /// </summary>
        public dictionDTO UmwandlungDBODTO(dictionDBO dboBasis)
        {
            return new dictionDTO()
            {
                ab_exp = dboBasis.ab_exp,
                ab_kopie = dboBasis.ab_kopie,
                ab_layout = dboBasis.ab_layout,
                abdataold = dboBasis.abdataold,
                abriefpdf = dboBasis.abriefpdf,
                accuchek = dboBasis.accuchek,
                adr_ausr = dboBasis.adr_ausr,
                ambbranz = dboBasis.ambbranz,
                anz_sperre = dboBasis.anz_sperre,
                art_brief = dboBasis.art_brief,
                arzexpdir = dboBasis.arzexpdir,
                autobackup = dboBasis.autobackup,
                chipdll = dboBasis.chipdll,
                chipport = dboBasis.chipport,
                chiptype = dboBasis.chiptype,
                ddocdir = dboBasis.ddocdir,
                dpasshba1c = dboBasis.dpasshba1c,
                dspfad_man = dboBasis.dspfad_man,
                emildmpdir = dboBasis.emildmpdir,
                expdir_m = dboBasis.expdir_m,
                formel_gfr = dboBasis.formel_gfr,
                hoehekopf = dboBasis.hoehekopf,
                hplaser = dboBasis.hplaser,
                isttest = dboBasis.isttest,
                jahr_ben = dboBasis.jahr_ben,
                klinik = dboBasis.klinik,
                klinplz = dboBasis.klinplz,
                klort = dboBasis.klort,
                land = dboBasis.land,
                list_user = dboBasis.list_user,
                log_sperre = dboBasis.log_sperre,
                mask_dmp = dboBasis.mask_dmp,
                mask_qs_e = dboBasis.mask_qs_e,
                mask_qs_p = dboBasis.mask_qs_p,
                mask_sweet = dboBasis.mask_sweet,
                oberarzt = dboBasis.oberarzt,
                patkopie = dboBasis.patkopie,
                pdfm_autom = dboBasis.pdfm_autom,
                r_rech_gkh = dboBasis.r_rech_gkh,
                saveperiod = dboBasis.saveperiod,
                sch_exp = dboBasis.sch_exp,
                sds = dboBasis.sds,
                sdsbd = dboBasis.sdsbd,
                sicherpfad = dboBasis.sicherpfad,
                signatur = dboBasis.signatur,
                statbranz = dboBasis.statbranz,
                stdtermart = dboBasis.stdtermart,
                telefon = dboBasis.telefon,
                wrd_direkt = dboBasis.wrd_direkt,
                zmininsuli = dboBasis.zmininsuli,
                zp_sicher = dboBasis.zp_sicher,
                zsweet = dboBasis.zsweet,
            };
        }
        /// <summary>
        /// IList has no ConvertAll, so ToList turns it into a List first. Output order and count
        /// match the input, and the List is returned typed as IList. A null element throws
        /// NullReferenceException inside UmwandlungDBODTO.
        /// </summary>
        public IList<dictionDTO> UmwandlungListeDBODTO(IList<dictionDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll<dictionDTO>(x => UmwandlungDBODTO(x));
        }
    }
}
