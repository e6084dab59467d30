// ReSharper disable once CheckNamespace
// ReSharper disable RedundantUsingDirective
using QuaroVio.Allgemein.Datenbank.Kommunikation.Datenumwandlung;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung;
using System.Collections.Generic;
using System.Linq;
// ReSharper restore RedundantUsingDirective

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Converts records between three shapes of the same data: pumpe, pumpeDBO and pumpeDTO. The
    /// pumpeDBO sits in the middle, because pumpe and pumpeDTO are each converted only to or from
    /// pumpeDBO. Going from pumpe to pumpeDTO therefore takes two calls: first
    /// UmwandlungDatenbankBasisDBO, then UmwandlungDBODTO. The way back runs UmwandlungDTODBO, then
    /// UmwandlungDBODatenbankBasis. The class holds no fields, so results never depend on earlier
    /// calls or on the order of calls. Each method builds new objects and assigns nothing back to
    /// its argument.
    /// </summary>
    public class DatenumwandlungServerPumpe : IDatenumwandlungDatenbankBasisDBO<pumpe, pumpeDBO>, IDatenumwandlungDBODTO<pumpeDBO, pumpeDTO>
    {
        #region Datenbankbasis

        /// <summary>
        /// Datenbankbasis zur DBO
        /// </summary>
        /// <param name="datensatzBasis"></param>
        /// <returns></returns>
        public pumpeDBO UmwandlungDatenbankBasisDBO(pumpe datensatzBasis)
        {
            // Builds a new pumpeDBO by assigning each listed property from the same-named property
            // of the pumpe record, with no conversion of the value in between. The same property
            // list appears in all four single-record methods of this class. A property added to
            // the types must be added to each of them. Any property not named in an object
            // initializer keeps whatever value the target's parameterless constructor gives it, so
            // that value would be lost on the way through without any error. For example, whatever
            // pat_nr holds on the input is what pat_nr holds on the result.
            return new pumpeDBO
            {
                auf_dat = datensatzBasis.auf_dat,
                basal_and = datensatzBasis.basal_and,
                basal_b = datensatzBasis.basal_b,
                basal_e = datensatzBasis.basal_e,
                boli_tag = datensatzBasis.boli_tag,
                bolr_b = datensatzBasis.bolr_b,
                bolr_e = datensatzBasis.bolr_e,
                dbe_abb = datensatzBasis.dbe_abb,
                dbe_abe = datensatzBasis.dbe_abe,
                dbe_frb = datensatzBasis.dbe_frb,
                dbe_fre = datensatzBasis.dbe_fre,
                dbe_mib = datensatzBasis.dbe_mib,
                dbe_mie = datensatzBasis.dbe_mie,
                dbe_spb = datensatzBasis.dbe_spb,
                dbe_spe = datensatzBasis.dbe_spe,
                dbe_zm1b = datensatzBasis.dbe_zm1b,
                dbe_zm1e = datensatzBasis.dbe_zm1e,
                dbe_zm2b = datensatzBasis.dbe_zm2b,
                dbe_zm2e = datensatzBasis.dbe_zm2e,
                dbe_zm3b = datensatzBasis.dbe_zm3b,
                dbe_zm3e = datensatzBasis.dbe_zm3e,
                dosausl = datensatzBasis.dosausl,
                ebe_abb = datensatzBasis.ebe_abb,
                ebe_abe = datensatzBasis.ebe_abe,
                ebe_frb = datensatzBasis.ebe_frb,
                ebe_fre = datensatzBasis.ebe_fre,
                ebe_mib = datensatzBasis.ebe_mib,
                ebe_mie = datensatzBasis.ebe_mie,
                ebe_spb = datensatzBasis.ebe_spb,
                ebe_spe = datensatzBasis.ebe_spe,
                ebe_zm1b = datensatzBasis.ebe_zm1b,
                ebe_zm1e = datensatzBasis.ebe_zm1e,
                ebe_zm2b = datensatzBasis.ebe_zm2b,
                ebe_zm2e = datensatzBasis.ebe_zm2e,
                ebe_zm3b = datensatzBasis.ebe_zm3b,
                ebe_zm3e = datensatzBasis.ebe_zm3e,
                gkal_b = datensatzBasis.gkal_b,
                gkal_e = datensatzBasis.gkal_e,
                gkh_abb = datensatzBasis.gkh_abb,
                gkh_abe = datensatzBasis.gkh_abe,
                gkh_frb = datensatzBasis.gkh_frb,
                gkh_fre = datensatzBasis.gkh_fre,
                gkh_mib = datensatzBasis.gkh_mib,
                gkh_mie = datensatzBasis.gkh_mie,
                gkh_spb = datensatzBasis.gkh_spb,
                gkh_spe = datensatzBasis.gkh_spe,
                gkh_zm1b = datensatzBasis.gkh_zm1b,
                gkh_zm1e = datensatzBasis.gkh_zm1e,
                gkh_zm2b = datensatzBasis.gkh_zm2b,
                gkh_zm2e = datensatzBasis.gkh_zm2e,
                gkh_zm3b = datensatzBasis.gkh_zm3b,
                gkh_zm3e = datensatzBasis.gkh_zm3e,
                gkhausl = datensatzBasis.gkhausl,
                hybr_b = datensatzBasis.hybr_b,
                hybr_cl = datensatzBasis.hybr_cl,
                hybr_e = datensatzBasis.hybr_e,
                ins_abw = datensatzBasis.ins_abw,
                katverschl = datensatzBasis.katverschl,
                kfa_abb = datensatzBasis.kfa_abb,
                kfa_abe = datensatzBasis.kfa_abe,
                kfa_frb = datensatzBasis.kfa_frb,
                kfa_fre = datensatzBasis.kfa_fre,
                kfa_mib = datensatzBasis.kfa_mib,
                kfa_mie = datensatzBasis.kfa_mie,
                kfa_spb = datensatzBasis.kfa_spb,
                kfa_spe = datensatzBasis.kfa_spe,
                kfa_zm1b = datensatzBasis.kfa_zm1b,
                kfa_zm1e = datensatzBasis.kfa_zm1e,
                kfa_zm2b = datensatzBasis.kfa_zm2b,
                kfa_zm2e = datensatzBasis.kfa_zm2e,
                kfa_zm3b = datensatzBasis.kfa_zm3b,
                kfa_zm3e = datensatzBasis.kfa_zm3e,
                lgs = datensatzBasis.lgs,
                lgs_b = datensatzBasis.lgs_b,
                lgs_e = datensatzBasis.lgs_e,
                oaps = datensatzBasis.oaps,
                osaid_b = datensatzBasis.osaid_b,
                osaid_e = datensatzBasis.osaid_e,
                pat_nr = datensatzBasis.pat_nr,
                plgs = datensatzBasis.plgs,
                plgs_b = datensatzBasis.plgs_b,
                plgs_e = datensatzBasis.plgs_e,
                praep_b = datensatzBasis.praep_b,
                praep_e = datensatzBasis.praep_e,
                rechnegkh = datensatzBasis.rechnegkh,
                signatur = datensatzBasis.signatur,
                sup = datensatzBasis.sup,
                sup_b = datensatzBasis.sup_b,
                sup_e = datensatzBasis.sup_e,
                theraziel1 = datensatzBasis.theraziel1,
                theraziel2 = datensatzBasis.theraziel2,
                typa_bis = datensatzBasis.typa_bis,
                typa_em = datensatzBasis.typa_em,
            };
        }

        /// <summary>
        /// Datenbankbasis zur Liste der DBOs
        /// </summary>
        /// <param name="listeDatensatzBasis"></param>
        /// <returns></returns>
        public IList<pumpeDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<pumpe> listeDatensatzBasis)
        {
            // ToList enumerates the input once into a new list, so any IEnumerable can be passed,
            // and a deferred query runs at this point. ConvertAll then calls
            // UmwandlungDatenbankBasisDBO on each element in order and returns a new List of the
            // same length. For example, three pumpe records in give three pumpeDBO records out,
            // position for position. An empty input gives an empty list, and a null input makes
            // ToList throw ArgumentNullException. The returned object is a List<pumpeDBO>, even
            // though the signature only promises IList.
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }

        #endregion


        #region Datenbank-Basis-DBO-Umwandlung

        /// <summary>
        /// DBOs zur Datenbankbasis
        /// </summary>
        /// <param name="dboBasis"></param>
        /// <returns></returns>
        public pumpe UmwandlungDBODatenbankBasis(pumpeDBO dboBasis)
        {
            // Reverse of UmwandlungDatenbankBasisDBO: it builds a new pumpe from a pumpeDBO,
            // property by property under the same names. A record run through
            // UmwandlungDatenbankBasisDBO and back through here comes out with equal values in
            // every listed property, because both methods name the same properties. The two lists
            // must be kept in step whenever either type changes, since a property left out on one
            // side is dropped on the round trip.
            return new pumpe
            {
                auf_dat = dboBasis.auf_dat,
                basal_and = dboBasis.basal_and,
                basal_b = dboBasis.basal_b,
                basal_e = dboBasis.basal_e,
                boli_tag = dboBasis.boli_tag,
                bolr_b = dboBasis.bolr_b,
                bolr_e = dboBasis.bolr_e,
                dbe_abb = dboBasis.dbe_abb,
                dbe_abe = dboBasis.dbe_abe,
                dbe_frb = dboBasis.dbe_frb,
                dbe_fre = dboBasis.dbe_fre,
                dbe_mib = dboBasis.dbe_mib,
                dbe_mie = dboBasis.dbe_mie,
                dbe_spb = dboBasis.dbe_spb,
                dbe_spe = dboBasis.dbe_spe,
                dbe_zm1b = dboBasis.dbe_zm1b,
                dbe_zm1e = dboBasis.dbe_zm1e,
                dbe_zm2b = dboBasis.dbe_zm2b,
                dbe_zm2e = dboBasis.dbe_zm2e,
                dbe_zm3b = dboBasis.dbe_zm3b,
                dbe_zm3e = dboBasis.dbe_zm3e,
                dosausl = dboBasis.dosausl,
                ebe_abb = dboBasis.ebe_abb,
                ebe_abe = dboBasis.ebe_abe,
                ebe_frb = dboBasis.ebe_frb,
                ebe_fre = dboBasis.ebe_fre,
                ebe_mib = dboBasis.ebe_mib,
                ebe_mie = dboBasis.ebe_mie,
                ebe_spb = dboBasis.ebe_spb,
                ebe_spe = dboBasis.ebe_spe,
                ebe_zm1b = dboBasis.ebe_zm1b,
                ebe_zm1e = dboBasis.ebe_zm1e,
                ebe_zm2b = dboBasis.ebe_zm2b,
                ebe_zm2e = dboBasis.ebe_zm2e,
                ebe_zm3b = dboBasis.ebe_zm3b,
                ebe_zm3e = dboBasis.ebe_zm3e,
                gkal_b = dboBasis.gkal_b,
                gkal_e = dboBasis.gkal_e,
                gkh_abb = dboBasis.gkh_abb,
                gkh_abe = dboBasis.gkh_abe,
                gkh_frb = dboBasis.gkh_frb,
                gkh_fre = dboBasis.gkh_fre,
                gkh_mib = dboBasis.gkh_mib,
                gkh_mie = dboBasis.gkh_mie,
                gkh_spb = dboBasis.gkh_spb,
                gkh_spe = dboBasis.gkh_spe,
                gkh_zm1b = dboBasis.gkh_zm1b,
                gkh_zm1e = dboBasis.gkh_zm1e,
                gkh_zm2b = dboBasis.gkh_zm2b,
                gkh_zm2e = dboBasis.gkh_zm2e,
                gkh_zm3b = dboBasis.gkh_zm3b,
                gkh_zm3e = dboBasis.gkh_zm3e,
                gkhausl = dboBasis.gkhausl,
                hybr_b = dboBasis.hybr_b,
                hybr_cl = dboBasis.hybr_cl,
                hybr_e = dboBasis.hybr_e,
                ins_abw = dboBasis.ins_abw,
                katverschl = dboBasis.katverschl,
                kfa_abb = dboBasis.kfa_abb,
                kfa_abe = dboBasis.kfa_abe,
                kfa_frb = dboBasis.kfa_frb,
                kfa_fre = dboBasis.kfa_fre,
                kfa_mib = dboBasis.kfa_mib,
                kfa_mie = dboBasis.kfa_mie,
                kfa_spb = dboBasis.kfa_spb,
                kfa_spe = dboBasis.kfa_spe,
                kfa_zm1b = dboBasis.kfa_zm1b,
                kfa_zm1e = dboBasis.kfa_zm1e,
                kfa_zm2b = dboBasis.kfa_zm2b,
                kfa_zm2e = dboBasis.kfa_zm2e,
                kfa_zm3b = dboBasis.kfa_zm3b,
                kfa_zm3e = dboBasis.kfa_zm3e,
                lgs = dboBasis.lgs,
                lgs_b = dboBasis.lgs_b,
                lgs_e = dboBasis.lgs_e,
                oaps = dboBasis.oaps,
                osaid_b = dboBasis.osaid_b,
                osaid_e = dboBasis.osaid_e,
                pat_nr = dboBasis.pat_nr,
                plgs = dboBasis.plgs,
                plgs_b = dboBasis.plgs_b,
                plgs_e = dboBasis.plgs_e,
                praep_b = dboBasis.praep_b,
                praep_e = dboBasis.praep_e,
                rechnegkh = dboBasis.rechnegkh,
                signatur = dboBasis.signatur,
                sup = dboBasis.sup,
                sup_b = dboBasis.sup_b,
                sup_e = dboBasis.sup_e,
                theraziel1 = dboBasis.theraziel1,
                theraziel2 = dboBasis.theraziel2,
                typa_bis = dboBasis.typa_bis,
                typa_em = dboBasis.typa_em,
            };
        }

        /// <summary>
        /// DBOs zur Liste der Datenbankbasen
        /// </summary>
        /// <param name="listeDboBasis"></param>
        /// <returns></returns>
        public List<pumpe> UmwandlungListeDBODatenbankBasis(List<pumpeDBO> listeDboBasis)
        {
            // Unlike the other list methods, this one calls ConvertAll directly on the passed
            // list, with no ToList copy in front. ConvertAll still returns a new List, and the
            // caller's list is left as it was. Each pumpeDBO is turned into a pumpe by
            // UmwandlungDBODatenbankBasis, in order. An empty list gives an empty list. A null
            // list throws NullReferenceException, because ConvertAll is an instance method of
            // List.
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        #endregion


        #region DTO-DBO-Umwandlung

        /// <summary>
        /// DTOs zur DBOs
        /// </summary>
        /// <param name="dtoBasis"></param>
        /// <returns></returns>
        public pumpeDBO UmwandlungDTODBO(pumpeDTO dtoBasis)
        {
            // Builds a pumpeDBO from an incoming pumpeDTO, with one assignment per property. Each
            // target property takes the same-named DTO value unchanged. Paired with
            // UmwandlungDBODTO, this lets a record leave as a pumpeDTO and come back as a pumpeDBO
            // with equal values. That holds only as long as both methods keep naming the same
            // properties.
            return new pumpeDBO
            {
                auf_dat = dtoBasis.auf_dat,
                basal_and = dtoBasis.basal_and,
                basal_b = dtoBasis.basal_b,
                basal_e = dtoBasis.basal_e,
                boli_tag = dtoBasis.boli_tag,
                bolr_b = dtoBasis.bolr_b,
                bolr_e = dtoBasis.bolr_e,
                dbe_abb = dtoBasis.dbe_abb,
                dbe_abe = dtoBasis.dbe_abe,
                dbe_frb = dtoBasis.dbe_frb,
                dbe_fre = dtoBasis.dbe_fre,
                dbe_mib = dtoBasis.dbe_mib,
                dbe_mie = dtoBasis.dbe_mie,
                dbe_spb = dtoBasis.dbe_spb,
                dbe_spe = dtoBasis.dbe_spe,
                dbe_zm1b = dtoBasis.dbe_zm1b,
                dbe_zm1e = dtoBasis.dbe_zm1e,
                dbe_zm2b = dtoBasis.dbe_zm2b,
                dbe_zm2e = dtoBasis.dbe_zm2e,
                dbe_zm3b = dtoBasis.dbe_zm3b,
                dbe_zm3e = dtoBasis.dbe_zm3e,
                dosausl = dtoBasis.dosausl,
                ebe_abb = dtoBasis.ebe_abb,
                ebe_abe = dtoBasis.ebe_abe,
                ebe_frb = dtoBasis.ebe_frb,
                ebe_fre = dtoBasis.ebe_fre,
                ebe_mib = dtoBasis.ebe_mib,
                ebe_mie = dtoBasis.ebe_mie,
                ebe_spb = dtoBasis.ebe_spb,
                ebe_spe = dtoBasis.ebe_spe,
                ebe_zm1b = dtoBasis.ebe_zm1b,
                ebe_zm1e = dtoBasis.ebe_zm1e,
                ebe_zm2b = dtoBasis.ebe_zm2b,
                ebe_zm2e = dtoBasis.ebe_zm2e,
                ebe_zm3b = dtoBasis.ebe_zm3b,
                ebe_zm3e = dtoBasis.ebe_zm3e,
                gkal_b = dtoBasis.gkal_b,
                gkal_e = dtoBasis.gkal_e,
                gkh_abb = dtoBasis.gkh_abb,
                gkh_abe = dtoBasis.gkh_abe,
                gkh_frb = dtoBasis.gkh_frb,
                gkh_fre = dtoBasis.gkh_fre,
                gkh_mib = dtoBasis.gkh_mib,
                gkh_mie = dtoBasis.gkh_mie,
                gkh_spb = dtoBasis.gkh_spb,
                gkh_spe = dtoBasis.gkh_spe,
                gkh_zm1b = dtoBasis.gkh_zm1b,
                gkh_zm1e = dtoBasis.gkh_zm1e,
                gkh_zm2b = dtoBasis.gkh_zm2b,
                gkh_zm2e = dtoBasis.gkh_zm2e,
                gkh_zm3b = dtoBasis.gkh_zm3b,
                gkh_zm3e = dtoBasis.gkh_zm3e,
                gkhausl = dtoBasis.gkhausl,
                hybr_b = dtoBasis.hybr_b,
                hybr_cl = dtoBasis.hybr_cl,
                hybr_e = dtoBasis.hybr_e,
                ins_abw = dtoBasis.ins_abw,
                katverschl = dtoBasis.katverschl,
                kfa_abb = dtoBasis.kfa_abb,
                kfa_abe = dtoBasis.kfa_abe,
                kfa_frb = dtoBasis.kfa_frb,
                kfa_fre = dtoBasis.kfa_fre,
                kfa_mib = dtoBasis.kfa_mib,
                kfa_mie = dtoBasis.kfa_mie,
                kfa_spb = dtoBasis.kfa_spb,
                kfa_spe = dtoBasis.kfa_spe,
                kfa_zm1b = dtoBasis.kfa_zm1b,
                kfa_zm1e = dtoBasis.kfa_zm1e,
                kfa_zm2b = dtoBasis.kfa_zm2b,
                kfa_zm2e = dtoBasis.kfa_zm2e,
                kfa_zm3b = dtoBasis.kfa_zm3b,
                kfa_zm3e = dtoBasis.kfa_zm3e,
                lgs = dtoBasis.lgs,
                lgs_b = dtoBasis.lgs_b,
                lgs_e = dtoBasis.lgs_e,
                oaps = dtoBasis.oaps,
                osaid_b = dtoBasis.osaid_b,
                osaid_e = dtoBasis.osaid_e,
                pat_nr = dtoBasis.pat_nr,
                plgs = dtoBasis.plgs,
                plgs_b = dtoBasis.plgs_b,
                plgs_e = dtoBasis.plgs_e,
                praep_b = dtoBasis.praep_b,
                praep_e = dtoBasis.praep_e,
                rechnegkh = dtoBasis.rechnegkh,
                signatur = dtoBasis.signatur,
                sup = dtoBasis.sup,
                sup_b = dtoBasis.sup_b,
                sup_e = dtoBasis.sup_e,
                theraziel1 = dtoBasis.theraziel1,
                theraziel2 = dtoBasis.theraziel2,
                typa_bis = dtoBasis.typa_bis,
                typa_em = dtoBasis.typa_em,
            };
        }

        /// <summary>
        /// DTOs zur Liste der DBOs
        /// </summary>
        /// <param name="listeDtoBasis"></param>
        /// <returns></returns>
        public List<pumpeDBO> UmwandlungListeDTODBO(List<pumpeDTO> listeDtoBasis)
        {
            // The input is already a List, so ToList here makes a copy before ConvertAll builds
            // the result. The outcome is the same as calling ConvertAll directly: a new List with
            // one pumpeDBO per pumpeDTO, in input order. An empty input gives an empty result, and
            // a null list makes ToList throw ArgumentNullException.
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        #endregion


        #region DBO-DTO-Umwandlung

        /// <summary>
        /// DBOs zur DTO
        /// </summary>
        /// <param name="dboBasis"></param>
        /// <returns></returns>
        public pumpeDTO UmwandlungDBODTO(pumpeDBO dboBasis)
        {
            // Builds the pumpeDTO from a pumpeDBO, assigning every listed property under its own
            // name with no change of value. A pumpe record reaches this shape only after
            // UmwandlungDatenbankBasisDBO has first turned it into a pumpeDBO.
            return new pumpeDTO
            {
                auf_dat = dboBasis.auf_dat,
                basal_and = dboBasis.basal_and,
                basal_b = dboBasis.basal_b,
                basal_e = dboBasis.basal_e,
                boli_tag = dboBasis.boli_tag,
                bolr_b = dboBasis.bolr_b,
                bolr_e = dboBasis.bolr_e,
                dbe_abb = dboBasis.dbe_abb,
                dbe_abe = dboBasis.dbe_abe,
                dbe_frb = dboBasis.dbe_frb,
                dbe_fre = dboBasis.dbe_fre,
                dbe_mib = dboBasis.dbe_mib,
                dbe_mie = dboBasis.dbe_mie,
                dbe_spb = dboBasis.dbe_spb,
                dbe_spe = dboBasis.dbe_spe,
                dbe_zm1b = dboBasis.dbe_zm1b,
                dbe_zm1e = dboBasis.dbe_zm1e,
                dbe_zm2b = dboBasis.dbe_zm2b,
                dbe_zm2e = dboBasis.dbe_zm2e,
                dbe_zm3b = dboBasis.dbe_zm3b,
                dbe_zm3e = dboBasis.dbe_zm3e,
                dosausl = dboBasis.dosausl,
                ebe_abb = dboBasis.ebe_abb,
                ebe_abe = dboBasis.ebe_abe,
                ebe_frb = dboBasis.ebe_frb,
                ebe_fre = dboBasis.ebe_fre,
                ebe_mib = dboBasis.ebe_mib,
                ebe_mie = dboBasis.ebe_mie,
                ebe_spb = dboBasis.ebe_spb,
                ebe_spe = dboBasis.ebe_spe,
                ebe_zm1b = dboBasis.ebe_zm1b,
                ebe_zm1e = dboBasis.ebe_zm1e,
                ebe_zm2b = dboBasis.ebe_zm2b,
                ebe_zm2e = dboBasis.ebe_zm2e,
                ebe_zm3b = dboBasis.ebe_zm3b,
                ebe_zm3e = dboBasis.ebe_zm3e,
                gkal_b = dboBasis.gkal_b,
                gkal_e = dboBasis.gkal_e,
                gkh_abb = dboBasis.gkh_abb,
                gkh_abe = dboBasis.gkh_abe,
                gkh_frb = dboBasis.gkh_frb,
                gkh_fre = dboBasis.gkh_fre,
                gkh_mib = dboBasis.gkh_mib,
                gkh_mie = dboBasis.gkh_mie,
                gkh_spb = dboBasis.gkh_spb,
                gkh_spe = dboBasis.gkh_spe,
                gkh_zm1b = dboBasis.gkh_zm1b,
                gkh_zm1e = dboBasis.gkh_zm1e,
                gkh_zm2b = dboBasis.gkh_zm2b,
                gkh_zm2e = dboBasis.gkh_zm2e,
                gkh_zm3b = dboBasis.gkh_zm3b,
                gkh_zm3e = dboBasis.gkh_zm3e,
                gkhausl = dboBasis.gkhausl,
                hybr_b = dboBasis.hybr_b,
                hybr_cl = dboBasis.hybr_cl,
                hybr_e = dboBasis.hybr_e,
                ins_abw = dboBasis.ins_abw,
                katverschl = dboBasis.katverschl,
                kfa_abb = dboBasis.kfa_abb,
                kfa_abe = dboBasis.kfa_abe,
                kfa_frb = dboBasis.kfa_frb,
                kfa_fre = dboBasis.kfa_fre,
                kfa_mib = dboBasis.kfa_mib,
                kfa_mie = dboBasis.kfa_mie,
                kfa_spb = dboBasis.kfa_spb,
                kfa_spe = dboBasis.kfa_spe,
                kfa_zm1b = dboBasis.kfa_zm1b,
                kfa_zm1e = dboBasis.kfa_zm1e,
                kfa_zm2b = dboBasis.kfa_zm2b,
                kfa_zm2e = dboBasis.kfa_zm2e,
                kfa_zm3b = dboBasis.kfa_zm3b,
                kfa_zm3e = dboBasis.kfa_zm3e,
                lgs = dboBasis.lgs,
                lgs_b = dboBasis.lgs_b,
                lgs_e = dboBasis.lgs_e,
                oaps = dboBasis.oaps,
                osaid_b = dboBasis.osaid_b,
                osaid_e = dboBasis.osaid_e,
                pat_nr = dboBasis.pat_nr,
                plgs = dboBasis.plgs,
                plgs_b = dboBasis.plgs_b,
                plgs_e = dboBasis.plgs_e,
                praep_b = dboBasis.praep_b,
                praep_e = dboBasis.praep_e,
                rechnegkh = dboBasis.rechnegkh,
                signatur = dboBasis.signatur,
                sup = dboBasis.sup,
                sup_b = dboBasis.sup_b,
                sup_e = dboBasis.sup_e,
                theraziel1 = dboBasis.theraziel1,
                theraziel2 = dboBasis.theraziel2,
                typa_bis = dboBasis.typa_bis,
                typa_em = dboBasis.typa_em,
            };
        }

        /// <summary>
        /// DBOs zur Liste der DTOs
        /// </summary>
        /// <param name="listeDboBasis"></param>
        /// <returns></returns>
        public IList<pumpeDTO> UmwandlungListeDBODTO(IList<pumpeDBO> listeDboBasis)
        {
            // The parameter is an IList, so ToList is needed to get a List for ConvertAll. For an
            // array or another IList implementation, this copies the elements into a new List
            // first. Each element then goes through UmwandlungDBODTO in order, so n inputs give n
            // pumpeDTO outputs at the same positions. An empty input gives an empty result, and a
            // null list makes ToList throw ArgumentNullException.
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }

        #endregion
    }
}
