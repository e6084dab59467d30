/*
 * Copies medikat records between three shapes that share the same member names: the entity type
 * Daten.medikat, medikatDBO and medikatDTO. medikatDBO sits in the middle of every path. One pair
 * of methods converts between it and the entity, and the other pair converts between it and the
 * DTO. So an entity becomes a DTO by going to medikatDBO first and then on to medikatDTO, and the
 * reverse path goes the same way backwards. Each single-record method builds a new object and
 * assigns every listed member by name, with no conversion, check or lookup. Each list method hands
 * every element to its single-record partner through List<T>.ConvertAll, and the class holds no
 * fields, so calls share no state.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Datenbank.Verwaltung.Multimappen;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Basisdaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using Daten = QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// The two interfaces fix the method names and signatures, and medikatDBO is the output type of
    /// one and the input type of the other. A member added to the three record types must be added
    /// to all four initializers below. If one is left out, the new object keeps whatever value its
    /// parameterless constructor gives that member, and the source value is dropped in that
    /// direction.
    /// </summary>
    public class DatenumwandlungServerMedikation : IDatenumwandlungDatenbankBasisDBO<Daten.medikat, medikatDBO>, IDatenumwandlungDBODTO<medikatDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.medikatDTO>
    {
        #region ConvertAll-Methoden für Klasse medikat
        /// <summary>
        /// Builds a fresh medikatDBO from one entity by direct member assignment, and the entity
        /// itself is not changed. It pairs with UmwandlungDBODatenbankBasis: converting a record
        /// here and then back there yields a new entity whose listed members hold the original
        /// values.
        /// </summary>
        public medikatDBO UmwandlungDatenbankBasisDBO(Daten.medikat datensatzBasis)
        {
            // Members appear in the same order in all four initializers, so the blocks can be
            // compared side by side to spot a missing line. pat_nr and signatur are copied like
            // every other member, with no special handling.
            return new medikatDBO()
            {
				adi_glp2 = datensatzBasis.adi_glp2,
				adi_glp3 = datensatzBasis.adi_glp3,
				adi_glpa = datensatzBasis.adi_glpa,
				adi_nalt = datensatzBasis.adi_nalt,
				adi_orli = datensatzBasis.adi_orli,
				adi_rimo = datensatzBasis.adi_rimo,
				adi_sibu = datensatzBasis.adi_sibu,
				alp_acarb = datensatzBasis.alp_acarb,
				alp_miglit = datensatzBasis.alp_miglit,
				alp_sonst = datensatzBasis.alp_sonst,
				auf_dat = datensatzBasis.auf_dat,
				gli_nate = datensatzBasis.gli_nate,
				gli_repa = datensatzBasis.gli_repa,
				gli_sonst = datensatzBasis.gli_sonst,
				hyp_acehem = datensatzBasis.hyp_acehem,
				hyp_acerez = datensatzBasis.hyp_acerez,
				hyp_alpha = datensatzBasis.hyp_alpha,
				hyp_beta = datensatzBasis.hyp_beta,
				hyp_caant = datensatzBasis.hyp_caant,
				hyp_diur = datensatzBasis.hyp_diur,
				hyp_dius = datensatzBasis.hyp_dius,
				hyp_diut = datensatzBasis.hyp_diut,
				hyp_mra = datensatzBasis.hyp_mra,
				hyp_mrans = datensatzBasis.hyp_mrans,
				hyp_renin = datensatzBasis.hyp_renin,
				hyp_sonst = datensatzBasis.hyp_sonst,
				hyp_vaso = datensatzBasis.hyp_vaso,
				ink_albi = datensatzBasis.ink_albi,
				ink_dula = datensatzBasis.ink_dula,
				ink_exan = datensatzBasis.ink_exan,
				ink_exan_r = datensatzBasis.ink_exan_r,
				ink_lina = datensatzBasis.ink_lina,
				ink_lira = datensatzBasis.ink_lira,
				ink_lixi = datensatzBasis.ink_lixi,
				ink_saxa = datensatzBasis.ink_saxa,
				ink_sema = datensatzBasis.ink_sema,
				ink_semo = datensatzBasis.ink_semo,
				ink_sita = datensatzBasis.ink_sita,
				ink_tirz = datensatzBasis.ink_tirz,
				ink_vilda = datensatzBasis.ink_vilda,
				ins_acehem = datensatzBasis.ins_acehem,
				ins_acerez = datensatzBasis.ins_acerez,
				ins_beta = datensatzBasis.ins_beta,
				ins_digi = datensatzBasis.ins_digi,
				ins_diur = datensatzBasis.ins_diur,
				ins_ivab = datensatzBasis.ins_ivab,
				ins_miner = datensatzBasis.ins_miner,
				ins_mrans = datensatzBasis.ins_mrans,
				ins_sacu = datensatzBasis.ins_sacu,
				ins_sglt2 = datensatzBasis.ins_sglt2,
				ins_sonst = datensatzBasis.ins_sonst,
				kor_beta = datensatzBasis.kor_beta,
				kor_caant = datensatzBasis.kor_caant,
				kor_nitrat = datensatzBasis.kor_nitrat,
				kor_oant = datensatzBasis.kor_oant,
				kor_sonst = datensatzBasis.kor_sonst,
				kor_thro = datensatzBasis.kor_thro,
				lip_bemp = datensatzBasis.lip_bemp,
				lip_ezet = datensatzBasis.lip_ezet,
				lip_fibr = datensatzBasis.lip_fibr,
				lip_icos = datensatzBasis.lip_icos,
				lip_incl = datensatzBasis.lip_incl,
				lip_niko = datensatzBasis.lip_niko,
				lip_pcsk9 = datensatzBasis.lip_pcsk9,
				lip_sonst = datensatzBasis.lip_sonst,
				lip_statin = datensatzBasis.lip_statin,
				med_bish = datensatzBasis.med_bish,
				nep_ace = datensatzBasis.nep_ace,
				nep_anti = datensatzBasis.nep_anti,
				nep_miner = datensatzBasis.nep_miner,
				nep_mra = datensatzBasis.nep_mra,
				nep_sonst = datensatzBasis.nep_sonst,
				neu_benf = datensatzBasis.neu_benf,
				neu_capsai = datensatzBasis.neu_capsai,
				neu_dulox = datensatzBasis.neu_dulox,
				neu_gabape = datensatzBasis.neu_gabape,
				neu_pregab = datensatzBasis.neu_pregab,
				neu_sonst = datensatzBasis.neu_sonst,
				neu_thioc = datensatzBasis.neu_thioc,
				pat_nr = datensatzBasis.pat_nr,
				sd_jod = datensatzBasis.sd_jod,
				sd_lthyrox = datensatzBasis.sd_lthyrox,
				sd_statika = datensatzBasis.sd_statika,
				sen_pio = datensatzBasis.sen_pio,
				sen_rosi = datensatzBasis.sen_rosi,
				sen_sonst = datensatzBasis.sen_sonst,
				sgl_bexa = datensatzBasis.sgl_bexa,
				sgl_empagl = datensatzBasis.sgl_empagl,
				sgl_ertugl = datensatzBasis.sgl_ertugl,
				sgl_forxig = datensatzBasis.sgl_forxig,
				sgl_invoka = datensatzBasis.sgl_invoka,
				sgl_ipra = datensatzBasis.sgl_ipra,
				sgl_luse = datensatzBasis.sgl_luse,
				sgl_tofo = datensatzBasis.sgl_tofo,
				signatur = datensatzBasis.signatur,
				sul_glib = datensatzBasis.sul_glib,
				sul_glim = datensatzBasis.sul_glim,
				sul_sonst = datensatzBasis.sul_sonst
            };
        }

        /// <summary>
        /// Accepts any IEnumerable, so the argument may be a lazy query. It is enumerated once,
        /// inside ToList, and any work it defers runs at that moment rather than later.
        /// </summary>
        public IList<medikatDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<Daten.medikat> listeDatensatzBasis)
        {
            // ToList is needed because ConvertAll exists only on List<T>, and a null argument
            // makes ToList throw. ConvertAll then calls UmwandlungDatenbankBasisDBO for each
            // element and returns a new list of equal length in the same order. For entities e0,
            // e1 and e2 the result is DBO(e0), DBO(e1), DBO(e2), and an empty input gives an empty
            // list.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Reverse of UmwandlungDatenbankBasisDBO: builds a new Daten.medikat from a medikatDBO,
        /// member by member. The result is always a newly created instance, so code that depends on
        /// entity identity receives an object distinct from any it already holds.
        /// </summary>
        public Daten.medikat UmwandlungDBODatenbankBasis(medikatDBO dboBasis)
        {
            // Uses the same member list and order as the initializer in
            // UmwandlungDatenbankBasisDBO. A member present there but missing here would not
            // survive a round trip from entity to DBO and back.
            return new Daten.medikat()
            {
				adi_glp2 = dboBasis.adi_glp2,
				adi_glp3 = dboBasis.adi_glp3,
				adi_glpa = dboBasis.adi_glpa,
				adi_nalt = dboBasis.adi_nalt,
				adi_orli = dboBasis.adi_orli,
				adi_rimo = dboBasis.adi_rimo,
				adi_sibu = dboBasis.adi_sibu,
				alp_acarb = dboBasis.alp_acarb,
				alp_miglit = dboBasis.alp_miglit,
				alp_sonst = dboBasis.alp_sonst,
				auf_dat = dboBasis.auf_dat,
				gli_nate = dboBasis.gli_nate,
				gli_repa = dboBasis.gli_repa,
				gli_sonst = dboBasis.gli_sonst,
				hyp_acehem = dboBasis.hyp_acehem,
				hyp_acerez = dboBasis.hyp_acerez,
				hyp_alpha = dboBasis.hyp_alpha,
				hyp_beta = dboBasis.hyp_beta,
				hyp_caant = dboBasis.hyp_caant,
				hyp_diur = dboBasis.hyp_diur,
				hyp_dius = dboBasis.hyp_dius,
				hyp_diut = dboBasis.hyp_diut,
				hyp_mra = dboBasis.hyp_mra,
				hyp_mrans = dboBasis.hyp_mrans,
				hyp_renin = dboBasis.hyp_renin,
				hyp_sonst = dboBasis.hyp_sonst,
				hyp_vaso = dboBasis.hyp_vaso,
				ink_albi = dboBasis.ink_albi,
				ink_dula = dboBasis.ink_dula,
				ink_exan = dboBasis.ink_exan,
				ink_exan_r = dboBasis.ink_exan_r,
				ink_lina = dboBasis.ink_lina,
				ink_lira = dboBasis.ink_lira,
				ink_lixi = dboBasis.ink_lixi,
				ink_saxa = dboBasis.ink_saxa,
				ink_sema = dboBasis.ink_sema,
				ink_semo = dboBasis.ink_semo,
				ink_sita = dboBasis.ink_sita,
				ink_tirz = dboBasis.ink_tirz,
				ink_vilda = dboBasis.ink_vilda,
				ins_acehem = dboBasis.ins_acehem,
				ins_acerez = dboBasis.ins_acerez,
				ins_beta = dboBasis.ins_beta,
				ins_digi = dboBasis.ins_digi,
				ins_diur = dboBasis.ins_diur,
				ins_ivab = dboBasis.ins_ivab,
				ins_miner = dboBasis.ins_miner,
				ins_mrans = dboBasis.ins_mrans,
				ins_sacu = dboBasis.ins_sacu,
				ins_sglt2 = dboBasis.ins_sglt2,
				ins_sonst = dboBasis.ins_sonst,
				kor_beta = dboBasis.kor_beta,
				kor_caant = dboBasis.kor_caant,
				kor_nitrat = dboBasis.kor_nitrat,
				kor_oant = dboBasis.kor_oant,
				kor_sonst = dboBasis.kor_sonst,
				kor_thro = dboBasis.kor_thro,
				lip_bemp = dboBasis.lip_bemp,
				lip_ezet = dboBasis.lip_ezet,
				lip_fibr = dboBasis.lip_fibr,
				lip_icos = dboBasis.lip_icos,
				lip_incl = dboBasis.lip_incl,
				lip_niko = dboBasis.lip_niko,
				lip_pcsk9 = dboBasis.lip_pcsk9,
				lip_sonst = dboBasis.lip_sonst,
				lip_statin = dboBasis.lip_statin,
				med_bish = dboBasis.med_bish,
				nep_ace = dboBasis.nep_ace,
				nep_anti = dboBasis.nep_anti,
				nep_miner = dboBasis.nep_miner,
				nep_mra = dboBasis.nep_mra,
				nep_sonst = dboBasis.nep_sonst,
				neu_benf = dboBasis.neu_benf,
				neu_capsai = dboBasis.neu_capsai,
				neu_dulox = dboBasis.neu_dulox,
				neu_gabape = dboBasis.neu_gabape,
				neu_pregab = dboBasis.neu_pregab,
				neu_sonst = dboBasis.neu_sonst,
				neu_thioc = dboBasis.neu_thioc,
				pat_nr = dboBasis.pat_nr,
				sd_jod = dboBasis.sd_jod,
				sd_lthyrox = dboBasis.sd_lthyrox,
				sd_statika = dboBasis.sd_statika,
				sen_pio = dboBasis.sen_pio,
				sen_rosi = dboBasis.sen_rosi,
				sen_sonst = dboBasis.sen_sonst,
				sgl_bexa = dboBasis.sgl_bexa,
				sgl_empagl = dboBasis.sgl_empagl,
				sgl_ertugl = dboBasis.sgl_ertugl,
				sgl_forxig = dboBasis.sgl_forxig,
				sgl_invoka = dboBasis.sgl_invoka,
				sgl_ipra = dboBasis.sgl_ipra,
				sgl_luse = dboBasis.sgl_luse,
				sgl_tofo = dboBasis.sgl_tofo,
				signatur = dboBasis.signatur,
				sul_glib = dboBasis.sul_glib,
				sul_glim = dboBasis.sul_glim,
				sul_sonst = dboBasis.sul_sonst
            };
        }

        /// <summary>
        /// Takes and returns a concrete List, so unlike the other list methods it calls ConvertAll
        /// directly, with no intermediate copy. The caller's list is only read, never modified.
        /// </summary>
        public List<Daten.medikat> UmwandlungListeDBODatenbankBasis(List<medikatDBO> listeDboBasis)
        {
            // Calling ConvertAll on a null list throws, and an empty list yields an empty
            // List<Daten.medikat>. Element i of the result is always the conversion of element i
            // of the input.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        #endregion


        /// <summary>
        /// Builds a medikatDBO from a medikatDTO and is the counterpart of UmwandlungDBODTO.
        /// Followed by UmwandlungDBODatenbankBasis, it carries a record all the way from DTO to
        /// entity.
        /// </summary>
        public medikatDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.medikatDTO dtoBasis)
        {
            // Values are taken over exactly as the DTO holds them, with no range or presence
            // check. Default or empty values in the DTO therefore reach the DBO unchanged, and any
            // validation has to happen before or after this call.
            return new medikatDBO() {
				adi_glp2 = dtoBasis.adi_glp2,
				adi_glp3 = dtoBasis.adi_glp3,
				adi_glpa = dtoBasis.adi_glpa,
				adi_nalt = dtoBasis.adi_nalt,
				adi_orli = dtoBasis.adi_orli,
				adi_rimo = dtoBasis.adi_rimo,
				adi_sibu = dtoBasis.adi_sibu,
				alp_acarb = dtoBasis.alp_acarb,
				alp_miglit = dtoBasis.alp_miglit,
				alp_sonst = dtoBasis.alp_sonst,
				auf_dat = dtoBasis.auf_dat,
				gli_nate = dtoBasis.gli_nate,
				gli_repa = dtoBasis.gli_repa,
				gli_sonst = dtoBasis.gli_sonst,
				hyp_acehem = dtoBasis.hyp_acehem,
				hyp_acerez = dtoBasis.hyp_acerez,
				hyp_alpha = dtoBasis.hyp_alpha,
				hyp_beta = dtoBasis.hyp_beta,
				hyp_caant = dtoBasis.hyp_caant,
				hyp_diur = dtoBasis.hyp_diur,
				hyp_dius = dtoBasis.hyp_dius,
				hyp_diut = dtoBasis.hyp_diut,
				hyp_mra = dtoBasis.hyp_mra,
				hyp_mrans = dtoBasis.hyp_mrans,
				hyp_renin = dtoBasis.hyp_renin,
				hyp_sonst = dtoBasis.hyp_sonst,
				hyp_vaso = dtoBasis.hyp_vaso,
				ink_albi = dtoBasis.ink_albi,
				ink_dula = dtoBasis.ink_dula,
				ink_exan = dtoBasis.ink_exan,
				ink_exan_r = dtoBasis.ink_exan_r,
				ink_lina = dtoBasis.ink_lina,
				ink_lira = dtoBasis.ink_lira,
				ink_lixi = dtoBasis.ink_lixi,
				ink_saxa = dtoBasis.ink_saxa,
				ink_sema = dtoBasis.ink_sema,
				ink_semo = dtoBasis.ink_semo,
				ink_sita = dtoBasis.ink_sita,
				ink_tirz = dtoBasis.ink_tirz,
				ink_vilda = dtoBasis.ink_vilda,
				ins_acehem = dtoBasis.ins_acehem,
				ins_acerez = dtoBasis.ins_acerez,
				ins_beta = dtoBasis.ins_beta,
				ins_digi = dtoBasis.ins_digi,
				ins_diur = dtoBasis.ins_diur,
				ins_ivab = dtoBasis.ins_ivab,
				ins_miner = dtoBasis.ins_miner,
				ins_mrans = dtoBasis.ins_mrans,
				ins_sacu = dtoBasis.ins_sacu,
				ins_sglt2 = dtoBasis.ins_sglt2,
				ins_sonst = dtoBasis.ins_sonst,
				kor_beta = dtoBasis.kor_beta,
				kor_caant = dtoBasis.kor_caant,
				kor_nitrat = dtoBasis.kor_nitrat,
				kor_oant = dtoBasis.kor_oant,
				kor_sonst = dtoBasis.kor_sonst,
				kor_thro = dtoBasis.kor_thro,
				lip_bemp = dtoBasis.lip_bemp,
				lip_ezet = dtoBasis.lip_ezet,
				lip_fibr = dtoBasis.lip_fibr,
				lip_icos = dtoBasis.lip_icos,
				lip_incl = dtoBasis.lip_incl,
				lip_niko = dtoBasis.lip_niko,
				lip_pcsk9 = dtoBasis.lip_pcsk9,
				lip_sonst = dtoBasis.lip_sonst,
				lip_statin = dtoBasis.lip_statin,
				med_bish = dtoBasis.med_bish,
				nep_ace = dtoBasis.nep_ace,
				nep_anti = dtoBasis.nep_anti,
				nep_miner = dtoBasis.nep_miner,
				nep_mra = dtoBasis.nep_mra,
				nep_sonst = dtoBasis.nep_sonst,
				neu_benf = dtoBasis.neu_benf,
				neu_capsai = dtoBasis.neu_capsai,
				neu_dulox = dtoBasis.neu_dulox,
				neu_gabape = dtoBasis.neu_gabape,
				neu_pregab = dtoBasis.neu_pregab,
				neu_sonst = dtoBasis.neu_sonst,
				neu_thioc = dtoBasis.neu_thioc,
				pat_nr = dtoBasis.pat_nr,
				sd_jod = dtoBasis.sd_jod,
				sd_lthyrox = dtoBasis.sd_lthyrox,
				sd_statika = dtoBasis.sd_statika,
				sen_pio = dtoBasis.sen_pio,
				sen_rosi = dtoBasis.sen_rosi,
				sen_sonst = dtoBasis.sen_sonst,
				sgl_bexa = dtoBasis.sgl_bexa,
				sgl_empagl = dtoBasis.sgl_empagl,
				sgl_ertugl = dtoBasis.sgl_ertugl,
				sgl_forxig = dtoBasis.sgl_forxig,
				sgl_invoka = dtoBasis.sgl_invoka,
				sgl_ipra = dtoBasis.sgl_ipra,
				sgl_luse = dtoBasis.sgl_luse,
				sgl_tofo = dtoBasis.sgl_tofo,
				signatur = dtoBasis.signatur,
				sul_glib = dtoBasis.sul_glib,
				sul_glim = dtoBasis.sul_glim,
				sul_sonst = dtoBasis.sul_sonst
            };
        }

        /// <summary>
        /// The argument is already a List, yet ToList copies it before ConvertAll runs. The result
        /// is the same as calling ConvertAll on the argument: a new list with the same length and
        /// order, built from UmwandlungDTODBO calls, while the caller's list is left as it was.
        /// </summary>
        public List<medikatDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.medikatDTO> listeDtoBasis) =>
            listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));

        /// <summary>
        /// Builds the outgoing medikatDTO from a medikatDBO. Preceded by
        /// UmwandlungDatenbankBasisDBO, this is the path from an entity to a DTO.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.medikatDTO UmwandlungDBODTO(medikatDBO dboBasis)
        {
            // Mirrors the initializer in UmwandlungDTODBO. The two must list the same members for
            // a record to come out of DTO to DBO to DTO with every listed value intact.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.medikatDTO()
            {
				adi_glp2 = dboBasis.adi_glp2,
				adi_glp3 = dboBasis.adi_glp3,
				adi_glpa = dboBasis.adi_glpa,
				adi_nalt = dboBasis.adi_nalt,
				adi_orli = dboBasis.adi_orli,
				adi_rimo = dboBasis.adi_rimo,
				adi_sibu = dboBasis.adi_sibu,
				alp_acarb = dboBasis.alp_acarb,
				alp_miglit = dboBasis.alp_miglit,
				alp_sonst = dboBasis.alp_sonst,
				auf_dat = dboBasis.auf_dat,
				gli_nate = dboBasis.gli_nate,
				gli_repa = dboBasis.gli_repa,
				gli_sonst = dboBasis.gli_sonst,
				hyp_acehem = dboBasis.hyp_acehem,
				hyp_acerez = dboBasis.hyp_acerez,
				hyp_alpha = dboBasis.hyp_alpha,
				hyp_beta = dboBasis.hyp_beta,
				hyp_caant = dboBasis.hyp_caant,
				hyp_diur = dboBasis.hyp_diur,
				hyp_dius = dboBasis.hyp_dius,
				hyp_diut = dboBasis.hyp_diut,
				hyp_mra = dboBasis.hyp_mra,
				hyp_mrans = dboBasis.hyp_mrans,
				hyp_renin = dboBasis.hyp_renin,
				hyp_sonst = dboBasis.hyp_sonst,
				hyp_vaso = dboBasis.hyp_vaso,
				ink_albi = dboBasis.ink_albi,
				ink_dula = dboBasis.ink_dula,
				ink_exan = dboBasis.ink_exan,
				ink_exan_r = dboBasis.ink_exan_r,
				ink_lina = dboBasis.ink_lina,
				ink_lira = dboBasis.ink_lira,
				ink_lixi = dboBasis.ink_lixi,
				ink_saxa = dboBasis.ink_saxa,
				ink_sema = dboBasis.ink_sema,
				ink_semo = dboBasis.ink_semo,
				ink_sita = dboBasis.ink_sita,
				ink_tirz = dboBasis.ink_tirz,
				ink_vilda = dboBasis.ink_vilda,
				ins_acehem = dboBasis.ins_acehem,
				ins_acerez = dboBasis.ins_acerez,
				ins_beta = dboBasis.ins_beta,
				ins_digi = dboBasis.ins_digi,
				ins_diur = dboBasis.ins_diur,
				ins_ivab = dboBasis.ins_ivab,
				ins_miner = dboBasis.ins_miner,
				ins_mrans = dboBasis.ins_mrans,
				ins_sacu = dboBasis.ins_sacu,
				ins_sglt2 = dboBasis.ins_sglt2,
				ins_sonst = dboBasis.ins_sonst,
				kor_beta = dboBasis.kor_beta,
				kor_caant = dboBasis.kor_caant,
				kor_nitrat = dboBasis.kor_nitrat,
				kor_oant = dboBasis.kor_oant,
				kor_sonst = dboBasis.kor_sonst,
				kor_thro = dboBasis.kor_thro,
				lip_bemp = dboBasis.lip_bemp,
				lip_ezet = dboBasis.lip_ezet,
				lip_fibr = dboBasis.lip_fibr,
				lip_icos = dboBasis.lip_icos,
				lip_incl = dboBasis.lip_incl,
				lip_niko = dboBasis.lip_niko,
				lip_pcsk9 = dboBasis.lip_pcsk9,
				lip_sonst = dboBasis.lip_sonst,
				lip_statin = dboBasis.lip_statin,
				med_bish = dboBasis.med_bish,
				nep_ace = dboBasis.nep_ace,
				nep_anti = dboBasis.nep_anti,
				nep_miner = dboBasis.nep_miner,
				nep_mra = dboBasis.nep_mra,
				nep_sonst = dboBasis.nep_sonst,
				neu_benf = dboBasis.neu_benf,
				neu_capsai = dboBasis.neu_capsai,
				neu_dulox = dboBasis.neu_dulox,
				neu_gabape = dboBasis.neu_gabape,
				neu_pregab = dboBasis.neu_pregab,
				neu_sonst = dboBasis.neu_sonst,
				neu_thioc = dboBasis.neu_thioc,
				pat_nr = dboBasis.pat_nr,
				sd_jod = dboBasis.sd_jod,
				sd_lthyrox = dboBasis.sd_lthyrox,
				sd_statika = dboBasis.sd_statika,
				sen_pio = dboBasis.sen_pio,
				sen_rosi = dboBasis.sen_rosi,
				sen_sonst = dboBasis.sen_sonst,
				sgl_bexa = dboBasis.sgl_bexa,
				sgl_empagl = dboBasis.sgl_empagl,
				sgl_ertugl = dboBasis.sgl_ertugl,
				sgl_forxig = dboBasis.sgl_forxig,
				sgl_invoka = dboBasis.sgl_invoka,
				sgl_ipra = dboBasis.sgl_ipra,
				sgl_luse = dboBasis.sgl_luse,
				sgl_tofo = dboBasis.sgl_tofo,
				signatur = dboBasis.signatur,
				sul_glib = dboBasis.sul_glib,
				sul_glim = dboBasis.sul_glim,
				sul_sonst = dboBasis.sul_sonst
            };
        }

        /// <summary>
        /// The parameter is an IList, which has no ConvertAll, hence the ToList call first. Count
        /// and order are kept, an empty list gives an empty result, and the new List is returned
        /// typed only as IList.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.medikatDTO> UmwandlungListeDBODTO(IList<medikatDBO> listeDboBasis) =>
            listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));

    }
}
