/*
 * Converts patient-data records between three shapes: the database entity ict, the intermediate
 * ictDBO and the transfer object ictDTO. Each conversion copies every listed member, under the
 * same name, into a newly created object of the target type. ictDBO sits in the middle: one pair
 * of methods moves between ict and ictDBO, the other between ictDTO and ictDBO. Turning an entity
 * into a DTO, or back, therefore takes two calls in sequence through an ictDBO. Each list method
 * maps every element through the matching single-record method and keeps the input order. The
 * class keeps no fields, so calls share no state and can come in any order.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;


namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;


/// <summary>
/// Implements both conversion interfaces in one class, one covering ict and ictDBO and the other
/// covering ictDBO and ictDTO. All four object initializers below name the same members in the same
/// alphabetical order. A member added to the three record types has to be added to each of the
/// four. A member left out of an initializer keeps whatever value the target's constructor gives
/// it, and nothing here reports the gap, so the mismatch would only show up as missing data further
/// along.
/// </summary>
public class DatenumwandlungServerICT : IDatenumwandlungDatenbankBasisDBO<ict, ictDBO>, IDatenumwandlungDBODTO<ictDBO, ictDTO>
{
    #region UmwandlungDatenbankBasisDBO
    /// <summary>
    /// Builds a fresh ictDBO from an ict entity by reading each listed property of the argument
    /// once and assigning it to the property of the same name. The argument is only read, never
    /// assigned to. Each call returns a new instance, even when the same entity is passed twice.
    /// </summary>
    public ictDBO UmwandlungDatenbankBasisDBO(ict datensatzBasis)
    {
        // Members are listed alphabetically, and every name ending in b sits directly before its
        // partner ending in e. Keeping that order makes it easy to lay this list beside the three
        // below and check line by line that none is missing or misspelled.
        return new()
        {
            auf_dat = datensatzBasis.auf_dat,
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
            ins_abw = datensatzBasis.ins_abw,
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
            pat_nr = datensatzBasis.pat_nr,
            praep_b = datensatzBasis.praep_b,
            praep_e = datensatzBasis.praep_e,
            rechnegkh = datensatzBasis.rechnegkh,
            signatur = datensatzBasis.signatur,
            smrtpn_b = datensatzBasis.smrtpn_b,
            smrtpn_e = datensatzBasis.smrtpn_e,
            typa_abb = datensatzBasis.typa_abb,
            typa_abe = datensatzBasis.typa_abe,
            typa_frb = datensatzBasis.typa_frb,
            typa_fre = datensatzBasis.typa_fre,
            typa_mib = datensatzBasis.typa_mib,
            typa_mie = datensatzBasis.typa_mie,
            typa_spb = datensatzBasis.typa_spb,
            typa_spe = datensatzBasis.typa_spe,
            typa_zm1b = datensatzBasis.typa_zm1b,
            typa_zm1e = datensatzBasis.typa_zm1e,
            typa_zm2b = datensatzBasis.typa_zm2b,
            typa_zm2e = datensatzBasis.typa_zm2e,
            typa_zm3b = datensatzBasis.typa_zm3b,
            typa_zm3e = datensatzBasis.typa_zm3e,
            typk_abb = datensatzBasis.typk_abb,
            typk_abe = datensatzBasis.typk_abe,
            typk_frb = datensatzBasis.typk_frb,
            typk_fre = datensatzBasis.typk_fre,
            typk_mib = datensatzBasis.typk_mib,
            typk_mie = datensatzBasis.typk_mie,
            typk_spb = datensatzBasis.typk_spb,
            typk_spe = datensatzBasis.typk_spe,
            typk_zm1b = datensatzBasis.typk_zm1b,
            typk_zm1e = datensatzBasis.typk_zm1e,
            typk_zm2b = datensatzBasis.typk_zm2b,
            typk_zm2e = datensatzBasis.typk_zm2e,
            typk_zm3b = datensatzBasis.typk_zm3b,
            typk_zm3e = datensatzBasis.typk_zm3e,
            verz_abb = datensatzBasis.verz_abb,
            verz_abe = datensatzBasis.verz_abe,
            verz_frb = datensatzBasis.verz_frb,
            verz_fre = datensatzBasis.verz_fre,
            verz_mib = datensatzBasis.verz_mib,
            verz_mie = datensatzBasis.verz_mie,
            verz_spb = datensatzBasis.verz_spb,
            verz_spe = datensatzBasis.verz_spe,
            verz_zm1b = datensatzBasis.verz_zm1b,
            verz_zm1e = datensatzBasis.verz_zm1e,
            verz_zm2b = datensatzBasis.verz_zm2b,
            verz_zm2e = datensatzBasis.verz_zm2e,
            verz_zm3b = datensatzBasis.verz_zm3b,
            verz_zm3e = datensatzBasis.verz_zm3e
        };
    }

    /// <summary>
    /// Accepts any sequence of ict, including a deferred LINQ query, and returns an IList. The
    /// sequence is enumerated exactly once, inside ToList, so a query passed in is executed at this
    /// point and not when the result is later read.
    /// </summary>
    public IList<ictDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<ict> listeDatensatzBasis)
    {
        // ToList is needed because ConvertAll exists only on List<T>. For example, a sequence of
        // two entities a and b becomes the list [a, b], and ConvertAll then returns a new list
        // [dboA, dboB] of the same length and order. An empty sequence gives an empty list without
        // calling UmwandlungDatenbankBasisDBO at all.
        return listeDatensatzBasis
            .ToList()
            .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
    }
    #endregion

    #region UmwandlungDBODatenbankBasis
    /// <summary>
    /// Reverse of UmwandlungDatenbankBasisDBO: builds a new ict entity from an ictDBO, reading each
    /// listed member from the DBO and assigning it under the same name. Both initializers list the
    /// same members, so an entity sent to a DBO and back carries those members' values again. It is
    /// still a different object from the entity first passed in.
    /// </summary>
    public ict UmwandlungDBODatenbankBasis(ictDBO dboBasis)
    {
        // The entity is only built here and returned; storing or updating it is left to the
        // caller. Only the members named in this initializer are set on it.
        return new()
        {
            auf_dat = dboBasis.auf_dat,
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
            ins_abw = dboBasis.ins_abw,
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
            pat_nr = dboBasis.pat_nr,
            praep_b = dboBasis.praep_b,
            praep_e = dboBasis.praep_e,
            rechnegkh = dboBasis.rechnegkh,
            signatur = dboBasis.signatur,
            smrtpn_b = dboBasis.smrtpn_b,
            smrtpn_e = dboBasis.smrtpn_e,
            typa_abb = dboBasis.typa_abb,
            typa_abe = dboBasis.typa_abe,
            typa_frb = dboBasis.typa_frb,
            typa_fre = dboBasis.typa_fre,
            typa_mib = dboBasis.typa_mib,
            typa_mie = dboBasis.typa_mie,
            typa_spb = dboBasis.typa_spb,
            typa_spe = dboBasis.typa_spe,
            typa_zm1b = dboBasis.typa_zm1b,
            typa_zm1e = dboBasis.typa_zm1e,
            typa_zm2b = dboBasis.typa_zm2b,
            typa_zm2e = dboBasis.typa_zm2e,
            typa_zm3b = dboBasis.typa_zm3b,
            typa_zm3e = dboBasis.typa_zm3e,
            typk_abb = dboBasis.typk_abb,
            typk_abe = dboBasis.typk_abe,
            typk_frb = dboBasis.typk_frb,
            typk_fre = dboBasis.typk_fre,
            typk_mib = dboBasis.typk_mib,
            typk_mie = dboBasis.typk_mie,
            typk_spb = dboBasis.typk_spb,
            typk_spe = dboBasis.typk_spe,
            typk_zm1b = dboBasis.typk_zm1b,
            typk_zm1e = dboBasis.typk_zm1e,
            typk_zm2b = dboBasis.typk_zm2b,
            typk_zm2e = dboBasis.typk_zm2e,
            typk_zm3b = dboBasis.typk_zm3b,
            typk_zm3e = dboBasis.typk_zm3e,
            verz_abb = dboBasis.verz_abb,
            verz_abe = dboBasis.verz_abe,
            verz_frb = dboBasis.verz_frb,
            verz_fre = dboBasis.verz_fre,
            verz_mib = dboBasis.verz_mib,
            verz_mie = dboBasis.verz_mie,
            verz_spb = dboBasis.verz_spb,
            verz_spe = dboBasis.verz_spe,
            verz_zm1b = dboBasis.verz_zm1b,
            verz_zm1e = dboBasis.verz_zm1e,
            verz_zm2b = dboBasis.verz_zm2b,
            verz_zm2e = dboBasis.verz_zm2e,
            verz_zm3b = dboBasis.verz_zm3b,
            verz_zm3e = dboBasis.verz_zm3e
        };
    }

    /// <summary>
    /// Takes and returns a concrete List, unlike the IEnumerable-to-IList signature of
    /// UmwandlungListeDatenbankBasisDBO. A caller holding an array or another collection must turn
    /// it into a List before calling.
    /// </summary>
    public List<ict> UmwandlungListeDBODatenbankBasis(List<ictDBO> listeDboBasis)
    {
        // ConvertAll runs directly on the parameter, reading the caller's list in place and
        // returning a new list; the input still holds its DBO objects afterwards. Three DBOs in
        // give three new entities out, at the same index positions. A null list throws at this
        // call, since the instance method is invoked on it.
        return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
    }
    #endregion

    #region UmwandlungDTODBO 
    /// <summary>
    /// Builds a new ictDBO from a transfer object. This is the step that comes before
    /// UmwandlungDBODatenbankBasis when a DTO is to become a database entity.
    /// </summary>
    public ictDBO UmwandlungDTODBO(ictDTO dtoBasis)
    {
        // The DTO's values go into the DBO exactly as received, with no validation, range check or
        // transformation on the way. Any check on values arriving in a DTO has to happen before
        // this call or after it, not inside it.
        return new()
        {
            auf_dat = dtoBasis.auf_dat,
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
            ins_abw = dtoBasis.ins_abw,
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
            pat_nr = dtoBasis.pat_nr,
            praep_b = dtoBasis.praep_b,
            praep_e = dtoBasis.praep_e,
            rechnegkh = dtoBasis.rechnegkh,
            signatur = dtoBasis.signatur,
            smrtpn_b = dtoBasis.smrtpn_b,
            smrtpn_e = dtoBasis.smrtpn_e,
            typa_abb = dtoBasis.typa_abb,
            typa_abe = dtoBasis.typa_abe,
            typa_frb = dtoBasis.typa_frb,
            typa_fre = dtoBasis.typa_fre,
            typa_mib = dtoBasis.typa_mib,
            typa_mie = dtoBasis.typa_mie,
            typa_spb = dtoBasis.typa_spb,
            typa_spe = dtoBasis.typa_spe,
            typa_zm1b = dtoBasis.typa_zm1b,
            typa_zm1e = dtoBasis.typa_zm1e,
            typa_zm2b = dtoBasis.typa_zm2b,
            typa_zm2e = dtoBasis.typa_zm2e,
            typa_zm3b = dtoBasis.typa_zm3b,
            typa_zm3e = dtoBasis.typa_zm3e,
            typk_abb = dtoBasis.typk_abb,
            typk_abe = dtoBasis.typk_abe,
            typk_frb = dtoBasis.typk_frb,
            typk_fre = dtoBasis.typk_fre,
            typk_mib = dtoBasis.typk_mib,
            typk_mie = dtoBasis.typk_mie,
            typk_spb = dtoBasis.typk_spb,
            typk_spe = dtoBasis.typk_spe,
            typk_zm1b = dtoBasis.typk_zm1b,
            typk_zm1e = dtoBasis.typk_zm1e,
            typk_zm2b = dtoBasis.typk_zm2b,
            typk_zm2e = dtoBasis.typk_zm2e,
            typk_zm3b = dtoBasis.typk_zm3b,
            typk_zm3e = dtoBasis.typk_zm3e,
            verz_abb = dtoBasis.verz_abb,
            verz_abe = dtoBasis.verz_abe,
            verz_frb = dtoBasis.verz_frb,
            verz_fre = dtoBasis.verz_fre,
            verz_mib = dtoBasis.verz_mib,
            verz_mie = dtoBasis.verz_mie,
            verz_spb = dtoBasis.verz_spb,
            verz_spe = dtoBasis.verz_spe,
            verz_zm1b = dtoBasis.verz_zm1b,
            verz_zm1e = dtoBasis.verz_zm1e,
            verz_zm2b = dtoBasis.verz_zm2b,
            verz_zm2e = dtoBasis.verz_zm2e,
            verz_zm3b = dtoBasis.verz_zm3b,
            verz_zm3e = dtoBasis.verz_zm3e
        };
    }
    /// <summary>
    /// Maps a list of DTOs to DBOs in their original order. Two DTOs in give two DBOs out, in the
    /// same positions, and an empty list gives an empty result.
    /// </summary>
    public List<ictDBO> UmwandlungListeDTODBO(List<ictDTO> listeDtoBasis)
    {
        // The parameter is already a List, yet ToList first copies it into a new list, and
        // ConvertAll then maps that copy. The caller's list is left as it was, and the returned
        // list is a separate object from both.
        return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
    }

    /// <summary>
    /// Builds a new ictDTO from an ictDBO. Combined with UmwandlungDatenbankBasisDBO, this is the
    /// path by which a database entity becomes a transfer object.
    /// </summary>
    public ictDTO UmwandlungDBODTO(ictDBO dboBasis)
    {
        // pat_nr and signatur are copied like every other member. Whatever the DBO holds for them
        // therefore appears unchanged in the DTO that is handed onward.
        return new()
        {
            auf_dat = dboBasis.auf_dat,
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
            ins_abw = dboBasis.ins_abw,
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
            pat_nr = dboBasis.pat_nr,
            praep_b = dboBasis.praep_b,
            praep_e = dboBasis.praep_e,
            rechnegkh = dboBasis.rechnegkh,
            signatur = dboBasis.signatur,
            smrtpn_b = dboBasis.smrtpn_b,
            smrtpn_e = dboBasis.smrtpn_e,
            typa_abb = dboBasis.typa_abb,
            typa_abe = dboBasis.typa_abe,
            typa_frb = dboBasis.typa_frb,
            typa_fre = dboBasis.typa_fre,
            typa_mib = dboBasis.typa_mib,
            typa_mie = dboBasis.typa_mie,
            typa_spb = dboBasis.typa_spb,
            typa_spe = dboBasis.typa_spe,
            typa_zm1b = dboBasis.typa_zm1b,
            typa_zm1e = dboBasis.typa_zm1e,
            typa_zm2b = dboBasis.typa_zm2b,
            typa_zm2e = dboBasis.typa_zm2e,
            typa_zm3b = dboBasis.typa_zm3b,
            typa_zm3e = dboBasis.typa_zm3e,
            typk_abb = dboBasis.typk_abb,
            typk_abe = dboBasis.typk_abe,
            typk_frb = dboBasis.typk_frb,
            typk_fre = dboBasis.typk_fre,
            typk_mib = dboBasis.typk_mib,
            typk_mie = dboBasis.typk_mie,
            typk_spb = dboBasis.typk_spb,
            typk_spe = dboBasis.typk_spe,
            typk_zm1b = dboBasis.typk_zm1b,
            typk_zm1e = dboBasis.typk_zm1e,
            typk_zm2b = dboBasis.typk_zm2b,
            typk_zm2e = dboBasis.typk_zm2e,
            typk_zm3b = dboBasis.typk_zm3b,
            typk_zm3e = dboBasis.typk_zm3e,
            verz_abb = dboBasis.verz_abb,
            verz_abe = dboBasis.verz_abe,
            verz_frb = dboBasis.verz_frb,
            verz_fre = dboBasis.verz_fre,
            verz_mib = dboBasis.verz_mib,
            verz_mie = dboBasis.verz_mie,
            verz_spb = dboBasis.verz_spb,
            verz_spe = dboBasis.verz_spe,
            verz_zm1b = dboBasis.verz_zm1b,
            verz_zm1e = dboBasis.verz_zm1e,
            verz_zm2b = dboBasis.verz_zm2b,
            verz_zm2e = dboBasis.verz_zm2e,
            verz_zm3b = dboBasis.verz_zm3b,
            verz_zm3e = dboBasis.verz_zm3e
        };
    }

    /// <summary>
    /// Accepts and returns IList, so arrays and other IList&lt;ictDBO&gt; implementations can be
    /// passed as well as List. The result is typed as IList even though the object built is a List.
    /// </summary>
    public IList<ictDTO> UmwandlungListeDBODTO(IList<ictDBO> listeDboBasis)
    {
        // ToList turns any IList implementation into a List so that ConvertAll is available. Each
        // element then passes through UmwandlungDBODTO in index order. An empty input yields an
        // empty result, and the caller's collection is not modified.
        return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
    }
    #endregion
}
