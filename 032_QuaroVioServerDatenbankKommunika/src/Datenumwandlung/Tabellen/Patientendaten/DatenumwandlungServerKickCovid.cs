/*
 * Maps one kickcovid record between three shapes: the database entity kickcovid, the intermediate
 * kickcovidDBO and the transfer object kickcovidDTO. UmwandlungDatenbankBasisDBO and
 * UmwandlungDBODatenbankBasis link entity and DBO, while UmwandlungDTODBO and UmwandlungDBODTO
 * link DBO and DTO, so within this class an entity reaches a DTO only by passing through the DBO.
 * Every member is copied one to one under the same name except e_spange, which the entity keeps
 * inside a converter object and the other two shapes keep as a plain value. Each single-record
 * method builds a new object, and each list method applies it element by element in order; no
 * state is kept between calls.
 */
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of conversions. It fulfils the two
    /// interface contracts that pair the entity with the DBO and the DBO with the DTO. The member
    /// lists of the four single-record methods must be kept in step with the three types: a member
    /// left out of an initializer keeps its default value in the new object, and no error reports
    /// it.
    /// </summary>
    public class DatenumwandlungServerKickCovid
        : IDatenumwandlungDatenbankBasisDBO<Daten.Datenbank.Tabellen.Patientendaten.kickcovid, Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO>,
          IDatenumwandlungDBODTO<Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kickcovidDTO>
    {
        /// <summary>
        /// Reads a database entity into a new DBO, leaving the entity passed in untouched. Every
        /// member except e_spange is assigned straight across. A null datensatzBasis fails on the
        /// first property read in the initializer.
        /// </summary>
        public Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO UmwandlungDatenbankBasisDBO(Daten.Datenbank.Tabellen.Patientendaten.kickcovid datensatzBasis)
        {
            // e_spange is the only member unwrapped here. The entity value is cast to
            // WertKonvertierer<WertDatenbank<string>, string>, and the DBO receives
            // InitialerWert.Wert from it, not the converter object itself. The entity must
            // therefore hold an object of that converter shape in e_spange for this conversion to
            // succeed.
            return new Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO()
            {
                auf_dat = datensatzBasis.auf_dat,
                e_angst = datensatzBasis.e_angst,
                e_ausfer = datensatzBasis.e_ausfer,
                e_ausfph = datensatzBasis.e_ausfph,
                e_ausfps = datensatzBasis.e_ausfps,
                e_datum = datensatzBasis.e_datum,
                e_gefahr = datensatzBasis.e_gefahr,
                e_sp_abp = datensatzBasis.e_sp_abp,
                e_sp_abs = datensatzBasis.e_sp_abs,
                e_sp_alt = datensatzBasis.e_sp_alt,
                e_sp_anz = datensatzBasis.e_sp_anz,
                e_sp_aus = datensatzBasis.e_sp_aus,
                e_spabs1 = datensatzBasis.e_spabs1,
                e_spabs2 = datensatzBasis.e_spabs2,
                e_spabs3 = datensatzBasis.e_spabs3,
                e_spabsg = datensatzBasis.e_spabsg,
                e_spaltz = datensatzBasis.e_spaltz,
                e_spange = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.e_spange).InitialerWert.Wert,
                e_spausn = datensatzBasis.e_spausn,
                e_spzufr = datensatzBasis.e_spzufr,
                e_st_ber = datensatzBasis.e_st_ber,
                e_st_bet = datensatzBasis.e_st_bet,
                e_st_bfx = datensatzBasis.e_st_bfx,
                e_st_btx = datensatzBasis.e_st_btx,
                e_st_erk = datensatzBasis.e_st_erk,
                e_st_erx = datensatzBasis.e_st_erx,
                e_st_fin = datensatzBasis.e_st_fin,
                e_st_fix = datensatzBasis.e_st_fix,
                e_st_par = datensatzBasis.e_st_par,
                e_st_pax = datensatzBasis.e_st_pax,
                e_stress = datensatzBasis.e_stress,
                e_wer = datensatzBasis.e_wer,
                e_wer_sb = datensatzBasis.e_wer_sb,
                e_who5_1 = datensatzBasis.e_who5_1,
                e_who5_2 = datensatzBasis.e_who5_2,
                e_who5_3 = datensatzBasis.e_who5_3,
                e_who5_4 = datensatzBasis.e_who5_4,
                e_who5_5 = datensatzBasis.e_who5_5,
                ek_einsa = datensatzBasis.ek_einsa,
                ek_st_er = datensatzBasis.ek_st_er,
                ek_st_fa = datensatzBasis.ek_st_fa,
                ek_st_fr = datensatzBasis.ek_st_fr,
                ek_st_fz = datensatzBasis.ek_st_fz,
                ek_st_sc = datensatzBasis.ek_st_sc,
                ek_stres = datensatzBasis.ek_stres,
                j_anzpru = datensatzBasis.j_anzpru,
                j_comput = datensatzBasis.j_comput,
                j_datum = datensatzBasis.j_datum,
                j_einsam = datensatzBasis.j_einsam,
                j_gesand = datensatzBasis.j_gesand,
                j_gessel = datensatzBasis.j_gessel,
                j_handy = datensatzBasis.j_handy,
                j_home_x = datensatzBasis.j_home_x,
                j_homesc = datensatzBasis.j_homesc,
                j_infiz = datensatzBasis.j_infiz,
                j_musik = datensatzBasis.j_musik,
                j_schule = datensatzBasis.j_schule,
                j_spiel = datensatzBasis.j_spiel,
                j_st_erk = datensatzBasis.j_st_erk,
                j_st_fam = datensatzBasis.j_st_fam,
                j_st_fre = datensatzBasis.j_st_fre,
                j_st_frz = datensatzBasis.j_st_frz,
                j_st_sch = datensatzBasis.j_st_sch,
                j_stress = datensatzBasis.j_stress,
                j_tv = datensatzBasis.j_tv,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
            };
        }

        /// <summary>
        /// Accepts any sequence. ToList first materializes it into a new List, then ConvertAll runs
        /// UmwandlungDatenbankBasisDBO on each element and returns a new list of the same length
        /// and order. An empty sequence yields an empty list. A null sequence throws
        /// ArgumentNullException from ToList, and a null element fails inside the single-record
        /// conversion.
        /// </summary>
        public IList<Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<Daten.Datenbank.Tabellen.Patientendaten.kickcovid> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Builds a new database entity from a DBO, the reverse direction of
        /// UmwandlungDatenbankBasisDBO. Plain members are assigned unchanged, and e_spange is the
        /// one member that gets rewrapped.
        /// </summary>
        public Daten.Datenbank.Tabellen.Patientendaten.kickcovid UmwandlungDBODatenbankBasis(Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO dboBasis)
        {
            // The DBO value for e_spange is placed in a new WertDatenbank<string>, and that in
            // turn in a new VerschluesselungTextKonvertierer. The entity therefore never receives
            // the bare string, and each call creates fresh wrapper objects rather than reusing any
            // held by an earlier entity.
            return new Daten.Datenbank.Tabellen.Patientendaten.kickcovid()
            {
                auf_dat = dboBasis.auf_dat,
                e_angst = dboBasis.e_angst,
                e_ausfer = dboBasis.e_ausfer,
                e_ausfph = dboBasis.e_ausfph,
                e_ausfps = dboBasis.e_ausfps,
                e_datum = dboBasis.e_datum,
                e_gefahr = dboBasis.e_gefahr,
                e_sp_abp = dboBasis.e_sp_abp,
                e_sp_abs = dboBasis.e_sp_abs,
                e_sp_alt = dboBasis.e_sp_alt,
                e_sp_anz = dboBasis.e_sp_anz,
                e_sp_aus = dboBasis.e_sp_aus,
                e_spabs1 = dboBasis.e_spabs1,
                e_spabs2 = dboBasis.e_spabs2,
                e_spabs3 = dboBasis.e_spabs3,
                e_spabsg = dboBasis.e_spabsg,
                e_spaltz = dboBasis.e_spaltz,
                e_spange = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.e_spange)),
                e_spausn = dboBasis.e_spausn,
                e_spzufr = dboBasis.e_spzufr,
                e_st_ber = dboBasis.e_st_ber,
                e_st_bet = dboBasis.e_st_bet,
                e_st_bfx = dboBasis.e_st_bfx,
                e_st_btx = dboBasis.e_st_btx,
                e_st_erk = dboBasis.e_st_erk,
                e_st_erx = dboBasis.e_st_erx,
                e_st_fin = dboBasis.e_st_fin,
                e_st_fix = dboBasis.e_st_fix,
                e_st_par = dboBasis.e_st_par,
                e_st_pax = dboBasis.e_st_pax,
                e_stress = dboBasis.e_stress,
                e_wer = dboBasis.e_wer,
                e_wer_sb = dboBasis.e_wer_sb,
                e_who5_1 = dboBasis.e_who5_1,
                e_who5_2 = dboBasis.e_who5_2,
                e_who5_3 = dboBasis.e_who5_3,
                e_who5_4 = dboBasis.e_who5_4,
                e_who5_5 = dboBasis.e_who5_5,
                ek_einsa = dboBasis.ek_einsa,
                ek_st_er = dboBasis.ek_st_er,
                ek_st_fa = dboBasis.ek_st_fa,
                ek_st_fr = dboBasis.ek_st_fr,
                ek_st_fz = dboBasis.ek_st_fz,
                ek_st_sc = dboBasis.ek_st_sc,
                ek_stres = dboBasis.ek_stres,
                j_anzpru = dboBasis.j_anzpru,
                j_comput = dboBasis.j_comput,
                j_datum = dboBasis.j_datum,
                j_einsam = dboBasis.j_einsam,
                j_gesand = dboBasis.j_gesand,
                j_gessel = dboBasis.j_gessel,
                j_handy = dboBasis.j_handy,
                j_home_x = dboBasis.j_home_x,
                j_homesc = dboBasis.j_homesc,
                j_infiz = dboBasis.j_infiz,
                j_musik = dboBasis.j_musik,
                j_schule = dboBasis.j_schule,
                j_spiel = dboBasis.j_spiel,
                j_st_erk = dboBasis.j_st_erk,
                j_st_fam = dboBasis.j_st_fam,
                j_st_fre = dboBasis.j_st_fre,
                j_st_frz = dboBasis.j_st_frz,
                j_st_sch = dboBasis.j_st_sch,
                j_stress = dboBasis.j_stress,
                j_tv = dboBasis.j_tv,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
            };
        }

        /// <summary>
        /// Unlike the other list methods, this one calls ConvertAll on the given List directly,
        /// without a ToList copy. A null list therefore raises NullReferenceException rather than
        /// ArgumentNullException. The input list is left unchanged, and a new list of entities in
        /// the same order is returned.
        /// </summary>
        public List<Daten.Datenbank.Tabellen.Patientendaten.kickcovid> UmwandlungListeDBODatenbankBasis(List<Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Turns a DTO into a new DBO. Every member assigned here, e_spange included, is taken over
        /// directly with no wrapping, because DTO and DBO both hold it as a plain value. Within
        /// this class, a DTO reaches the entity form only through this method followed by
        /// UmwandlungDBODatenbankBasis.
        /// </summary>
        public Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kickcovidDTO dtoBasis)
        {
            return new Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO()
            {
                auf_dat = dtoBasis.auf_dat,
                e_angst = dtoBasis.e_angst,
                e_ausfer = dtoBasis.e_ausfer,
                e_ausfph = dtoBasis.e_ausfph,
                e_ausfps = dtoBasis.e_ausfps,
                e_datum = dtoBasis.e_datum,
                e_gefahr = dtoBasis.e_gefahr,
                e_sp_abp = dtoBasis.e_sp_abp,
                e_sp_abs = dtoBasis.e_sp_abs,
                e_sp_alt = dtoBasis.e_sp_alt,
                e_sp_anz = dtoBasis.e_sp_anz,
                e_sp_aus = dtoBasis.e_sp_aus,
                e_spabs1 = dtoBasis.e_spabs1,
                e_spabs2 = dtoBasis.e_spabs2,
                e_spabs3 = dtoBasis.e_spabs3,
                e_spabsg = dtoBasis.e_spabsg,
                e_spaltz = dtoBasis.e_spaltz,
                e_spange = dtoBasis.e_spange,
                e_spausn = dtoBasis.e_spausn,
                e_spzufr = dtoBasis.e_spzufr,
                e_st_ber = dtoBasis.e_st_ber,
                e_st_bet = dtoBasis.e_st_bet,
                e_st_bfx = dtoBasis.e_st_bfx,
                e_st_btx = dtoBasis.e_st_btx,
                e_st_erk = dtoBasis.e_st_erk,
                e_st_erx = dtoBasis.e_st_erx,
                e_st_fin = dtoBasis.e_st_fin,
                e_st_fix = dtoBasis.e_st_fix,
                e_st_par = dtoBasis.e_st_par,
                e_st_pax = dtoBasis.e_st_pax,
                e_stress = dtoBasis.e_stress,
                e_wer = dtoBasis.e_wer,
                e_wer_sb = dtoBasis.e_wer_sb,
                e_who5_1 = dtoBasis.e_who5_1,
                e_who5_2 = dtoBasis.e_who5_2,
                e_who5_3 = dtoBasis.e_who5_3,
                e_who5_4 = dtoBasis.e_who5_4,
                e_who5_5 = dtoBasis.e_who5_5,
                ek_einsa = dtoBasis.ek_einsa,
                ek_st_er = dtoBasis.ek_st_er,
                ek_st_fa = dtoBasis.ek_st_fa,
                ek_st_fr = dtoBasis.ek_st_fr,
                ek_st_fz = dtoBasis.ek_st_fz,
                ek_st_sc = dtoBasis.ek_st_sc,
                ek_stres = dtoBasis.ek_stres,
                j_anzpru = dtoBasis.j_anzpru,
                j_comput = dtoBasis.j_comput,
                j_datum = dtoBasis.j_datum,
                j_einsam = dtoBasis.j_einsam,
                j_gesand = dtoBasis.j_gesand,
                j_gessel = dtoBasis.j_gessel,
                j_handy = dtoBasis.j_handy,
                j_home_x = dtoBasis.j_home_x,
                j_homesc = dtoBasis.j_homesc,
                j_infiz = dtoBasis.j_infiz,
                j_musik = dtoBasis.j_musik,
                j_schule = dtoBasis.j_schule,
                j_spiel = dtoBasis.j_spiel,
                j_st_erk = dtoBasis.j_st_erk,
                j_st_fam = dtoBasis.j_st_fam,
                j_st_fre = dtoBasis.j_st_fre,
                j_st_frz = dtoBasis.j_st_frz,
                j_st_sch = dtoBasis.j_st_sch,
                j_stress = dtoBasis.j_stress,
                j_tv = dtoBasis.j_tv,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
            };
        }

        /// <summary>
        /// The parameter is already a List, yet ToList copies it before ConvertAll maps each
        /// element through UmwandlungDTODBO. The result is a new list, so changing it does not
        /// touch listeDtoBasis. An empty list gives an empty result, and a null list throws
        /// ArgumentNullException.
        /// </summary>
        public List<Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kickcovidDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Mirror of UmwandlungDTODBO, producing a DTO from a DBO with the same one-to-one
        /// assignments. e_spange stays a plain value here too, so when the DBO came from an entity,
        /// UmwandlungDatenbankBasisDBO must already have unwrapped it.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kickcovidDTO UmwandlungDBODTO(Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO dboBasis)
        {
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kickcovidDTO()
            {
                auf_dat = dboBasis.auf_dat,
                e_angst = dboBasis.e_angst,
                e_ausfer = dboBasis.e_ausfer,
                e_ausfph = dboBasis.e_ausfph,
                e_ausfps = dboBasis.e_ausfps,
                e_datum = dboBasis.e_datum,
                e_gefahr = dboBasis.e_gefahr,
                e_sp_abp = dboBasis.e_sp_abp,
                e_sp_abs = dboBasis.e_sp_abs,
                e_sp_alt = dboBasis.e_sp_alt,
                e_sp_anz = dboBasis.e_sp_anz,
                e_sp_aus = dboBasis.e_sp_aus,
                e_spabs1 = dboBasis.e_spabs1,
                e_spabs2 = dboBasis.e_spabs2,
                e_spabs3 = dboBasis.e_spabs3,
                e_spabsg = dboBasis.e_spabsg,
                e_spaltz = dboBasis.e_spaltz,
                e_spange = dboBasis.e_spange,
                e_spausn = dboBasis.e_spausn,
                e_spzufr = dboBasis.e_spzufr,
                e_st_ber = dboBasis.e_st_ber,
                e_st_bet = dboBasis.e_st_bet,
                e_st_bfx = dboBasis.e_st_bfx,
                e_st_btx = dboBasis.e_st_btx,
                e_st_erk = dboBasis.e_st_erk,
                e_st_erx = dboBasis.e_st_erx,
                e_st_fin = dboBasis.e_st_fin,
                e_st_fix = dboBasis.e_st_fix,
                e_st_par = dboBasis.e_st_par,
                e_st_pax = dboBasis.e_st_pax,
                e_stress = dboBasis.e_stress,
                e_wer = dboBasis.e_wer,
                e_wer_sb = dboBasis.e_wer_sb,
                e_who5_1 = dboBasis.e_who5_1,
                e_who5_2 = dboBasis.e_who5_2,
                e_who5_3 = dboBasis.e_who5_3,
                e_who5_4 = dboBasis.e_who5_4,
                e_who5_5 = dboBasis.e_who5_5,
                ek_einsa = dboBasis.ek_einsa,
                ek_st_er = dboBasis.ek_st_er,
                ek_st_fa = dboBasis.ek_st_fa,
                ek_st_fr = dboBasis.ek_st_fr,
                ek_st_fz = dboBasis.ek_st_fz,
                ek_st_sc = dboBasis.ek_st_sc,
                ek_stres = dboBasis.ek_stres,
                j_anzpru = dboBasis.j_anzpru,
                j_comput = dboBasis.j_comput,
                j_datum = dboBasis.j_datum,
                j_einsam = dboBasis.j_einsam,
                j_gesand = dboBasis.j_gesand,
                j_gessel = dboBasis.j_gessel,
                j_handy = dboBasis.j_handy,
                j_home_x = dboBasis.j_home_x,
                j_homesc = dboBasis.j_homesc,
                j_infiz = dboBasis.j_infiz,
                j_musik = dboBasis.j_musik,
                j_schule = dboBasis.j_schule,
                j_spiel = dboBasis.j_spiel,
                j_st_erk = dboBasis.j_st_erk,
                j_st_fam = dboBasis.j_st_fam,
                j_st_fre = dboBasis.j_st_fre,
                j_st_frz = dboBasis.j_st_frz,
                j_st_sch = dboBasis.j_st_sch,
                j_stress = dboBasis.j_stress,
                j_tv = dboBasis.j_tv,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
            };
        }

        /// <summary>
        /// Accepts any IList, copies it to a List so that ConvertAll is available, and maps each
        /// DBO through UmwandlungDBODTO. The return type is IList, but the object returned is a new
        /// List in the input order.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kickcovidDTO> UmwandlungListeDBODTO(IList<Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
