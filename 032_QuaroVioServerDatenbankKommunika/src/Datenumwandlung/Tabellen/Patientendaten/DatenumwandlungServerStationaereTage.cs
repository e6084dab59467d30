using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Maps one inpatient day record between three shapes: the entity stat3, the serializable
    /// stat3DBO and the transfer object stat3DTO. The four single-record mappers must list the same
    /// properties. A property added to one type but not to every mapper gets the default value of
    /// its type after conversion, with no error or warning.
    /// </summary>
    public class DatenumwandlungServerStationaereTage : IDatenumwandlungDatenbankBasisDBO<stat3, stat3DBO>, IDatenumwandlungDBODTO<stat3DBO, stat3DTO>
    {
        #region Objektinitialisierung

        //Metoden

        #region IDatenumwandlungDatenbankBasisDBO -----------------------------------------------------------

        /// <summary>
        /// Umwandlung eines EntityFramework Datenobjektes vom Typ "stat3" in ein serialisierbares DatenbankBasisObjekt vom Typ "stat3DBO"
        /// </summary>
        /// <param name="datensatzBasis">Übergabe des Datenobjektes vom Typ "stat3"</param>
        /// <returns>Rückgabe des serialisierbaren Datenobjektess  "stat3DBO"</returns>
        public stat3DBO UmwandlungDatenbankBasisDBO(stat3 datensatzBasis)
        {
            // Every value is assigned as it stands, with no checks, rounding or unit change. A
            // property of reference type would point to the same object in both records, so
            // changing it through one record also changes it in the other. A null datensatzBasis
            // throws NullReferenceException on the first property read.
            return new stat3DBO()
            {
                alt_abend = datensatzBasis.alt_abend,
                alt_mitt = datensatzBasis.alt_mitt,
                alt_morg = datensatzBasis.alt_morg,
                alt_spat = datensatzBasis.alt_spat,
                auf_dat = datensatzBasis.auf_dat,
                be07 = datensatzBasis.be07,
                be09 = datensatzBasis.be09,
                be10 = datensatzBasis.be10,
                be12 = datensatzBasis.be12,
                be15 = datensatzBasis.be15,
                be18 = datensatzBasis.be18,
                be20 = datensatzBasis.be20,
                bz_12 = datensatzBasis.bz_12,
                bz_15 = datensatzBasis.bz_15,
                bz_18 = datensatzBasis.bz_18,
                bz_20 = datensatzBasis.bz_20,
                bz_24 = datensatzBasis.bz_24,
                bz_3 = datensatzBasis.bz_3,
                bz_6 = datensatzBasis.bz_6,
                bz_9 = datensatzBasis.bz_9,
                cgms = datensatzBasis.cgms,
                ges_be = datensatzBasis.ges_be,
                ges_kal = datensatzBasis.ges_kal,
                k_a_labe = datensatzBasis.k_a_labe,
                k_a_lmit = datensatzBasis.k_a_lmit,
                k_a_lmor = datensatzBasis.k_a_lmor,
                k_a_lspa = datensatzBasis.k_a_lspa,
                k_a_sabe = datensatzBasis.k_a_sabe,
                k_a_smit = datensatzBasis.k_a_smit,
                k_a_smor = datensatzBasis.k_a_smor,
                k_a_sspa = datensatzBasis.k_a_sspa,
                kfa = datensatzBasis.kfa,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
                tag = datensatzBasis.tag,
                typ_abend = datensatzBasis.typ_abend,
                typ_mitt = datensatzBasis.typ_mitt,
                typ_morg = datensatzBasis.typ_morg,
                typ_spat = datensatzBasis.typ_spat
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von EntityFramework Datenobjekten vom Typ "stat3" in eine serialisierbare Liste von DatenbankBasisObjekten  vom Typ "stat3DBO"
        /// </summary>
        /// <param name="listeDatensatzBasis">Übergabe der Liste von Datenobjekten vom Typ "stat3"</param>
        /// <returns>Rückgabe der serialisierbaren Liste von Datenobjekten vom Typ "stat3DBO"</returns>
        public IList<stat3DBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<stat3> listeDatensatzBasis)
        {
            // ToList copies the sequence first, so the source is enumerated exactly once before
            // ConvertAll runs. An empty input gives an empty list. A null input makes ToList throw
            // ArgumentNullException. A null element reaches UmwandlungDatenbankBasisDBO and fails
            // there with NullReferenceException, so no partial list is returned.
            return listeDatensatzBasis.ToList()
                .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
                
        #endregion


        #region IDatenumwandlungDBODatenbankBasis ---------------------------------------------------------

        /// <summary>
        /// Umwandlung eines serialisierbaren DatenbankBasisObjektes vom Typ "stat3DBO" in ein EntityFramework Datenobjekt vom Typ "stat3"
        /// </summary>
        /// <param name="dboBasis">Übergabe des serialisierbaren Datenobjektes vom Typ "stat3DBO"</param>
        /// <returns>Rückgabe des EntityFramework Datenobjektes vom Typ "stat3"</returns>
        public stat3 UmwandlungDBODatenbankBasis(stat3DBO dboBasis)
        {
            // This is the reverse of UmwandlungDatenbankBasisDBO and must copy the same
            // properties. Otherwise a round trip from entity to DBO and back would lose values
            // without notice. Key properties such as pat_nr and tag are copied unchanged, so the
            // new entity keeps the identity of the record it came from.
            return new stat3()
            {
                alt_abend = dboBasis.alt_abend,
                alt_mitt = dboBasis.alt_mitt,
                alt_morg = dboBasis.alt_morg,
                alt_spat = dboBasis.alt_spat,
                auf_dat = dboBasis.auf_dat,
                be07 = dboBasis.be07,
                be09 = dboBasis.be09,
                be10 = dboBasis.be10,
                be12 = dboBasis.be12,
                be15 = dboBasis.be15,
                be18 = dboBasis.be18,
                be20 = dboBasis.be20,
                bz_12 = dboBasis.bz_12,
                bz_15 = dboBasis.bz_15,
                bz_18 = dboBasis.bz_18,
                bz_20 = dboBasis.bz_20,
                bz_24 = dboBasis.bz_24,
                bz_3 = dboBasis.bz_3,
                bz_6 = dboBasis.bz_6,
                bz_9 = dboBasis.bz_9,
                cgms = dboBasis.cgms,
                ges_be = dboBasis.ges_be,
                ges_kal = dboBasis.ges_kal,
                k_a_labe = dboBasis.k_a_labe,
                k_a_lmit = dboBasis.k_a_lmit,
                k_a_lmor = dboBasis.k_a_lmor,
                k_a_lspa = dboBasis.k_a_lspa,
                k_a_sabe = dboBasis.k_a_sabe,
                k_a_smit = dboBasis.k_a_smit,
                k_a_smor = dboBasis.k_a_smor,
                k_a_sspa = dboBasis.k_a_sspa,
                kfa = dboBasis.kfa,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                tag = dboBasis.tag,
                typ_abend = dboBasis.typ_abend,
                typ_mitt = dboBasis.typ_mitt,
                typ_morg = dboBasis.typ_morg,
                typ_spat = dboBasis.typ_spat
            };
        }

        /// <summary>
        /// Umwandlung einer serialisierbaren Liste von DatenbankBasisObjekten vom Typ "stat3DBO"  in eine Liste von EntityFramework Datenobjekten vom Typ "stat3" 
        /// </summary>
        /// <param name="listeDboBasis">Übergabe der serialisierbaren Liste von Datenobjekten vom Typ "stat3DBO"</param>
        /// <returns>Rückgabe der Liste von EntityFramework Datenobjekten vom Typ "stat3"</returns>
        public List<stat3> UmwandlungListeDBODatenbankBasis(List<stat3DBO> listeDboBasis)
        {
            // Unlike the other list methods, this one calls ConvertAll directly on the given list.
            // A null argument therefore throws NullReferenceException rather than
            // ArgumentNullException. The result is still a new list, and the caller's list is left
            // unchanged. An empty list gives an empty list.
            return listeDboBasis
                .ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        #endregion


        #region IDatenumwandlungDTODBO -------------------------------------------------------------------------------

        /// <summary>
        /// Umwandlung des Datentransfer Objektes vom Typ "stat3DTO" in das serialisierbar Objekt vom Typ "stat3DBO"
        /// </summary>
        /// <param name="dtoBasis">Übergabe des Datentransfer Objektes vom Typ "stat3DTO"</param>
        /// <returns>Rückgabe des serialisierbare Objekt vom Typ "stat3DBO"</returns>
        public stat3DBO UmwandlungDTODBO(stat3DTO dtoBasis)
        {
            // Copies the transfer object property by property and does not validate readings,
            // carbohydrate units or totals. For example, ges_be is taken as sent and is not
            // recalculated from be07 to be20. A null dtoBasis throws NullReferenceException.
            return new stat3DBO()
            {
                alt_abend = dtoBasis.alt_abend,
                alt_mitt = dtoBasis.alt_mitt,
                alt_morg = dtoBasis.alt_morg,
                alt_spat = dtoBasis.alt_spat,
                auf_dat = dtoBasis.auf_dat,
                be07 = dtoBasis.be07,
                be09 = dtoBasis.be09,
                be10 = dtoBasis.be10,
                be12 = dtoBasis.be12,
                be15 = dtoBasis.be15,
                be18 = dtoBasis.be18,
                be20 = dtoBasis.be20,
                bz_12 = dtoBasis.bz_12,
                bz_15 = dtoBasis.bz_15,
                bz_18 = dtoBasis.bz_18,
                bz_20 = dtoBasis.bz_20,
                bz_24 = dtoBasis.bz_24,
                bz_3 = dtoBasis.bz_3,
                bz_6 = dtoBasis.bz_6,
                bz_9 = dtoBasis.bz_9,
                cgms = dtoBasis.cgms,
                ges_be = dtoBasis.ges_be,
                ges_kal = dtoBasis.ges_kal,
                k_a_labe = dtoBasis.k_a_labe,
                k_a_lmit = dtoBasis.k_a_lmit,
                k_a_lmor = dtoBasis.k_a_lmor,
                k_a_lspa = dtoBasis.k_a_lspa,
                k_a_sabe = dtoBasis.k_a_sabe,
                k_a_smit = dtoBasis.k_a_smit,
                k_a_smor = dtoBasis.k_a_smor,
                k_a_sspa = dtoBasis.k_a_sspa,
                kfa = dtoBasis.kfa,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
                tag = dtoBasis.tag,
                typ_abend = dtoBasis.typ_abend,
                typ_mitt = dtoBasis.typ_mitt,
                typ_morg = dtoBasis.typ_morg,
                typ_spat = dtoBasis.typ_spat
            };
        }

        /// <summary>
        /// Umwandlung der Liste von Datentransfer Objekten vom Typ "stat3DTO" in eine Liste von serialisierbaren Objekten vom Typ "stat3DBO"
        /// </summary>
        /// <param name="listeDtoBasis">Übergabe der Liste von Datentransfer Objekten vom Typ "stat3DTO"</param>
        /// <returns>Rückgabe der Liste von serialisierbaren Objekten vom Typ "stat3DBO"</returns>
        public List<stat3DBO> UmwandlungListeDTODBO(List<stat3DTO> listeDtoBasis)
        {
            // The argument is already a List, so ToList only makes an extra copy before ConvertAll
            // builds the result. A null list throws ArgumentNullException. A null element throws
            // inside UmwandlungDTODBO. Element order is kept, so index i of the result belongs to
            // index i of the input.
            return listeDtoBasis.ToList()
               .ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Umwandlung eines serialisierbaren Objektes vom Typ "stat3DBO" in ein Datentransfer Objekt vom Typ "stat3DTO"
        /// </summary>
        /// <param name="dboBasis">Übergabe des serialisierbaren Objektes vom Typ "stat3DBO"</param>
        /// <returns>Rückgabe des Datentransfer Objektes vom Typ "stat3DTO"</returns>
        public stat3DTO UmwandlungDBODTO(stat3DBO dboBasis)
        {
            // This is the counterpart of UmwandlungDTODBO and uses the same property set. If a
            // property is left out here, it is silently missing from what the client receives.
            return new stat3DTO()
            {
                alt_abend = dboBasis.alt_abend,
                alt_mitt = dboBasis.alt_mitt,
                alt_morg = dboBasis.alt_morg,
                alt_spat = dboBasis.alt_spat,
                auf_dat = dboBasis.auf_dat,
                be07 = dboBasis.be07,
                be09 = dboBasis.be09,
                be10 = dboBasis.be10,
                be12 = dboBasis.be12,
                be15 = dboBasis.be15,
                be18 = dboBasis.be18,
                be20 = dboBasis.be20,
                bz_12 = dboBasis.bz_12,
                bz_15 = dboBasis.bz_15,
                bz_18 = dboBasis.bz_18,
                bz_20 = dboBasis.bz_20,
                bz_24 = dboBasis.bz_24,
                bz_3 = dboBasis.bz_3,
                bz_6 = dboBasis.bz_6,
                bz_9 = dboBasis.bz_9,
                cgms = dboBasis.cgms,
                ges_be = dboBasis.ges_be,
                ges_kal = dboBasis.ges_kal,
                k_a_labe = dboBasis.k_a_labe,
                k_a_lmit = dboBasis.k_a_lmit,
                k_a_lmor = dboBasis.k_a_lmor,
                k_a_lspa = dboBasis.k_a_lspa,
                k_a_sabe = dboBasis.k_a_sabe,
                k_a_smit = dboBasis.k_a_smit,
                k_a_smor = dboBasis.k_a_smor,
                k_a_sspa = dboBasis.k_a_sspa,
                kfa = dboBasis.kfa,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                tag = dboBasis.tag,
                typ_abend = dboBasis.typ_abend,
                typ_mitt = dboBasis.typ_mitt,
                typ_morg = dboBasis.typ_morg,
                typ_spat = dboBasis.typ_spat
            };
        }

        /// <summary>
        /// Umwandlung der Liste von serialisierbaren Objekten vom Typ "stat3DBO" in eine Liste von Datentransfer Objekten vom Typ "stat3DTO"
        /// </summary>
        /// <param name="listeDboBasis">Übergabe der Liste von serialisierbaren Objekten vom Typ "stat3DBO"</param>
        /// <returns>Rückgabe der Liste von Datentransfer Objekten vom Typ "stat3DTO"</returns>
        public IList<stat3DTO> UmwandlungListeDBODTO(IList<stat3DBO> listeDboBasis)
        {
            // Accepts any IList and always returns a new List, so callers can change the result
            // without affecting the input. Null handling is the same as in the other list methods:
            // a null list throws from ToList, and a null element throws inside UmwandlungDBODTO.
            return listeDboBasis.ToList()
                .ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion


        #endregion


    }
}
