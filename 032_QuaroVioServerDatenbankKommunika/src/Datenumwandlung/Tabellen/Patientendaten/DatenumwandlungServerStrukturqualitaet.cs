/*
 * Converts one kind of record between three shapes: the database entity struktur, the server-side
 * strukturDBO and the transfer object strukturDTO. The DBO sits in the middle, so a DTO reaches
 * the database shape in two steps: first UmwandlungDTODBO, then UmwandlungDBODatenbankBasis. The
 * reverse path also runs through the DBO. Every single-record method builds a fresh target object
 * and assigns each listed property from the same-named source property, with no explicit
 * conversion, check or default. Each list method maps its elements one at a time through the
 * matching single-record method, in input order. The class keeps no state, so calls do not depend
 * on each other or on their order.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// The two generic interfaces fix the type pairs: entity to DBO and back, and DBO to DTO and
    /// back. The entity type is written with its full namespace throughout because that namespace
    /// is not among the usings above. Adding a using for it would only be possible if it caused no
    /// name clash with the imported DBO and DTO namespaces. A property added to one of the three
    /// types is carried across only by the mappings that list it. On the other mappings it stays at
    /// whatever the target's parameterless constructor leaves it.
    /// </summary>
    public class DatenumwandlungServerStrukturqualitaet : IDatenumwandlungDatenbankBasisDBO<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.struktur,
                                          QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.strukturDBO>,
                                          IDatenumwandlungDBODTO<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.strukturDBO,
                                          QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.strukturDTO>
    {
        /// <summary>
        /// Builds a new strukturDBO from a database entity by copying each listed property by name.
        /// A null argument throws a NullReferenceException on the first property read, before any
        /// object is returned. The input entity is only read, never changed.
        /// UmwandlungDBODatenbankBasis assigns the same property names in the other direction. A
        /// round trip entity → DBO → entity therefore reproduces the listed values. This holds as
        /// long as the two assignment lists stay in step and the property types on both sides
        /// agree.
        /// </summary>
        public strukturDBO UmwandlungDatenbankBasisDBO(QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.struktur datensatzBasis)
        {
            // The object initializer runs its assignments in source order after the parameterless
            // constructor. Any property not named in it keeps the constructor's value. The
            // assignments compile only if each target property can take the source property's
            // type, so a type change on one side shows up here as a build error unless an implicit
            // conversion exists.
            return new strukturDBO()
            {
                                            abr_dmp = datensatzBasis.abr_dmp,
                                            abr_ebm = datensatzBasis.abr_ebm,
                                            abr_kos = datensatzBasis.abr_kos,
                                            abr_pol = datensatzBasis.abr_pol,
                                            abr_pri = datensatzBasis.abr_pri,
                                            abr_son = datensatzBasis.abr_son,
                                            abr_sona = datensatzBasis.abr_sona,
                                            ag_betr = datensatzBasis.ag_betr,
                                            alt_ag = datensatzBasis.alt_ag,
                                            ambulant = datensatzBasis.ambulant,
                                            anerk_erw = datensatzBasis.anerk_erw,
                                            anerk_paed = datensatzBasis.anerk_paed,
                                            anerk_spp = datensatzBasis.anerk_spp,
                                            anerk_typ2 = datensatzBasis.anerk_typ2,
                                            arzt_dia_a = datensatzBasis.arzt_dia_a,
                                            arzt_dia_s = datensatzBasis.arzt_dia_s,
                                            auf_dat = datensatzBasis.auf_dat,
                                            ber_ddg_a = datensatzBasis.ber_ddg_a,
                                            ber_ddg_s = datensatzBasis.ber_ddg_s,
                                            d_schaeg = datensatzBasis.d_schaeg,
                                            d_schaei = datensatzBasis.d_schaei,
                                            d_schaig = datensatzBasis.d_schaig,
                                            d_schaii = datensatzBasis.d_schaii,
                                            d_schajg = datensatzBasis.d_schajg,
                                            d_schaji = datensatzBasis.d_schaji,
                                            d_schakg = datensatzBasis.d_schakg,
                                            d_schaki = datensatzBasis.d_schaki,
                                            d_scheg = datensatzBasis.d_scheg,
                                            d_schei = datensatzBasis.d_schei,
                                            d_schig = datensatzBasis.d_schig,
                                            d_schii = datensatzBasis.d_schii,
                                            d_schjg = datensatzBasis.d_schjg,
                                            d_schji = datensatzBasis.d_schji,
                                            d_schkg = datensatzBasis.d_schkg,
                                            d_schki = datensatzBasis.d_schki,
                                            d_schmae = datensatzBasis.d_schmae,
                                            d_schmai = datensatzBasis.d_schmai,
                                            d_schmaj = datensatzBasis.d_schmaj,
                                            d_schmak = datensatzBasis.d_schmak,
                                            d_smanak = datensatzBasis.d_smanak,
                                            d_smane = datensatzBasis.d_smane,
                                            d_smani = datensatzBasis.d_smani,
                                            d_smanj = datensatzBasis.d_smanj,
                                            diab_ass_a = datensatzBasis.diab_ass_a,
                                            diab_ass_s = datensatzBasis.diab_ass_s,
                                            diet_ass_a = datensatzBasis.diet_ass_a,
                                            diet_ass_s = datensatzBasis.diet_ass_s,
                                            institut = datensatzBasis.institut,
                                            int_ddg_a = datensatzBasis.int_ddg_a,
                                            int_ddg_s = datensatzBasis.int_ddg_s,
                                            paed_ddg_a = datensatzBasis.paed_ddg_a,
                                            paed_ddg_s = datensatzBasis.paed_ddg_s,
                                            podo_a = datensatzBasis.podo_a,
                                            podo_s = datensatzBasis.podo_s,
                                            psy_ddg_a = datensatzBasis.psy_ddg_a,
                                            psy_ddg_s = datensatzBasis.psy_ddg_s,
                                            psych_a = datensatzBasis.psych_a,
                                            psych_s = datensatzBasis.psych_s,
                                            qz_akd = datensatzBasis.qz_akd,
                                            qz_diab = datensatzBasis.qz_diab,
                                            qz_fqsd = datensatzBasis.qz_fqsd,
                                            qz_paed = datensatzBasis.qz_paed,
                                            rechtgrdl = datensatzBasis.rechtgrdl,
                                            s_ambstr = datensatzBasis.s_ambstr,
                                            schman_e = datensatzBasis.schman_e,
                                            schman_i = datensatzBasis.schman_i,
                                            schman_j = datensatzBasis.schman_j,
                                            schman_k = datensatzBasis.schman_k,
                                            schmanae = datensatzBasis.schmanae,
                                            schmanai = datensatzBasis.schmanai,
                                            schmanaj = datensatzBasis.schmanaj,
                                            schmanak = datensatzBasis.schmanak,
                                            schul_ea_a = datensatzBasis.schul_ea_a,
                                            schul_ea_s = datensatzBasis.schul_ea_s,
                                            schul_ei_a = datensatzBasis.schul_ei_a,
                                            schul_ei_s = datensatzBasis.schul_ei_s,
                                            schul_ej_a = datensatzBasis.schul_ej_a,
                                            schul_ej_s = datensatzBasis.schul_ej_s,
                                            schul_ek_a = datensatzBasis.schul_ek_a,
                                            schul_ek_s = datensatzBasis.schul_ek_s,
                                            schul_ga_a = datensatzBasis.schul_ga_a,
                                            schul_ga_s = datensatzBasis.schul_ga_s,
                                            schul_gi_a = datensatzBasis.schul_gi_a,
                                            schul_gi_s = datensatzBasis.schul_gi_s,
                                            schul_gj_a = datensatzBasis.schul_gj_a,
                                            schul_gj_s = datensatzBasis.schul_gj_s,
                                            schul_gk_a = datensatzBasis.schul_gk_a,
                                            schul_gk_s = datensatzBasis.schul_gk_s,
                                            signatur = datensatzBasis.signatur,
                                            sozarb_a = datensatzBasis.sozarb_a,
                                            sozarb_s = datensatzBasis.sozarb_s,
                                            sozpaed_a = datensatzBasis.sozpaed_a,
                                            sozpaed_s = datensatzBasis.sozpaed_s,
                                            sp_kv = datensatzBasis.sp_kv,
                                            str_id = datensatzBasis.str_id,
                                            teil_dmp1 = datensatzBasis.teil_dmp1,
                                            teil_dmp2 = datensatzBasis.teil_dmp2,
                                            tel24 = datensatzBasis.tel24,
                                            vzaarz_a = datensatzBasis.vzaarz_a,
                                            vzaarz_s = datensatzBasis.vzaarz_s,
                                            vzaber_a = datensatzBasis.vzaber_a,
                                            vzaber_s = datensatzBasis.vzaber_s,
                                            vzadia_a = datensatzBasis.vzadia_a,
                                            vzadia_s = datensatzBasis.vzadia_s,
                                            vzadie_a = datensatzBasis.vzadie_a,
                                            vzadie_s = datensatzBasis.vzadie_s,
                                            vzaint_a = datensatzBasis.vzaint_a,
                                            vzaint_s = datensatzBasis.vzaint_s,
                                            vzapae_a = datensatzBasis.vzapae_a,
                                            vzapae_s = datensatzBasis.vzapae_s,
                                            vzapod_a = datensatzBasis.vzapod_a,
                                            vzapod_s = datensatzBasis.vzapod_s,
                                            vzapsd_a = datensatzBasis.vzapsd_a,
                                            vzapsd_s = datensatzBasis.vzapsd_s,
                                            vzapsy_a = datensatzBasis.vzapsy_a,
                                            vzapsy_s = datensatzBasis.vzapsy_s,
                                            vzasoz_a = datensatzBasis.vzasoz_a,
                                            vzasoz_s = datensatzBasis.vzasoz_s,
                                            vzaspa_a = datensatzBasis.vzaspa_a,
                                            vzaspa_s = datensatzBasis.vzaspa_s,
                                        };
        }

        /// <summary>
        /// Maps a sequence of database entities to a list of DBOs of the same length and order. For
        /// example, an input of two entities e1, e2 gives a list whose element 0 comes from e1 and
        /// element 1 from e2. An empty sequence gives an empty list, while a null sequence throws
        /// an ArgumentNullException from ToList. The declared return type is IList, although the
        /// object returned is a List.
        /// </summary>
        public IList<strukturDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.struktur> listeDatensatzBasis)
        {
            // ToList enumerates the source exactly once into a new List, so a lazy query is
            // executed here. ConvertAll is a List method, so the ToList step is what makes it
            // available on an IEnumerable. ConvertAll then produces a second new list by calling
            // UmwandlungDatenbankBasisDBO for each element. A null element makes that call throw
            // and the whole conversion fails with no partial result.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Builds a new database entity from a strukturDBO, the reverse of
        /// UmwandlungDatenbankBasisDBO, by copying each listed property by name. A null DBO throws
        /// a NullReferenceException on the first property read. Whatever database mapping the
        /// entity type carries is not touched here. The result is a plain new object that is not
        /// attached to any context, so any attach or insert happens elsewhere.
        /// </summary>
        public QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.struktur UmwandlungDBODatenbankBasis(strukturDBO dboBasis)
        {
            // The fully qualified type name picks the entity type, because the class name alone
            // would resolve only against the imported namespaces. Properties of the entity that
            // are not assigned below, such as any that only the database sets, keep their
            // constructor defaults.
            return new QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.struktur()
            {
                                            abr_dmp = dboBasis.abr_dmp,
                                            abr_ebm = dboBasis.abr_ebm,
                                            abr_kos = dboBasis.abr_kos,
                                            abr_pol = dboBasis.abr_pol,
                                            abr_pri = dboBasis.abr_pri,
                                            abr_son = dboBasis.abr_son,
                                            abr_sona = dboBasis.abr_sona,
                                            ag_betr = dboBasis.ag_betr,
                                            alt_ag = dboBasis.alt_ag,
                                            ambulant = dboBasis.ambulant,
                                            anerk_erw = dboBasis.anerk_erw,
                                            anerk_paed = dboBasis.anerk_paed,
                                            anerk_spp = dboBasis.anerk_spp,
                                            anerk_typ2 = dboBasis.anerk_typ2,
                                            arzt_dia_a = dboBasis.arzt_dia_a,
                                            arzt_dia_s = dboBasis.arzt_dia_s,
                                            auf_dat = dboBasis.auf_dat,
                                            ber_ddg_a = dboBasis.ber_ddg_a,
                                            ber_ddg_s = dboBasis.ber_ddg_s,
                                            d_schaeg = dboBasis.d_schaeg,
                                            d_schaei = dboBasis.d_schaei,
                                            d_schaig = dboBasis.d_schaig,
                                            d_schaii = dboBasis.d_schaii,
                                            d_schajg = dboBasis.d_schajg,
                                            d_schaji = dboBasis.d_schaji,
                                            d_schakg = dboBasis.d_schakg,
                                            d_schaki = dboBasis.d_schaki,
                                            d_scheg = dboBasis.d_scheg,
                                            d_schei = dboBasis.d_schei,
                                            d_schig = dboBasis.d_schig,
                                            d_schii = dboBasis.d_schii,
                                            d_schjg = dboBasis.d_schjg,
                                            d_schji = dboBasis.d_schji,
                                            d_schkg = dboBasis.d_schkg,
                                            d_schki = dboBasis.d_schki,
                                            d_schmae = dboBasis.d_schmae,
                                            d_schmai = dboBasis.d_schmai,
                                            d_schmaj = dboBasis.d_schmaj,
                                            d_schmak = dboBasis.d_schmak,
                                            d_smanak = dboBasis.d_smanak,
                                            d_smane = dboBasis.d_smane,
                                            d_smani = dboBasis.d_smani,
                                            d_smanj = dboBasis.d_smanj,
                                            diab_ass_a = dboBasis.diab_ass_a,
                                            diab_ass_s = dboBasis.diab_ass_s,
                                            diet_ass_a = dboBasis.diet_ass_a,
                                            diet_ass_s = dboBasis.diet_ass_s,
                                            institut = dboBasis.institut,
                                            int_ddg_a = dboBasis.int_ddg_a,
                                            int_ddg_s = dboBasis.int_ddg_s,
                                            paed_ddg_a = dboBasis.paed_ddg_a,
                                            paed_ddg_s = dboBasis.paed_ddg_s,
                                            podo_a = dboBasis.podo_a,
                                            podo_s = dboBasis.podo_s,
                                            psy_ddg_a = dboBasis.psy_ddg_a,
                                            psy_ddg_s = dboBasis.psy_ddg_s,
                                            psych_a = dboBasis.psych_a,
                                            psych_s = dboBasis.psych_s,
                                            qz_akd = dboBasis.qz_akd,
                                            qz_diab = dboBasis.qz_diab,
                                            qz_fqsd = dboBasis.qz_fqsd,
                                            qz_paed = dboBasis.qz_paed,
                                            rechtgrdl = dboBasis.rechtgrdl,
                                            s_ambstr = dboBasis.s_ambstr,
                                            schman_e = dboBasis.schman_e,
                                            schman_i = dboBasis.schman_i,
                                            schman_j = dboBasis.schman_j,
                                            schman_k = dboBasis.schman_k,
                                            schmanae = dboBasis.schmanae,
                                            schmanai = dboBasis.schmanai,
                                            schmanaj = dboBasis.schmanaj,
                                            schmanak = dboBasis.schmanak,
                                            schul_ea_a = dboBasis.schul_ea_a,
                                            schul_ea_s = dboBasis.schul_ea_s,
                                            schul_ei_a = dboBasis.schul_ei_a,
                                            schul_ei_s = dboBasis.schul_ei_s,
                                            schul_ej_a = dboBasis.schul_ej_a,
                                            schul_ej_s = dboBasis.schul_ej_s,
                                            schul_ek_a = dboBasis.schul_ek_a,
                                            schul_ek_s = dboBasis.schul_ek_s,
                                            schul_ga_a = dboBasis.schul_ga_a,
                                            schul_ga_s = dboBasis.schul_ga_s,
                                            schul_gi_a = dboBasis.schul_gi_a,
                                            schul_gi_s = dboBasis.schul_gi_s,
                                            schul_gj_a = dboBasis.schul_gj_a,
                                            schul_gj_s = dboBasis.schul_gj_s,
                                            schul_gk_a = dboBasis.schul_gk_a,
                                            schul_gk_s = dboBasis.schul_gk_s,
                                            signatur = dboBasis.signatur,
                                            sozarb_a = dboBasis.sozarb_a,
                                            sozarb_s = dboBasis.sozarb_s,
                                            sozpaed_a = dboBasis.sozpaed_a,
                                            sozpaed_s = dboBasis.sozpaed_s,
                                            sp_kv = dboBasis.sp_kv,
                                            str_id = dboBasis.str_id,
                                            teil_dmp1 = dboBasis.teil_dmp1,
                                            teil_dmp2 = dboBasis.teil_dmp2,
                                            tel24 = dboBasis.tel24,
                                            vzaarz_a = dboBasis.vzaarz_a,
                                            vzaarz_s = dboBasis.vzaarz_s,
                                            vzaber_a = dboBasis.vzaber_a,
                                            vzaber_s = dboBasis.vzaber_s,
                                            vzadia_a = dboBasis.vzadia_a,
                                            vzadia_s = dboBasis.vzadia_s,
                                            vzadie_a = dboBasis.vzadie_a,
                                            vzadie_s = dboBasis.vzadie_s,
                                            vzaint_a = dboBasis.vzaint_a,
                                            vzaint_s = dboBasis.vzaint_s,
                                            vzapae_a = dboBasis.vzapae_a,
                                            vzapae_s = dboBasis.vzapae_s,
                                            vzapod_a = dboBasis.vzapod_a,
                                            vzapod_s = dboBasis.vzapod_s,
                                            vzapsd_a = dboBasis.vzapsd_a,
                                            vzapsd_s = dboBasis.vzapsd_s,
                                            vzapsy_a = dboBasis.vzapsy_a,
                                            vzapsy_s = dboBasis.vzapsy_s,
                                            vzasoz_a = dboBasis.vzasoz_a,
                                            vzasoz_s = dboBasis.vzasoz_s,
                                            vzaspa_a = dboBasis.vzaspa_a,
                                            vzaspa_s = dboBasis.vzaspa_s,
                                        };
        }

        /// <summary>
        /// Maps a list of DBOs to a new list of database entities, keeping count and order. For
        /// example, [d1, d2, d3] gives three entities built from d1, d2 and d3 in that order. An
        /// empty list returns an empty list. Unlike the other list methods, this one takes and
        /// returns a concrete List.
        /// </summary>
        public List<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.struktur> UmwandlungListeDBODatenbankBasis(List<strukturDBO> listeDboBasis)
        {
            // ConvertAll is called directly on the parameter with no ToList step. A null list
            // therefore throws a NullReferenceException rather than the ArgumentNullException that
            // the ToList-based methods raise. The input list is not modified, and each element
            // goes through UmwandlungDBODatenbankBasis.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Builds a new strukturDBO from an incoming DTO, the first step when transfer data moves
        /// toward the database shape. Each listed property is copied by name, with no validation or
        /// defaulting. Whatever the DTO holds, including null or empty values in nullable
        /// properties, reaches the DBO unchanged. A null DTO throws a NullReferenceException on the
        /// first property read.
        /// </summary>
        public strukturDBO UmwandlungDTODBO(strukturDTO dtoBasis)
        {
            // The assignment list here mirrors the one in UmwandlungDBODTO, but in the opposite
            // direction. A property added to the DTO and DBO types needs entries in both methods
            // to survive a DTO → DBO → DTO round trip.
            return new strukturDBO()
            {
                                            abr_dmp = dtoBasis.abr_dmp,
                                            abr_ebm = dtoBasis.abr_ebm,
                                            abr_kos = dtoBasis.abr_kos,
                                            abr_pol = dtoBasis.abr_pol,
                                            abr_pri = dtoBasis.abr_pri,
                                            abr_son = dtoBasis.abr_son,
                                            abr_sona = dtoBasis.abr_sona,
                                            ag_betr = dtoBasis.ag_betr,
                                            alt_ag = dtoBasis.alt_ag,
                                            ambulant = dtoBasis.ambulant,
                                            anerk_erw = dtoBasis.anerk_erw,
                                            anerk_paed = dtoBasis.anerk_paed,
                                            anerk_spp = dtoBasis.anerk_spp,
                                            anerk_typ2 = dtoBasis.anerk_typ2,
                                            arzt_dia_a = dtoBasis.arzt_dia_a,
                                            arzt_dia_s = dtoBasis.arzt_dia_s,
                                            auf_dat = dtoBasis.auf_dat,
                                            ber_ddg_a = dtoBasis.ber_ddg_a,
                                            ber_ddg_s = dtoBasis.ber_ddg_s,
                                            d_schaeg = dtoBasis.d_schaeg,
                                            d_schaei = dtoBasis.d_schaei,
                                            d_schaig = dtoBasis.d_schaig,
                                            d_schaii = dtoBasis.d_schaii,
                                            d_schajg = dtoBasis.d_schajg,
                                            d_schaji = dtoBasis.d_schaji,
                                            d_schakg = dtoBasis.d_schakg,
                                            d_schaki = dtoBasis.d_schaki,
                                            d_scheg = dtoBasis.d_scheg,
                                            d_schei = dtoBasis.d_schei,
                                            d_schig = dtoBasis.d_schig,
                                            d_schii = dtoBasis.d_schii,
                                            d_schjg = dtoBasis.d_schjg,
                                            d_schji = dtoBasis.d_schji,
                                            d_schkg = dtoBasis.d_schkg,
                                            d_schki = dtoBasis.d_schki,
                                            d_schmae = dtoBasis.d_schmae,
                                            d_schmai = dtoBasis.d_schmai,
                                            d_schmaj = dtoBasis.d_schmaj,
                                            d_schmak = dtoBasis.d_schmak,
                                            d_smanak = dtoBasis.d_smanak,
                                            d_smane = dtoBasis.d_smane,
                                            d_smani = dtoBasis.d_smani,
                                            d_smanj = dtoBasis.d_smanj,
                                            diab_ass_a = dtoBasis.diab_ass_a,
                                            diab_ass_s = dtoBasis.diab_ass_s,
                                            diet_ass_a = dtoBasis.diet_ass_a,
                                            diet_ass_s = dtoBasis.diet_ass_s,
                                            institut = dtoBasis.institut,
                                            int_ddg_a = dtoBasis.int_ddg_a,
                                            int_ddg_s = dtoBasis.int_ddg_s,
                                            paed_ddg_a = dtoBasis.paed_ddg_a,
                                            paed_ddg_s = dtoBasis.paed_ddg_s,
                                            podo_a = dtoBasis.podo_a,
                                            podo_s = dtoBasis.podo_s,
                                            psy_ddg_a = dtoBasis.psy_ddg_a,
                                            psy_ddg_s = dtoBasis.psy_ddg_s,
                                            psych_a = dtoBasis.psych_a,
                                            psych_s = dtoBasis.psych_s,
                                            qz_akd = dtoBasis.qz_akd,
                                            qz_diab = dtoBasis.qz_diab,
                                            qz_fqsd = dtoBasis.qz_fqsd,
                                            qz_paed = dtoBasis.qz_paed,
                                            rechtgrdl = dtoBasis.rechtgrdl,
                                            s_ambstr = dtoBasis.s_ambstr,
                                            schman_e = dtoBasis.schman_e,
                                            schman_i = dtoBasis.schman_i,
                                            schman_j = dtoBasis.schman_j,
                                            schman_k = dtoBasis.schman_k,
                                            schmanae = dtoBasis.schmanae,
                                            schmanai = dtoBasis.schmanai,
                                            schmanaj = dtoBasis.schmanaj,
                                            schmanak = dtoBasis.schmanak,
                                            schul_ea_a = dtoBasis.schul_ea_a,
                                            schul_ea_s = dtoBasis.schul_ea_s,
                                            schul_ei_a = dtoBasis.schul_ei_a,
                                            schul_ei_s = dtoBasis.schul_ei_s,
                                            schul_ej_a = dtoBasis.schul_ej_a,
                                            schul_ej_s = dtoBasis.schul_ej_s,
                                            schul_ek_a = dtoBasis.schul_ek_a,
                                            schul_ek_s = dtoBasis.schul_ek_s,
                                            schul_ga_a = dtoBasis.schul_ga_a,
                                            schul_ga_s = dtoBasis.schul_ga_s,
                                            schul_gi_a = dtoBasis.schul_gi_a,
                                            schul_gi_s = dtoBasis.schul_gi_s,
                                            schul_gj_a = dtoBasis.schul_gj_a,
                                            schul_gj_s = dtoBasis.schul_gj_s,
                                            schul_gk_a = dtoBasis.schul_gk_a,
                                            schul_gk_s = dtoBasis.schul_gk_s,
                                            signatur = dtoBasis.signatur,
                                            sozarb_a = dtoBasis.sozarb_a,
                                            sozarb_s = dtoBasis.sozarb_s,
                                            sozpaed_a = dtoBasis.sozpaed_a,
                                            sozpaed_s = dtoBasis.sozpaed_s,
                                            sp_kv = dtoBasis.sp_kv,
                                            str_id = dtoBasis.str_id,
                                            teil_dmp1 = dtoBasis.teil_dmp1,
                                            teil_dmp2 = dtoBasis.teil_dmp2,
                                            tel24 = dtoBasis.tel24,
                                            vzaarz_a = dtoBasis.vzaarz_a,
                                            vzaarz_s = dtoBasis.vzaarz_s,
                                            vzaber_a = dtoBasis.vzaber_a,
                                            vzaber_s = dtoBasis.vzaber_s,
                                            vzadia_a = dtoBasis.vzadia_a,
                                            vzadia_s = dtoBasis.vzadia_s,
                                            vzadie_a = dtoBasis.vzadie_a,
                                            vzadie_s = dtoBasis.vzadie_s,
                                            vzaint_a = dtoBasis.vzaint_a,
                                            vzaint_s = dtoBasis.vzaint_s,
                                            vzapae_a = dtoBasis.vzapae_a,
                                            vzapae_s = dtoBasis.vzapae_s,
                                            vzapod_a = dtoBasis.vzapod_a,
                                            vzapod_s = dtoBasis.vzapod_s,
                                            vzapsd_a = dtoBasis.vzapsd_a,
                                            vzapsd_s = dtoBasis.vzapsd_s,
                                            vzapsy_a = dtoBasis.vzapsy_a,
                                            vzapsy_s = dtoBasis.vzapsy_s,
                                            vzasoz_a = dtoBasis.vzasoz_a,
                                            vzasoz_s = dtoBasis.vzasoz_s,
                                            vzaspa_a = dtoBasis.vzaspa_a,
                                            vzaspa_s = dtoBasis.vzaspa_s,
                                        };
        }

        /// <summary>
        /// Maps a list of DTOs to a new list of DBOs with the same count and order, each element
        /// going through UmwandlungDTODBO. An empty list gives an empty list, and a null list
        /// throws an ArgumentNullException from ToList.
        /// </summary>
        public List<strukturDBO> UmwandlungListeDTODBO(List<strukturDTO> listeDtoBasis)
        {
            // The parameter is already a List, so ToList here only makes a shallow copy of the
            // list. ConvertAll then builds the result from that copy. Neither the caller's list
            // nor its elements are changed, and the returned list is independent of the input
            // list.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Builds a new strukturDTO from a strukturDBO, the outward step toward the transfer shape.
        /// Each listed property is copied by name. A null DBO throws a NullReferenceException on
        /// the first property read. Together with UmwandlungDBODatenbankBasis, this method lets a
        /// database entity reach the DTO shape through UmwandlungDatenbankBasisDBO followed by this
        /// call.
        /// </summary>
        public strukturDTO UmwandlungDBODTO(strukturDBO dboBasis)
        {
            // Every value is taken from the DBO as it stands. Anything the DTO type itself
            // declares but this initializer leaves out stays at the DTO constructor's value. That
            // value then travels onward instead of data from the DBO.
            return new strukturDTO()
            {
                                            abr_dmp = dboBasis.abr_dmp,
                                            abr_ebm = dboBasis.abr_ebm,
                                            abr_kos = dboBasis.abr_kos,
                                            abr_pol = dboBasis.abr_pol,
                                            abr_pri = dboBasis.abr_pri,
                                            abr_son = dboBasis.abr_son,
                                            abr_sona = dboBasis.abr_sona,
                                            ag_betr = dboBasis.ag_betr,
                                            alt_ag = dboBasis.alt_ag,
                                            ambulant = dboBasis.ambulant,
                                            anerk_erw = dboBasis.anerk_erw,
                                            anerk_paed = dboBasis.anerk_paed,
                                            anerk_spp = dboBasis.anerk_spp,
                                            anerk_typ2 = dboBasis.anerk_typ2,
                                            arzt_dia_a = dboBasis.arzt_dia_a,
                                            arzt_dia_s = dboBasis.arzt_dia_s,
                                            auf_dat = dboBasis.auf_dat,
                                            ber_ddg_a = dboBasis.ber_ddg_a,
                                            ber_ddg_s = dboBasis.ber_ddg_s,
                                            d_schaeg = dboBasis.d_schaeg,
                                            d_schaei = dboBasis.d_schaei,
                                            d_schaig = dboBasis.d_schaig,
                                            d_schaii = dboBasis.d_schaii,
                                            d_schajg = dboBasis.d_schajg,
                                            d_schaji = dboBasis.d_schaji,
                                            d_schakg = dboBasis.d_schakg,
                                            d_schaki = dboBasis.d_schaki,
                                            d_scheg = dboBasis.d_scheg,
                                            d_schei = dboBasis.d_schei,
                                            d_schig = dboBasis.d_schig,
                                            d_schii = dboBasis.d_schii,
                                            d_schjg = dboBasis.d_schjg,
                                            d_schji = dboBasis.d_schji,
                                            d_schkg = dboBasis.d_schkg,
                                            d_schki = dboBasis.d_schki,
                                            d_schmae = dboBasis.d_schmae,
                                            d_schmai = dboBasis.d_schmai,
                                            d_schmaj = dboBasis.d_schmaj,
                                            d_schmak = dboBasis.d_schmak,
                                            d_smanak = dboBasis.d_smanak,
                                            d_smane = dboBasis.d_smane,
                                            d_smani = dboBasis.d_smani,
                                            d_smanj = dboBasis.d_smanj,
                                            diab_ass_a = dboBasis.diab_ass_a,
                                            diab_ass_s = dboBasis.diab_ass_s,
                                            diet_ass_a = dboBasis.diet_ass_a,
                                            diet_ass_s = dboBasis.diet_ass_s,
                                            institut = dboBasis.institut,
                                            int_ddg_a = dboBasis.int_ddg_a,
                                            int_ddg_s = dboBasis.int_ddg_s,
                                            paed_ddg_a = dboBasis.paed_ddg_a,
                                            paed_ddg_s = dboBasis.paed_ddg_s,
                                            podo_a = dboBasis.podo_a,
                                            podo_s = dboBasis.podo_s,
                                            psy_ddg_a = dboBasis.psy_ddg_a,
                                            psy_ddg_s = dboBasis.psy_ddg_s,
                                            psych_a = dboBasis.psych_a,
                                            psych_s = dboBasis.psych_s,
                                            qz_akd = dboBasis.qz_akd,
                                            qz_diab = dboBasis.qz_diab,
                                            qz_fqsd = dboBasis.qz_fqsd,
                                            qz_paed = dboBasis.qz_paed,
                                            rechtgrdl = dboBasis.rechtgrdl,
                                            s_ambstr = dboBasis.s_ambstr,
                                            schman_e = dboBasis.schman_e,
                                            schman_i = dboBasis.schman_i,
                                            schman_j = dboBasis.schman_j,
                                            schman_k = dboBasis.schman_k,
                                            schmanae = dboBasis.schmanae,
                                            schmanai = dboBasis.schmanai,
                                            schmanaj = dboBasis.schmanaj,
                                            schmanak = dboBasis.schmanak,
                                            schul_ea_a = dboBasis.schul_ea_a,
                                            schul_ea_s = dboBasis.schul_ea_s,
                                            schul_ei_a = dboBasis.schul_ei_a,
                                            schul_ei_s = dboBasis.schul_ei_s,
                                            schul_ej_a = dboBasis.schul_ej_a,
                                            schul_ej_s = dboBasis.schul_ej_s,
                                            schul_ek_a = dboBasis.schul_ek_a,
                                            schul_ek_s = dboBasis.schul_ek_s,
                                            schul_ga_a = dboBasis.schul_ga_a,
                                            schul_ga_s = dboBasis.schul_ga_s,
                                            schul_gi_a = dboBasis.schul_gi_a,
                                            schul_gi_s = dboBasis.schul_gi_s,
                                            schul_gj_a = dboBasis.schul_gj_a,
                                            schul_gj_s = dboBasis.schul_gj_s,
                                            schul_gk_a = dboBasis.schul_gk_a,
                                            schul_gk_s = dboBasis.schul_gk_s,
                                            signatur = dboBasis.signatur,
                                            sozarb_a = dboBasis.sozarb_a,
                                            sozarb_s = dboBasis.sozarb_s,
                                            sozpaed_a = dboBasis.sozpaed_a,
                                            sozpaed_s = dboBasis.sozpaed_s,
                                            sp_kv = dboBasis.sp_kv,
                                            str_id = dboBasis.str_id,
                                            teil_dmp1 = dboBasis.teil_dmp1,
                                            teil_dmp2 = dboBasis.teil_dmp2,
                                            tel24 = dboBasis.tel24,
                                            vzaarz_a = dboBasis.vzaarz_a,
                                            vzaarz_s = dboBasis.vzaarz_s,
                                            vzaber_a = dboBasis.vzaber_a,
                                            vzaber_s = dboBasis.vzaber_s,
                                            vzadia_a = dboBasis.vzadia_a,
                                            vzadia_s = dboBasis.vzadia_s,
                                            vzadie_a = dboBasis.vzadie_a,
                                            vzadie_s = dboBasis.vzadie_s,
                                            vzaint_a = dboBasis.vzaint_a,
                                            vzaint_s = dboBasis.vzaint_s,
                                            vzapae_a = dboBasis.vzapae_a,
                                            vzapae_s = dboBasis.vzapae_s,
                                            vzapod_a = dboBasis.vzapod_a,
                                            vzapod_s = dboBasis.vzapod_s,
                                            vzapsd_a = dboBasis.vzapsd_a,
                                            vzapsd_s = dboBasis.vzapsd_s,
                                            vzapsy_a = dboBasis.vzapsy_a,
                                            vzapsy_s = dboBasis.vzapsy_s,
                                            vzasoz_a = dboBasis.vzasoz_a,
                                            vzasoz_s = dboBasis.vzasoz_s,
                                            vzaspa_a = dboBasis.vzaspa_a,
                                            vzaspa_s = dboBasis.vzaspa_s,
                                        };
        }

        /// <summary>
        /// Maps a list of DBOs to a list of DTOs of the same length and order. For example, [d1,
        /// d2] gives [UmwandlungDBODTO(d1), UmwandlungDBODTO(d2)]. An empty list returns an empty
        /// list, and a null list throws an ArgumentNullException from ToList.
        /// </summary>
        public IList<strukturDTO> UmwandlungListeDBODTO(IList<strukturDBO> listeDboBasis)
        {
            // Because the parameter is only an IList, ToList copies it into a List so that
            // ConvertAll can be used. This also enumerates the input once at this point. The
            // result is a new List exposed as IList, and a null element makes UmwandlungDBODTO
            // throw, which aborts the whole conversion.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
