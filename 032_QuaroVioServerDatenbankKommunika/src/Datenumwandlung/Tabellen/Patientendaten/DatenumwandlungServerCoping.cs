/*
 * Converts coping records between the database entity coping, the server-side copingDBO and the
 * transfer object copingDTO. The class works the same way as the CGMS converter: each
 * single-record method creates a fresh target and assigns the same 50 properties one to one, and
 * each list method maps the elements in order through its single-record counterpart. The DBO sits
 * between the other two shapes; entity and DTO never convert into each other directly. The
 * numbered fields and their _ges fields are copied as they arrive, so nothing here recalculates or
 * checks a _ges value against its numbered fields.
 */
using QuaroVio.Server.Allgemein.Datenumwandlung;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of calls. The 50 properties appear in
    /// four mappings. Adding, renaming or removing one means editing all four, because an omitted
    /// assignment compiles without error and leaves the target property at its type default.
    /// </summary>
    public class DatenumwandlungServerCoping : IDatenumwandlungDatenbankBasisDBO<coping, copingDBO>,
                                           IDatenumwandlungDBODTO<copingDBO, copingDTO>
    {
        /// <summary>
        /// The properties are listed in ordinal text order, so paid_10 through paid_19 come before
        /// paid_2. When checking a mapping for a missing field, compare it against this order
        /// rather than against numeric order. A null record fails with NullReferenceException on
        /// the first read.
        /// </summary>
        public copingDBO UmwandlungDatenbankBasisDBO(coping datensatzBasis)
        {
            return new copingDBO
                {
                    auf_dat = datensatzBasis.auf_dat,
                    cop_dat = datensatzBasis.cop_dat,
                    gad7_1 = datensatzBasis.gad7_1,
                    gad7_2 = datensatzBasis.gad7_2,
                    gad7_3 = datensatzBasis.gad7_3,
                    gad7_4 = datensatzBasis.gad7_4,
                    gad7_5 = datensatzBasis.gad7_5,
                    gad7_6 = datensatzBasis.gad7_6,
                    gad7_7 = datensatzBasis.gad7_7,
                    gad7_ges = datensatzBasis.gad7_ges,
                    paid_1 = datensatzBasis.paid_1,
                    paid_10 = datensatzBasis.paid_10,
                    paid_11 = datensatzBasis.paid_11,
                    paid_12 = datensatzBasis.paid_12,
                    paid_13 = datensatzBasis.paid_13,
                    paid_14 = datensatzBasis.paid_14,
                    paid_15 = datensatzBasis.paid_15,
                    paid_16 = datensatzBasis.paid_16,
                    paid_17 = datensatzBasis.paid_17,
                    paid_18 = datensatzBasis.paid_18,
                    paid_19 = datensatzBasis.paid_19,
                    paid_2 = datensatzBasis.paid_2,
                    paid_20 = datensatzBasis.paid_20,
                    paid_3 = datensatzBasis.paid_3,
                    paid_4 = datensatzBasis.paid_4,
                    paid_5 = datensatzBasis.paid_5,
                    paid_6 = datensatzBasis.paid_6,
                    paid_7 = datensatzBasis.paid_7,
                    paid_8 = datensatzBasis.paid_8,
                    paid_9 = datensatzBasis.paid_9,
                    paid_ges = datensatzBasis.paid_ges,
                    pat_nr = datensatzBasis.pat_nr,
                    phq9_1 = datensatzBasis.phq9_1,
                    phq9_2 = datensatzBasis.phq9_2,
                    phq9_3 = datensatzBasis.phq9_3,
                    phq9_4 = datensatzBasis.phq9_4,
                    phq9_5 = datensatzBasis.phq9_5,
                    phq9_6 = datensatzBasis.phq9_6,
                    phq9_7 = datensatzBasis.phq9_7,
                    phq9_8 = datensatzBasis.phq9_8,
                    phq9_9 = datensatzBasis.phq9_9,
                    phq9_ges = datensatzBasis.phq9_ges,
                    phq9_zus = datensatzBasis.phq9_zus,
                    signatur = datensatzBasis.signatur,
                    who5_1 = datensatzBasis.who5_1,
                    who5_2 = datensatzBasis.who5_2,
                    who5_3 = datensatzBasis.who5_3,
                    who5_4 = datensatzBasis.who5_4,
                    who5_5 = datensatzBasis.who5_5,
                    who5_ges = datensatzBasis.who5_ges
                };
        }

        /// <summary>
        /// ToList walks the sequence once, which matters if the source is a deferred query, and
        /// supplies the List&lt;T&gt; that ConvertAll needs. A null sequence throws
        /// ArgumentNullException. An empty sequence yields an empty list.
        /// </summary>
        public IList<copingDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<coping> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Inverse of UmwandlungDatenbankBasisDBO over the identical 50 properties. An entity taken
        /// to DBO and back therefore carries the same values in every mapped column, including
        /// cop_dat, auf_dat and signatur.
        /// </summary>
        public coping UmwandlungDBODatenbankBasis(copingDBO dboBasis)
        {
            return new coping
            {
                auf_dat = dboBasis.auf_dat,
                cop_dat = dboBasis.cop_dat,
                gad7_1 = dboBasis.gad7_1,
                gad7_2 = dboBasis.gad7_2,
                gad7_3 = dboBasis.gad7_3,
                gad7_4 = dboBasis.gad7_4,
                gad7_5 = dboBasis.gad7_5,
                gad7_6 = dboBasis.gad7_6,
                gad7_7 = dboBasis.gad7_7,
                gad7_ges = dboBasis.gad7_ges,
                paid_1 = dboBasis.paid_1,
                paid_10 = dboBasis.paid_10,
                paid_11 = dboBasis.paid_11,
                paid_12 = dboBasis.paid_12,
                paid_13 = dboBasis.paid_13,
                paid_14 = dboBasis.paid_14,
                paid_15 = dboBasis.paid_15,
                paid_16 = dboBasis.paid_16,
                paid_17 = dboBasis.paid_17,
                paid_18 = dboBasis.paid_18,
                paid_19 = dboBasis.paid_19,
                paid_2 = dboBasis.paid_2,
                paid_20 = dboBasis.paid_20,
                paid_3 = dboBasis.paid_3,
                paid_4 = dboBasis.paid_4,
                paid_5 = dboBasis.paid_5,
                paid_6 = dboBasis.paid_6,
                paid_7 = dboBasis.paid_7,
                paid_8 = dboBasis.paid_8,
                paid_9 = dboBasis.paid_9,
                paid_ges = dboBasis.paid_ges,
                pat_nr = dboBasis.pat_nr,
                phq9_1 = dboBasis.phq9_1,
                phq9_2 = dboBasis.phq9_2,
                phq9_3 = dboBasis.phq9_3,
                phq9_4 = dboBasis.phq9_4,
                phq9_5 = dboBasis.phq9_5,
                phq9_6 = dboBasis.phq9_6,
                phq9_7 = dboBasis.phq9_7,
                phq9_8 = dboBasis.phq9_8,
                phq9_9 = dboBasis.phq9_9,
                phq9_ges = dboBasis.phq9_ges,
                phq9_zus = dboBasis.phq9_zus,
                signatur = dboBasis.signatur,
                who5_1 = dboBasis.who5_1,
                who5_2 = dboBasis.who5_2,
                who5_3 = dboBasis.who5_3,
                who5_4 = dboBasis.who5_4,
                who5_5 = dboBasis.who5_5,
                who5_ges = dboBasis.who5_ges
            };
        }

        /// <summary>
        /// Calls ConvertAll on the caller's list without copying it first, so a null argument
        /// throws NullReferenceException rather than ArgumentNullException. The returned list is
        /// new. Example: three DBOs in give three new entities, in the same order.
        /// </summary>
        public List<coping> UmwandlungListeDBODatenbankBasis(List<copingDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Entry point for data arriving as DTOs. The result must still pass through
        /// UmwandlungDBODatenbankBasis before it can be stored as an entity. As with the other
        /// single-record methods, a null argument throws on the first property read.
        /// </summary>
        public copingDBO UmwandlungDTODBO(copingDTO dtoBasis)
        {
            return new copingDBO
            {
                auf_dat = dtoBasis.auf_dat,
                cop_dat = dtoBasis.cop_dat,
                gad7_1 = dtoBasis.gad7_1,
                gad7_2 = dtoBasis.gad7_2,
                gad7_3 = dtoBasis.gad7_3,
                gad7_4 = dtoBasis.gad7_4,
                gad7_5 = dtoBasis.gad7_5,
                gad7_6 = dtoBasis.gad7_6,
                gad7_7 = dtoBasis.gad7_7,
                gad7_ges = dtoBasis.gad7_ges,
                paid_1 = dtoBasis.paid_1,
                paid_10 = dtoBasis.paid_10,
                paid_11 = dtoBasis.paid_11,
                paid_12 = dtoBasis.paid_12,
                paid_13 = dtoBasis.paid_13,
                paid_14 = dtoBasis.paid_14,
                paid_15 = dtoBasis.paid_15,
                paid_16 = dtoBasis.paid_16,
                paid_17 = dtoBasis.paid_17,
                paid_18 = dtoBasis.paid_18,
                paid_19 = dtoBasis.paid_19,
                paid_2 = dtoBasis.paid_2,
                paid_20 = dtoBasis.paid_20,
                paid_3 = dtoBasis.paid_3,
                paid_4 = dtoBasis.paid_4,
                paid_5 = dtoBasis.paid_5,
                paid_6 = dtoBasis.paid_6,
                paid_7 = dtoBasis.paid_7,
                paid_8 = dtoBasis.paid_8,
                paid_9 = dtoBasis.paid_9,
                paid_ges = dtoBasis.paid_ges,
                pat_nr = dtoBasis.pat_nr,
                phq9_1 = dtoBasis.phq9_1,
                phq9_2 = dtoBasis.phq9_2,
                phq9_3 = dtoBasis.phq9_3,
                phq9_4 = dtoBasis.phq9_4,
                phq9_5 = dtoBasis.phq9_5,
                phq9_6 = dtoBasis.phq9_6,
                phq9_7 = dtoBasis.phq9_7,
                phq9_8 = dtoBasis.phq9_8,
                phq9_9 = dtoBasis.phq9_9,
                phq9_ges = dtoBasis.phq9_ges,
                phq9_zus = dtoBasis.phq9_zus,
                signatur = dtoBasis.signatur,
                who5_1 = dtoBasis.who5_1,
                who5_2 = dtoBasis.who5_2,
                who5_3 = dtoBasis.who5_3,
                who5_4 = dtoBasis.who5_4,
                who5_5 = dtoBasis.who5_5,
                who5_ges = dtoBasis.who5_ges
            };
        }

        /// <summary>
        /// Maps each DTO through UmwandlungDTODBO, keeping input order and count. Two equal DTOs in
        /// the input become two distinct DBO objects. An empty list returns an empty list.
        /// </summary>
        public List<copingDBO> UmwandlungListeDTODBO(List<copingDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Counterpart of UmwandlungDTODBO with the same property set, so a DBO sent out as a DTO
        /// and read back keeps all 50 values.
        /// </summary>
        public copingDTO UmwandlungDBODTO(copingDBO dboBasis)
        {
            return new copingDTO
            {
                auf_dat = dboBasis.auf_dat,
                cop_dat = dboBasis.cop_dat,
                gad7_1 = dboBasis.gad7_1,
                gad7_2 = dboBasis.gad7_2,
                gad7_3 = dboBasis.gad7_3,
                gad7_4 = dboBasis.gad7_4,
                gad7_5 = dboBasis.gad7_5,
                gad7_6 = dboBasis.gad7_6,
                gad7_7 = dboBasis.gad7_7,
                gad7_ges = dboBasis.gad7_ges,
                paid_1 = dboBasis.paid_1,
                paid_10 = dboBasis.paid_10,
                paid_11 = dboBasis.paid_11,
                paid_12 = dboBasis.paid_12,
                paid_13 = dboBasis.paid_13,
                paid_14 = dboBasis.paid_14,
                paid_15 = dboBasis.paid_15,
                paid_16 = dboBasis.paid_16,
                paid_17 = dboBasis.paid_17,
                paid_18 = dboBasis.paid_18,
                paid_19 = dboBasis.paid_19,
                paid_2 = dboBasis.paid_2,
                paid_20 = dboBasis.paid_20,
                paid_3 = dboBasis.paid_3,
                paid_4 = dboBasis.paid_4,
                paid_5 = dboBasis.paid_5,
                paid_6 = dboBasis.paid_6,
                paid_7 = dboBasis.paid_7,
                paid_8 = dboBasis.paid_8,
                paid_9 = dboBasis.paid_9,
                paid_ges = dboBasis.paid_ges,
                pat_nr = dboBasis.pat_nr,
                phq9_1 = dboBasis.phq9_1,
                phq9_2 = dboBasis.phq9_2,
                phq9_3 = dboBasis.phq9_3,
                phq9_4 = dboBasis.phq9_4,
                phq9_5 = dboBasis.phq9_5,
                phq9_6 = dboBasis.phq9_6,
                phq9_7 = dboBasis.phq9_7,
                phq9_8 = dboBasis.phq9_8,
                phq9_9 = dboBasis.phq9_9,
                phq9_ges = dboBasis.phq9_ges,
                phq9_zus = dboBasis.phq9_zus,
                signatur = dboBasis.signatur,
                who5_1 = dboBasis.who5_1,
                who5_2 = dboBasis.who5_2,
                who5_3 = dboBasis.who5_3,
                who5_4 = dboBasis.who5_4,
                who5_5 = dboBasis.who5_5,
                who5_ges = dboBasis.who5_ges
            };
        }

        /// <summary>
        /// IList&lt;T&gt; offers no ConvertAll, so ToList copies the elements into a List&lt;T&gt;
        /// first. A null argument throws ArgumentNullException, and an empty list returns an empty
        /// list. The result is typed IList but is a List&lt;copingDTO&gt;.
        /// </summary>
        public IList<copingDTO> UmwandlungListeDBODTO(IList<copingDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
