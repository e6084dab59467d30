/*
 * Converts one table's patient records between three shapes: the database base type teste, the
 * intermediate testeDBO, and the transfer type testeDTO. testeDBO is the hub, since teste and
 * testeDTO never convert into each other directly. Going from database to transfer is
 * UmwandlungDatenbankBasisDBO followed by UmwandlungDBODTO, and the way back is UmwandlungDTODBO
 * followed by UmwandlungDBODatenbankBasis. Each single-record method builds a new target object
 * and assigns each listed property from the same-named property of the source, with no conversion,
 * validation or defaulting. Each list method runs the matching single-record method over every
 * element with List.ConvertAll and returns a new list in the same order.
 */
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Implements both conversion interfaces in one class, pairing teste with testeDBO and testeDBO
    /// with testeDTO. The class declares no fields, so each result depends only on the argument
    /// passed, and the methods can be called in any order. The property lists in the four
    /// single-record methods are written out by hand. A column added to the record types needs its
    /// assignment in each of the four methods. A property left out of an object initializer keeps
    /// whatever value the target type's construction gives it, and the omission raises no error at
    /// compile time or run time.
    /// </summary>
    public class DatenumwandlungServerFunktionsteste : IDatenumwandlungDatenbankBasisDBO<teste, testeDBO>, IDatenumwandlungDBODTO<testeDBO, testeDTO>
    {
        /// <summary>
        /// Daten vom Typ Datenbankbasis in den DBO umwandeln.
        /// </summary>
        /// <param name="datensatzBasis">Der Datensatz der Datenbankbasis.</param>
        /// <returns>testeDBO: Der umgewandelte DBO, welcher Datensatzbasis widerspiegelt.</returns>
        public testeDBO UmwandlungDatenbankBasisDBO(teste datensatzBasis)
        {
            // Builds the DBO from the database record by copying each property by name. The
            // property groups do not share one set of suffixes: ga_bz1 has _15 and _30 while
            // ta_bz1 has neither, and ge_bz1 runs to _60 while ga_bz1 stops at _40. Each block is
            // therefore listed name by name and must match the properties the two types actually
            // declare. A null datensatzBasis throws NullReferenceException at the first property
            // read, auf_dat. pat_nr and signatur are passed on untouched, just like the
            // measurement values.
            return new testeDBO
            {
                auf_dat = datensatzBasis.auf_dat,
                ga_bz1_0 = datensatzBasis.ga_bz1_0,
                ga_bz1_1 = datensatzBasis.ga_bz1_1,
                ga_bz1_10 = datensatzBasis.ga_bz1_10,
                ga_bz1_15 = datensatzBasis.ga_bz1_15,
                ga_bz1_20 = datensatzBasis.ga_bz1_20,
                ga_bz1_3 = datensatzBasis.ga_bz1_3,
                ga_bz1_30 = datensatzBasis.ga_bz1_30,
                ga_bz1_40 = datensatzBasis.ga_bz1_40,
                ga_bz1_5 = datensatzBasis.ga_bz1_5,
              
                ga_bz2_15 = datensatzBasis.ga_bz2_15,
                ga_bz2_30 = datensatzBasis.ga_bz2_30,
                ga_bz2_45 = datensatzBasis.ga_bz2_45,
                ga_bz2_60 = datensatzBasis.ga_bz2_60,
                ga_cp1_0 = datensatzBasis.ga_cp1_0,
                ga_cp1_1 = datensatzBasis.ga_cp1_1,
                ga_cp1_10 = datensatzBasis.ga_cp1_10,
                ga_cp1_15 = datensatzBasis.ga_cp1_15,
                ga_cp1_20 = datensatzBasis.ga_cp1_20,
                ga_cp1_3 = datensatzBasis.ga_cp1_3,

                ga_cp1_30 = datensatzBasis.ga_cp1_30,
                ga_cp1_40 = datensatzBasis.ga_cp1_40,
                ga_cp1_5 = datensatzBasis.ga_cp1_5,
                ga_cp2_15 = datensatzBasis.ga_cp2_15,
                ga_cp2_30 = datensatzBasis.ga_cp2_30,
                ga_cp2_45 = datensatzBasis.ga_cp2_45,
                ga_cp2_60 = datensatzBasis.ga_cp2_60,
                ga_ir1_0 = datensatzBasis.ga_ir1_0,
                ga_ir1_1 = datensatzBasis.ga_ir1_1,
                ga_ir1_10 = datensatzBasis.ga_ir1_10,
                ga_ir1_15 = datensatzBasis.ga_ir1_15,
                ga_ir1_20 = datensatzBasis.ga_ir1_20,
                ga_ir1_3 = datensatzBasis.ga_ir1_3,
                ga_ir1_30 = datensatzBasis.ga_ir1_30,
                ga_ir1_40 = datensatzBasis.ga_ir1_40,
                ga_ir1_5 = datensatzBasis.ga_ir1_5,
                ga_ir2_15 = datensatzBasis.ga_ir2_15,
                ga_ir2_30 = datensatzBasis.ga_ir2_30,
                ga_ir2_45 = datensatzBasis.ga_ir2_45,
                ga_ir2_60 = datensatzBasis.ga_ir2_60,
                ge_bz1_0 = datensatzBasis.ge_bz1_0,
                ge_bz1_1 = datensatzBasis.ge_bz1_1,
                ge_bz1_10 = datensatzBasis.ge_bz1_10,
                ge_bz1_15 = datensatzBasis.ge_bz1_15,
                ge_bz1_20 = datensatzBasis.ge_bz1_20,
                ge_bz1_3 = datensatzBasis.ge_bz1_3,
                ge_bz1_30 = datensatzBasis.ge_bz1_30,
                ge_bz1_45 = datensatzBasis.ge_bz1_45,
                ge_bz1_5 = datensatzBasis.ge_bz1_5,
                ge_bz1_60 = datensatzBasis.ge_bz1_60,

                ge_cp1_0 = datensatzBasis.ge_cp1_0,
                ge_cp1_1 = datensatzBasis.ge_cp1_1,
                ge_cp1_10 = datensatzBasis.ge_cp1_10,
                ge_cp1_15 = datensatzBasis.ge_cp1_15,
                ge_cp1_20 = datensatzBasis.ge_cp1_20,
                ge_cp1_3 = datensatzBasis.ge_cp1_3,
                ge_cp1_30 = datensatzBasis.ge_cp1_30,
                ge_cp1_45 = datensatzBasis.ge_cp1_45,
                ge_cp1_5 = datensatzBasis.ge_cp1_5,
                ge_cp1_60 = datensatzBasis.ge_cp1_60,
                ge_ir1_0 = datensatzBasis.ge_ir1_0,
                ge_ir1_1 = datensatzBasis.ge_ir1_1,
                ge_ir1_10 = datensatzBasis.ge_ir1_10,
                ge_ir1_15 = datensatzBasis.ge_ir1_15,
                ge_ir1_20 = datensatzBasis.ge_ir1_20,
                ge_ir1_3 = datensatzBasis.ge_ir1_3,
                ge_ir1_30 = datensatzBasis.ge_ir1_30,
                ge_ir1_45 = datensatzBasis.ge_ir1_45,
                ge_ir1_5 = datensatzBasis.ge_ir1_5,
                ge_ir1_60 = datensatzBasis.ge_ir1_60,
                gl_bz_0 = datensatzBasis.gl_bz_0,
                gl_bz_10 = datensatzBasis.gl_bz_10,
                gl_bz_15 = datensatzBasis.gl_bz_15,
                gl_bz_2 = datensatzBasis.gl_bz_2,
                gl_bz_20 = datensatzBasis.gl_bz_20,
                gl_bz_4 = datensatzBasis.gl_bz_4,
                gl_bz_6 = datensatzBasis.gl_bz_6,
                gl_bz_8 = datensatzBasis.gl_bz_8,
                gl_cp_0 = datensatzBasis.gl_cp_0,
                gl_cp_10 = datensatzBasis.gl_cp_10,

                gl_cp_15 = datensatzBasis.gl_cp_15,
                gl_cp_2 = datensatzBasis.gl_cp_2,
                gl_cp_20 = datensatzBasis.gl_cp_20,
                gl_cp_4 = datensatzBasis.gl_cp_4,
                gl_cp_6 = datensatzBasis.gl_cp_6,
                gl_cp_8 = datensatzBasis.gl_cp_8,
                gl_imi_0 = datensatzBasis.gl_imi_0,
                gl_imi_10 = datensatzBasis.gl_imi_10,
                gl_imi_15 = datensatzBasis.gl_imi_15,
                gl_imi_2 = datensatzBasis.gl_imi_2,
                gl_imi_20 = datensatzBasis.gl_imi_20,
                gl_imi_4 = datensatzBasis.gl_imi_4,
                gl_imi_6 = datensatzBasis.gl_imi_6,
                gl_imi_8 = datensatzBasis.gl_imi_8,
                og_bz_0 = datensatzBasis.og_bz_0,

                og_bz_120 = datensatzBasis.og_bz_120,
                og_bz_30 = datensatzBasis.og_bz_30,
                og_bz_60 = datensatzBasis.og_bz_60,
                og_bz_90 = datensatzBasis.og_bz_90,
                og_cp_0 = datensatzBasis.og_cp_0,
             
                og_cp_120 = datensatzBasis.og_cp_120,
                og_cp_30 = datensatzBasis.og_cp_30,
                og_cp_60 = datensatzBasis.og_cp_60,
                og_cp_90 = datensatzBasis.og_cp_90,
                og_ir_0 = datensatzBasis.og_ir_0,
              
                og_ir_120 = datensatzBasis.og_ir_120,
                og_ir_30 = datensatzBasis.og_ir_30,
                og_ir_60 = datensatzBasis.og_ir_60,
                og_ir_90 = datensatzBasis.og_ir_90,
                pat_nr = datensatzBasis.pat_nr,
              
                signatur = datensatzBasis.signatur,
                ta_bz1_0 = datensatzBasis.ta_bz1_0,
                ta_bz1_1 = datensatzBasis.ta_bz1_1,
                ta_bz1_10 = datensatzBasis.ta_bz1_10,
                ta_bz1_20 = datensatzBasis.ta_bz1_20,
                ta_bz1_3 = datensatzBasis.ta_bz1_3,
                ta_bz1_40 = datensatzBasis.ta_bz1_40,
                ta_bz1_5 = datensatzBasis.ta_bz1_5,
                ta_bz2_15 = datensatzBasis.ta_bz2_15,
                ta_bz2_30 = datensatzBasis.ta_bz2_30,
                ta_bz2_45 = datensatzBasis.ta_bz2_45,
                ta_bz2_60 = datensatzBasis.ta_bz2_60,
                ta_cp1_0 = datensatzBasis.ta_cp1_0,
                ta_cp1_1 = datensatzBasis.ta_cp1_1,
                ta_cp1_10 = datensatzBasis.ta_cp1_10,
                ta_cp1_20 = datensatzBasis.ta_cp1_20,
                ta_cp1_3 = datensatzBasis.ta_cp1_3,
                ta_cp1_40 = datensatzBasis.ta_cp1_40,
                ta_cp1_5 = datensatzBasis.ta_cp1_5,
                ta_cp2_15 = datensatzBasis.ta_cp2_15,
                ta_cp2_30 = datensatzBasis.ta_cp2_30,
                ta_cp2_45 = datensatzBasis.ta_cp2_45,
                ta_cp2_60 = datensatzBasis.ta_cp2_60,
                ta_ir1_0 = datensatzBasis.ta_ir1_0,
                ta_ir1_1 = datensatzBasis.ta_ir1_1,
                ta_ir1_10 = datensatzBasis.ta_ir1_10,
                ta_ir1_20 = datensatzBasis.ta_ir1_20,
                ta_ir1_3 = datensatzBasis.ta_ir1_3,
                ta_ir1_40 = datensatzBasis.ta_ir1_40,
                ta_ir1_5 = datensatzBasis.ta_ir1_5,
                ta_ir2_15 = datensatzBasis.ta_ir2_15,
                ta_ir2_30 = datensatzBasis.ta_ir2_30,
                ta_ir2_45 = datensatzBasis.ta_ir2_45,
                ta_ir2_60 = datensatzBasis.ta_ir2_60
            };
        }

        /// <summary>
        /// Die enthaltene Liste in ein Format für die Datenbankbasis umwandel.
        /// </summary>
        /// <param name="listeDatensatzBasis">Eine Liste vom Typ Datenbankbasis.</param>
        /// <returns>testeDBO: Die umgewandelte Liste, welche die gleichen Werte enthält.</returns>
        public IList<testeDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<teste> listeDatensatzBasis)
        {
            // ConvertAll is a method of List<T>, not of IEnumerable<T>, so ToList first
            // materializes the input into a new list. If the argument is a deferred query, it is
            // enumerated exactly once at this point. A null argument makes ToList throw
            // ArgumentNullException, and an empty sequence gives an empty list. A null element
            // reaches UmwandlungDatenbankBasisDBO and throws there, which aborts the whole
            // conversion with no partial result. Example: three teste records in give three
            // testeDBO out, and element 0 of the output is built from element 0 of the input.
            var ausgabe = listeDatensatzBasis
                /// Umwandeln der enthalteden Datensätze in das neue Format.
                .ToList()
                .ConvertAll(x => UmwandlungDatenbankBasisDBO(x))
                ;
            // Returns the List<testeDBO> built by ConvertAll through the IList interface. It is a
            // new list, separate from the input sequence, so adding or removing entries on one
            // side does not change the other.
            return ausgabe;
        }

        /// <summary>
        /// Daten vom Typ DBO in Datenbankbasis umwandeln.
        /// </summary>
        /// <param name="dboBasis">Der DBO der die Werte der Tabelle spiegelt.</param>
        /// <returns>teste: Die in Datenbankbasis umgewandelte Variable.</returns>
        public teste UmwandlungDBODatenbankBasis(testeDBO dboBasis)
        {
            // Reverse of UmwandlungDatenbankBasisDBO: builds a new database record from the DBO
            // using the same property names. A record sent through UmwandlungDatenbankBasisDBO and
            // then back here keeps the values of every property that both methods list. A null
            // dboBasis throws NullReferenceException at the read of auf_dat. Nothing is checked or
            // transformed, so whatever the DBO holds, including pat_nr and signatur, goes
            // unchanged into the record returned toward the database side.
            return new teste
            {
                auf_dat = dboBasis.auf_dat,
                ga_bz1_0 = dboBasis.ga_bz1_0,
                ga_bz1_1 = dboBasis.ga_bz1_1,
                ga_bz1_10 = dboBasis.ga_bz1_10,
                ga_bz1_15 = dboBasis.ga_bz1_15,
                ga_bz1_20 = dboBasis.ga_bz1_20,
                ga_bz1_3 = dboBasis.ga_bz1_3,

                ga_bz1_30 = dboBasis.ga_bz1_30,
                ga_bz1_40 = dboBasis.ga_bz1_40,
                ga_bz1_5 = dboBasis.ga_bz1_5,
                ga_bz2_15 = dboBasis.ga_bz2_15,
                ga_bz2_30 = dboBasis.ga_bz2_30,
                ga_bz2_45 = dboBasis.ga_bz2_45,
                ga_bz2_60 = dboBasis.ga_bz2_60,
                ga_cp1_0 = dboBasis.ga_cp1_0,
                ga_cp1_1 = dboBasis.ga_cp1_1,
                ga_cp1_10 = dboBasis.ga_cp1_10,
                ga_cp1_15 = dboBasis.ga_cp1_15,
                ga_cp1_20 = dboBasis.ga_cp1_20,
                ga_cp1_3 = dboBasis.ga_cp1_3,
                ga_cp1_30 = dboBasis.ga_cp1_30,
                ga_cp1_40 = dboBasis.ga_cp1_40,
                ga_cp1_5 = dboBasis.ga_cp1_5,
                ga_cp2_15 = dboBasis.ga_cp2_15,
                
                ga_cp2_30 = dboBasis.ga_cp2_30,
                ga_cp2_45 = dboBasis.ga_cp2_45,
                ga_cp2_60 = dboBasis.ga_cp2_60,
                ga_ir1_0 = dboBasis.ga_ir1_0,
                ga_ir1_1 = dboBasis.ga_ir1_1,
                ga_ir1_10 = dboBasis.ga_ir1_10,
                ga_ir1_15 = dboBasis.ga_ir1_15,
                ga_ir1_20 = dboBasis.ga_ir1_20,
                ga_ir1_3 = dboBasis.ga_ir1_3,
                ga_ir1_30 = dboBasis.ga_ir1_30,
                ga_ir1_40 = dboBasis.ga_ir1_40,
                ga_ir1_5 = dboBasis.ga_ir1_5,
                ga_ir2_15 = dboBasis.ga_ir2_15,
                ga_ir2_30 = dboBasis.ga_ir2_30,
                ga_ir2_45 = dboBasis.ga_ir2_45,
                ga_ir2_60 = dboBasis.ga_ir2_60,
                ge_bz1_0 = dboBasis.ge_bz1_0,
                ge_bz1_1 = dboBasis.ge_bz1_1,
                ge_bz1_10 = dboBasis.ge_bz1_10,
                ge_bz1_15 = dboBasis.ge_bz1_15,
                ge_bz1_20 = dboBasis.ge_bz1_20,
                ge_bz1_3 = dboBasis.ge_bz1_3,
                
                ge_bz1_30 = dboBasis.ge_bz1_30,
                ge_bz1_45 = dboBasis.ge_bz1_45,
                ge_bz1_5 = dboBasis.ge_bz1_5,
                ge_bz1_60 = dboBasis.ge_bz1_60,
                ge_cp1_0 = dboBasis.ge_cp1_0,
                ge_cp1_1 = dboBasis.ge_cp1_1,
                ge_cp1_10 = dboBasis.ge_cp1_10,
                ge_cp1_15 = dboBasis.ge_cp1_15,
                ge_cp1_20 = dboBasis.ge_cp1_20,
                ge_cp1_3 = dboBasis.ge_cp1_3,
                ge_cp1_30 = dboBasis.ge_cp1_30,
                ge_cp1_45 = dboBasis.ge_cp1_45,
                ge_cp1_5 = dboBasis.ge_cp1_5,
                ge_cp1_60 = dboBasis.ge_cp1_60,
                ge_ir1_0 = dboBasis.ge_ir1_0,

                ge_ir1_1 = dboBasis.ge_ir1_1,
                ge_ir1_10 = dboBasis.ge_ir1_10,
                ge_ir1_15 = dboBasis.ge_ir1_15,
                ge_ir1_20 = dboBasis.ge_ir1_20,
                ge_ir1_3 = dboBasis.ge_ir1_3,
                ge_ir1_30 = dboBasis.ge_ir1_30,
                ge_ir1_45 = dboBasis.ge_ir1_45,
                ge_ir1_5 = dboBasis.ge_ir1_5,
                ge_ir1_60 = dboBasis.ge_ir1_60,
                gl_bz_0 = dboBasis.gl_bz_0,
                gl_bz_10 = dboBasis.gl_bz_10,
                gl_bz_15 = dboBasis.gl_bz_15,
                gl_bz_2 = dboBasis.gl_bz_2,
                gl_bz_20 = dboBasis.gl_bz_20,
                gl_bz_4 = dboBasis.gl_bz_4,
                gl_bz_6 = dboBasis.gl_bz_6,
                gl_bz_8 = dboBasis.gl_bz_8,
                gl_cp_0 = dboBasis.gl_cp_0,
                gl_cp_10 = dboBasis.gl_cp_10,
                gl_cp_15 = dboBasis.gl_cp_15,
                
                gl_cp_2 = dboBasis.gl_cp_2,
                gl_cp_20 = dboBasis.gl_cp_20,
                gl_cp_4 = dboBasis.gl_cp_4,
                gl_cp_6 = dboBasis.gl_cp_6,
                gl_cp_8 = dboBasis.gl_cp_8,
                gl_imi_0 = dboBasis.gl_imi_0,
                gl_imi_10 = dboBasis.gl_imi_10,
                gl_imi_15 = dboBasis.gl_imi_15,
                gl_imi_2 = dboBasis.gl_imi_2,
                gl_imi_20 = dboBasis.gl_imi_20,
                gl_imi_4 = dboBasis.gl_imi_4,
                gl_imi_6 = dboBasis.gl_imi_6,
                gl_imi_8 = dboBasis.gl_imi_8,
                og_bz_0 = dboBasis.og_bz_0,
                og_bz_120 = dboBasis.og_bz_120,
                og_bz_30 = dboBasis.og_bz_30,
                og_bz_60 = dboBasis.og_bz_60,
              
                og_bz_90 = dboBasis.og_bz_90,
                og_cp_0 = dboBasis.og_cp_0,
                og_cp_120 = dboBasis.og_cp_120,
                og_cp_30 = dboBasis.og_cp_30,

                og_cp_60 = dboBasis.og_cp_60,
                og_cp_90 = dboBasis.og_cp_90,
                og_ir_0 = dboBasis.og_ir_0,
                og_ir_120 = dboBasis.og_ir_120,
                og_ir_30 = dboBasis.og_ir_30,
                
                og_ir_60 = dboBasis.og_ir_60,
                
                og_ir_90 = dboBasis.og_ir_90,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                ta_bz1_0 = dboBasis.ta_bz1_0,

                ta_bz1_1 = dboBasis.ta_bz1_1,
                ta_bz1_10 = dboBasis.ta_bz1_10,
                ta_bz1_20 = dboBasis.ta_bz1_20,
                ta_bz1_3 = dboBasis.ta_bz1_3,
                ta_bz1_40 = dboBasis.ta_bz1_40,
                ta_bz1_5 = dboBasis.ta_bz1_5,
                ta_bz2_15 = dboBasis.ta_bz2_15,
                ta_bz2_30 = dboBasis.ta_bz2_30,
                ta_bz2_45 = dboBasis.ta_bz2_45,
                ta_bz2_60 = dboBasis.ta_bz2_60,
                ta_cp1_0 = dboBasis.ta_cp1_0,
                ta_cp1_1 = dboBasis.ta_cp1_1,
                ta_cp1_10 = dboBasis.ta_cp1_10,
                ta_cp1_20 = dboBasis.ta_cp1_20,
                ta_cp1_3 = dboBasis.ta_cp1_3,
                ta_cp1_40 = dboBasis.ta_cp1_40,
                ta_cp1_5 = dboBasis.ta_cp1_5,
                ta_cp2_15 = dboBasis.ta_cp2_15,
                ta_cp2_30 = dboBasis.ta_cp2_30,
                ta_cp2_45 = dboBasis.ta_cp2_45,
                ta_cp2_60 = dboBasis.ta_cp2_60,
                ta_ir1_0 = dboBasis.ta_ir1_0,
                ta_ir1_1 = dboBasis.ta_ir1_1,
                ta_ir1_10 = dboBasis.ta_ir1_10,
                ta_ir1_20 = dboBasis.ta_ir1_20,
                ta_ir1_3 = dboBasis.ta_ir1_3,
                ta_ir1_40 = dboBasis.ta_ir1_40,
                ta_ir1_5 = dboBasis.ta_ir1_5,
                ta_ir2_15 = dboBasis.ta_ir2_15,
                ta_ir2_30 = dboBasis.ta_ir2_30,
                ta_ir2_45 = dboBasis.ta_ir2_45,
                ta_ir2_60 = dboBasis.ta_ir2_60
                
            };
        }

        /// <summary>
        /// Die enthaltene Liste von vom Typ DBO in das Format Datenbankbasis umwandeln.
        /// </summary>
        /// <param name="listeDboBasis">Eine Liste mit DBOs</param>
        /// <returns>List(teste): Die umgewandelte Liste, welche die gleichen Werte enthält.</returns>
        public List<teste> UmwandlungListeDBODatenbankBasis(List<testeDBO> listeDboBasis)
        {
            // The parameter is already a List<testeDBO>, so ConvertAll is called directly, without
            // the ToList step that the IEnumerable and IList overloads need. A null list throws
            // NullReferenceException at the ConvertAll call, not ArgumentNullException. An empty
            // list gives an empty result. Each element is mapped by UmwandlungDBODatenbankBasis in
            // index order, and the input list itself is left unchanged.
            var ausgabe = listeDboBasis
               
                /// Umwandeln der enthalteden Datensätze in das neue Format.
                .ConvertAll(x => UmwandlungDBODatenbankBasis(x))
                ;
            // Returns a new List<teste> with one record per DBO, in input order. It is typed as
            // List here, matching this method's signature, rather than as IList.
            return ausgabe;
        }

        /// <summary>
        /// Daten vom Typ Datentransfer in den DBO umwandeln.
        /// </summary>
        /// <param name="dtoBasis">Der DTO.</param>
        /// <returns>testeDBO: Der umgewandelte DBO, welchen dtoBasis widerspiegelt.</returns>
        public testeDBO UmwandlungDTODBO(testeDTO dtoBasis)
        {
            // Builds the DBO from a transfer object. This is the first step when data arriving as
            // testeDTO goes toward the database, and the result is typically passed on to
            // UmwandlungDBODatenbankBasis. Each property is assigned from the DTO property of the
            // same name, and none is checked or recomputed. Values, including pat_nr and signatur,
            // therefore reach the DBO exactly as the DTO carried them. A null dtoBasis throws
            // NullReferenceException at the first property read.
            return new testeDBO
            {
                auf_dat = dtoBasis.auf_dat,
                ga_bz1_0 = dtoBasis.ga_bz1_0,
                ga_bz1_1 = dtoBasis.ga_bz1_1,
                ga_bz1_10 = dtoBasis.ga_bz1_10,

                ga_bz1_15 = dtoBasis.ga_bz1_15,
                ga_bz1_20 = dtoBasis.ga_bz1_20,
                ga_bz1_3 = dtoBasis.ga_bz1_3,
                ga_bz1_30 = dtoBasis.ga_bz1_30,
                ga_bz1_40 = dtoBasis.ga_bz1_40,
                ga_bz1_5 = dtoBasis.ga_bz1_5,
                ga_bz2_15 = dtoBasis.ga_bz2_15,
                ga_bz2_30 = dtoBasis.ga_bz2_30,
                ga_bz2_45 = dtoBasis.ga_bz2_45,
                ga_bz2_60 = dtoBasis.ga_bz2_60,
                ga_cp1_0 = dtoBasis.ga_cp1_0,
                ga_cp1_1 = dtoBasis.ga_cp1_1,
                ga_cp1_10 = dtoBasis.ga_cp1_10,
                ga_cp1_15 = dtoBasis.ga_cp1_15,
                ga_cp1_20 = dtoBasis.ga_cp1_20,
                ga_cp1_3 = dtoBasis.ga_cp1_3,
                ga_cp1_30 = dtoBasis.ga_cp1_30,
                ga_cp1_40 = dtoBasis.ga_cp1_40,

                ga_cp1_5 = dtoBasis.ga_cp1_5,
                ga_cp2_15 = dtoBasis.ga_cp2_15,
                ga_cp2_30 = dtoBasis.ga_cp2_30,
                ga_cp2_45 = dtoBasis.ga_cp2_45,
                ga_cp2_60 = dtoBasis.ga_cp2_60,
                ga_ir1_0 = dtoBasis.ga_ir1_0,
                ga_ir1_1 = dtoBasis.ga_ir1_1,
                ga_ir1_10 = dtoBasis.ga_ir1_10,
                ga_ir1_15 = dtoBasis.ga_ir1_15,
                ga_ir1_20 = dtoBasis.ga_ir1_20,

                ga_ir1_3 = dtoBasis.ga_ir1_3,
                ga_ir1_30 = dtoBasis.ga_ir1_30,
                ga_ir1_40 = dtoBasis.ga_ir1_40,
                ga_ir1_5 = dtoBasis.ga_ir1_5,
                ga_ir2_15 = dtoBasis.ga_ir2_15,
                ga_ir2_30 = dtoBasis.ga_ir2_30,
                ga_ir2_45 = dtoBasis.ga_ir2_45,
                ga_ir2_60 = dtoBasis.ga_ir2_60,
                ge_bz1_0 = dtoBasis.ge_bz1_0,
                ge_bz1_1 = dtoBasis.ge_bz1_1,
                ge_bz1_10 = dtoBasis.ge_bz1_10,
                ge_bz1_15 = dtoBasis.ge_bz1_15,
                ge_bz1_20 = dtoBasis.ge_bz1_20,
                ge_bz1_3 = dtoBasis.ge_bz1_3,
                ge_bz1_30 = dtoBasis.ge_bz1_30,

                ge_bz1_45 = dtoBasis.ge_bz1_45,
                ge_bz1_5 = dtoBasis.ge_bz1_5,
                ge_bz1_60 = dtoBasis.ge_bz1_60,
                ge_cp1_0 = dtoBasis.ge_cp1_0,
                ge_cp1_1 = dtoBasis.ge_cp1_1,
                ge_cp1_10 = dtoBasis.ge_cp1_10,
                ge_cp1_15 = dtoBasis.ge_cp1_15,

                ge_cp1_20 = dtoBasis.ge_cp1_20,
                ge_cp1_3 = dtoBasis.ge_cp1_3,
                ge_cp1_30 = dtoBasis.ge_cp1_30,
                ge_cp1_45 = dtoBasis.ge_cp1_45,
                ge_cp1_5 = dtoBasis.ge_cp1_5,

                ge_cp1_60 = dtoBasis.ge_cp1_60,
                ge_ir1_0 = dtoBasis.ge_ir1_0,
                ge_ir1_1 = dtoBasis.ge_ir1_1,
                ge_ir1_10 = dtoBasis.ge_ir1_10,
                ge_ir1_15 = dtoBasis.ge_ir1_15,

                ge_ir1_20 = dtoBasis.ge_ir1_20,
                ge_ir1_3 = dtoBasis.ge_ir1_3,
                ge_ir1_30 = dtoBasis.ge_ir1_30,
                ge_ir1_45 = dtoBasis.ge_ir1_45,
                ge_ir1_5 = dtoBasis.ge_ir1_5,

                ge_ir1_60 = dtoBasis.ge_ir1_60,
                gl_bz_0 = dtoBasis.gl_bz_0,
                gl_bz_10 = dtoBasis.gl_bz_10,
                gl_bz_15 = dtoBasis.gl_bz_15,
                gl_bz_2 = dtoBasis.gl_bz_2,
                gl_bz_20 = dtoBasis.gl_bz_20,
                gl_bz_4 = dtoBasis.gl_bz_4,
                gl_bz_6 = dtoBasis.gl_bz_6,
                gl_bz_8 = dtoBasis.gl_bz_8,
                gl_cp_0 = dtoBasis.gl_cp_0,
                gl_cp_10 = dtoBasis.gl_cp_10,
                gl_cp_15 = dtoBasis.gl_cp_15,
                gl_cp_2 = dtoBasis.gl_cp_2,

                gl_cp_20 = dtoBasis.gl_cp_20,
                gl_cp_4 = dtoBasis.gl_cp_4,
                gl_cp_6 = dtoBasis.gl_cp_6,
                gl_cp_8 = dtoBasis.gl_cp_8,
                gl_imi_0 = dtoBasis.gl_imi_0,
                gl_imi_10 = dtoBasis.gl_imi_10,
                gl_imi_15 = dtoBasis.gl_imi_15,
                gl_imi_2 = dtoBasis.gl_imi_2,
                gl_imi_20 = dtoBasis.gl_imi_20,
                gl_imi_4 = dtoBasis.gl_imi_4,
                gl_imi_6 = dtoBasis.gl_imi_6,
                gl_imi_8 = dtoBasis.gl_imi_8,
                og_bz_0 = dtoBasis.og_bz_0,
                og_bz_120 = dtoBasis.og_bz_120,
                og_bz_30 = dtoBasis.og_bz_30,
                og_bz_60 = dtoBasis.og_bz_60,
                og_bz_90 = dtoBasis.og_bz_90,

                og_cp_0 = dtoBasis.og_cp_0,
                og_cp_120 = dtoBasis.og_cp_120,
                og_cp_30 = dtoBasis.og_cp_30,
                og_cp_60 = dtoBasis.og_cp_60,
                og_cp_90 = dtoBasis.og_cp_90,

                og_ir_0 = dtoBasis.og_ir_0,
                og_ir_120 = dtoBasis.og_ir_120,
                og_ir_30 = dtoBasis.og_ir_30,
                og_ir_60 = dtoBasis.og_ir_60,
                og_ir_90 = dtoBasis.og_ir_90,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,

                ta_bz1_0 = dtoBasis.ta_bz1_0,
                ta_bz1_1 = dtoBasis.ta_bz1_1,
                ta_bz1_10 = dtoBasis.ta_bz1_10,
                ta_bz1_20 = dtoBasis.ta_bz1_20,
                ta_bz1_3 = dtoBasis.ta_bz1_3,
                ta_bz1_40 = dtoBasis.ta_bz1_40,
                ta_bz1_5 = dtoBasis.ta_bz1_5,
                ta_bz2_15 = dtoBasis.ta_bz2_15,
                ta_bz2_30 = dtoBasis.ta_bz2_30,
                ta_bz2_45 = dtoBasis.ta_bz2_45,
                ta_bz2_60 = dtoBasis.ta_bz2_60,
                ta_cp1_0 = dtoBasis.ta_cp1_0,
                ta_cp1_1 = dtoBasis.ta_cp1_1,
                ta_cp1_10 = dtoBasis.ta_cp1_10,
                ta_cp1_20 = dtoBasis.ta_cp1_20,
                ta_cp1_3 = dtoBasis.ta_cp1_3,
                ta_cp1_40 = dtoBasis.ta_cp1_40,
                ta_cp1_5 = dtoBasis.ta_cp1_5,
                ta_cp2_15 = dtoBasis.ta_cp2_15,
                ta_cp2_30 = dtoBasis.ta_cp2_30,
                ta_cp2_45 = dtoBasis.ta_cp2_45,
                ta_cp2_60 = dtoBasis.ta_cp2_60,
                ta_ir1_0 = dtoBasis.ta_ir1_0,
                ta_ir1_1 = dtoBasis.ta_ir1_1,
                ta_ir1_10 = dtoBasis.ta_ir1_10,
                ta_ir1_20 = dtoBasis.ta_ir1_20,
                ta_ir1_3 = dtoBasis.ta_ir1_3,
                ta_ir1_40 = dtoBasis.ta_ir1_40,
                ta_ir1_5 = dtoBasis.ta_ir1_5,
                ta_ir2_15 = dtoBasis.ta_ir2_15,
                ta_ir2_30 = dtoBasis.ta_ir2_30,
                ta_ir2_45 = dtoBasis.ta_ir2_45,
                ta_ir2_60 = dtoBasis.ta_ir2_60
            };
        }

        /// <summary>
        /// Die enthaltene Liste von vom Typ Datentransfer in DBO umwandeln.
        /// </summary>
        /// <param name="listeDtoBasis">Liste vom Typ testeDTO.</param>
        /// <returns>testeDBO: Die umgewandelte Liste, welche die gleichen Werte enthält.</returns>
        public List<testeDBO> UmwandlungListeDTODBO(List<testeDTO> listeDtoBasis)
        {
            // Runs UmwandlungDTODBO on every element through List.ConvertAll, which returns a new
            // List<testeDBO> of the same length and order and leaves listeDtoBasis unchanged.
            // Because the parameter is a List, no ToList copy is made first. A null list throws
            // NullReferenceException at ConvertAll, and a null element throws inside
            // UmwandlungDTODBO, aborting the whole call. Example: a list of two DTOs gives a list
            // of two DBOs, with index 1 built from index 1.
            var ausgabe = listeDtoBasis
                /// Umwandeln der enthalteden Datensätze in das neue Format.
                .ConvertAll(x => UmwandlungDTODBO(x))
            ;
            // The returned list is the method's only output. The caller owns it, and it shares no
            // list storage with the input list.
            return ausgabe;
        }

        /// <summary>
        /// Daten vom Typ DBO in DTO umwandeln.
        /// </summary>
        /// <param name="dboBasis">Der DBO, dessen Werte der Tabelle entsprechen.</param>
        /// <returns>testeDTO: Der umgewandelte DTO, welcher dboBasis widerspiegelt.</returns>
        public testeDTO UmwandlungDBODTO(testeDBO dboBasis)
        {
            // Builds the transfer object from the DBO. This is the last step when database data
            // goes out as testeDTO, typically after UmwandlungDatenbankBasisDBO. It mirrors
            // UmwandlungDTODBO with the same property names in both directions. A DTO converted to
            // a DBO and back keeps the values of every property that both methods list. A null
            // dboBasis throws NullReferenceException at the first property read.
            return new testeDTO
            {
                auf_dat = dboBasis.auf_dat,
                ga_bz1_0 = dboBasis.ga_bz1_0,
                ga_bz1_1 = dboBasis.ga_bz1_1,
                ga_bz1_10 = dboBasis.ga_bz1_10,
                ga_bz1_15 = dboBasis.ga_bz1_15,
                ga_bz1_20 = dboBasis.ga_bz1_20,
                ga_bz1_3 = dboBasis.ga_bz1_3,
                ga_bz1_30 = dboBasis.ga_bz1_30,
                ga_bz1_40 = dboBasis.ga_bz1_40,
                ga_bz1_5 = dboBasis.ga_bz1_5,
                ga_bz2_15 = dboBasis.ga_bz2_15,
                ga_bz2_30 = dboBasis.ga_bz2_30,
                ga_bz2_45 = dboBasis.ga_bz2_45,
                ga_bz2_60 = dboBasis.ga_bz2_60,
                ga_cp1_0 = dboBasis.ga_cp1_0,
                ga_cp1_1 = dboBasis.ga_cp1_1,
                ga_cp1_10 = dboBasis.ga_cp1_10,
                ga_cp1_15 = dboBasis.ga_cp1_15,
                ga_cp1_20 = dboBasis.ga_cp1_20,
                ga_cp1_3 = dboBasis.ga_cp1_3,
                ga_cp1_30 = dboBasis.ga_cp1_30,
                ga_cp1_40 = dboBasis.ga_cp1_40,
                
                ga_cp1_5 = dboBasis.ga_cp1_5,
                ga_cp2_15 = dboBasis.ga_cp2_15,
                ga_cp2_30 = dboBasis.ga_cp2_30,
                ga_cp2_45 = dboBasis.ga_cp2_45,
                ga_cp2_60 = dboBasis.ga_cp2_60,
                ga_ir1_0 = dboBasis.ga_ir1_0,
                ga_ir1_1 = dboBasis.ga_ir1_1,
                ga_ir1_10 = dboBasis.ga_ir1_10,
                ga_ir1_15 = dboBasis.ga_ir1_15,
                ga_ir1_20 = dboBasis.ga_ir1_20,
                ga_ir1_3 = dboBasis.ga_ir1_3,
                ga_ir1_30 = dboBasis.ga_ir1_30,
                ga_ir1_40 = dboBasis.ga_ir1_40,
                ga_ir1_5 = dboBasis.ga_ir1_5,
                ga_ir2_15 = dboBasis.ga_ir2_15,
                ga_ir2_30 = dboBasis.ga_ir2_30,
                ga_ir2_45 = dboBasis.ga_ir2_45,
                ga_ir2_60 = dboBasis.ga_ir2_60,
                ge_bz1_0 = dboBasis.ge_bz1_0,
                ge_bz1_1 = dboBasis.ge_bz1_1,
                ge_bz1_10 = dboBasis.ge_bz1_10,
                ge_bz1_15 = dboBasis.ge_bz1_15,
                ge_bz1_20 = dboBasis.ge_bz1_20,
                ge_bz1_3 = dboBasis.ge_bz1_3,
                ge_bz1_30 = dboBasis.ge_bz1_30,
                ge_bz1_45 = dboBasis.ge_bz1_45,
                ge_bz1_5 = dboBasis.ge_bz1_5,
                ge_bz1_60 = dboBasis.ge_bz1_60,
                ge_cp1_0 = dboBasis.ge_cp1_0,
                ge_cp1_1 = dboBasis.ge_cp1_1,
                ge_cp1_10 = dboBasis.ge_cp1_10,
                ge_cp1_15 = dboBasis.ge_cp1_15,
                ge_cp1_20 = dboBasis.ge_cp1_20,
                ge_cp1_3 = dboBasis.ge_cp1_3,
                ge_cp1_30 = dboBasis.ge_cp1_30,
                ge_cp1_45 = dboBasis.ge_cp1_45,
                ge_cp1_5 = dboBasis.ge_cp1_5,
                ge_cp1_60 = dboBasis.ge_cp1_60,
                ge_ir1_0 = dboBasis.ge_ir1_0,
                ge_ir1_1 = dboBasis.ge_ir1_1,
                ge_ir1_10 = dboBasis.ge_ir1_10,
                ge_ir1_15 = dboBasis.ge_ir1_15,
                
                ge_ir1_20 = dboBasis.ge_ir1_20,
                ge_ir1_3 = dboBasis.ge_ir1_3,
                ge_ir1_30 = dboBasis.ge_ir1_30,
                ge_ir1_45 = dboBasis.ge_ir1_45,
                ge_ir1_5 = dboBasis.ge_ir1_5,
                ge_ir1_60 = dboBasis.ge_ir1_60,
                gl_bz_0 = dboBasis.gl_bz_0,
                gl_bz_10 = dboBasis.gl_bz_10,
                gl_bz_15 = dboBasis.gl_bz_15,
                gl_bz_2 = dboBasis.gl_bz_2,
                gl_bz_20 = dboBasis.gl_bz_20,
                gl_bz_4 = dboBasis.gl_bz_4,
                gl_bz_6 = dboBasis.gl_bz_6,
                gl_bz_8 = dboBasis.gl_bz_8,
                gl_cp_0 = dboBasis.gl_cp_0,
                gl_cp_10 = dboBasis.gl_cp_10,
                gl_cp_15 = dboBasis.gl_cp_15,
                gl_cp_2 = dboBasis.gl_cp_2,
                gl_cp_20 = dboBasis.gl_cp_20,
                gl_cp_4 = dboBasis.gl_cp_4,
                gl_cp_6 = dboBasis.gl_cp_6,
                gl_cp_8 = dboBasis.gl_cp_8,
                gl_imi_0 = dboBasis.gl_imi_0,
                gl_imi_10 = dboBasis.gl_imi_10,
                gl_imi_15 = dboBasis.gl_imi_15,
                gl_imi_2 = dboBasis.gl_imi_2,
                gl_imi_20 = dboBasis.gl_imi_20,
                gl_imi_4 = dboBasis.gl_imi_4,
                gl_imi_6 = dboBasis.gl_imi_6,
                gl_imi_8 = dboBasis.gl_imi_8,
                og_bz_0 = dboBasis.og_bz_0,
                og_bz_120 = dboBasis.og_bz_120,
                og_bz_30 = dboBasis.og_bz_30,
                og_bz_60 = dboBasis.og_bz_60,
                og_bz_90 = dboBasis.og_bz_90,
                og_cp_0 = dboBasis.og_cp_0,
                og_cp_120 = dboBasis.og_cp_120,
                og_cp_30 = dboBasis.og_cp_30,
                og_cp_60 = dboBasis.og_cp_60,
                og_cp_90 = dboBasis.og_cp_90,
                og_ir_0 = dboBasis.og_ir_0,
                og_ir_120 = dboBasis.og_ir_120,
                og_ir_30 = dboBasis.og_ir_30,
                og_ir_60 = dboBasis.og_ir_60,
                og_ir_90 = dboBasis.og_ir_90,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                ta_bz1_0 = dboBasis.ta_bz1_0,
                ta_bz1_1 = dboBasis.ta_bz1_1,
                ta_bz1_10 = dboBasis.ta_bz1_10,
                ta_bz1_20 = dboBasis.ta_bz1_20,
                ta_bz1_3 = dboBasis.ta_bz1_3,
                ta_bz1_40 = dboBasis.ta_bz1_40,
                ta_bz1_5 = dboBasis.ta_bz1_5,
                ta_bz2_15 = dboBasis.ta_bz2_15,
                
                ta_bz2_30 = dboBasis.ta_bz2_30,
                
                ta_bz2_45 = dboBasis.ta_bz2_45,
                ta_bz2_60 = dboBasis.ta_bz2_60,
                ta_cp1_0 = dboBasis.ta_cp1_0,
                ta_cp1_1 = dboBasis.ta_cp1_1,
                ta_cp1_10 = dboBasis.ta_cp1_10,
                ta_cp1_20 = dboBasis.ta_cp1_20,
                ta_cp1_3 = dboBasis.ta_cp1_3,
                ta_cp1_40 = dboBasis.ta_cp1_40,
                ta_cp1_5 = dboBasis.ta_cp1_5,
                ta_cp2_15 = dboBasis.ta_cp2_15,
                ta_cp2_30 = dboBasis.ta_cp2_30,
                ta_cp2_45 = dboBasis.ta_cp2_45,
                ta_cp2_60 = dboBasis.ta_cp2_60,
                ta_ir1_0 = dboBasis.ta_ir1_0,
                ta_ir1_1 = dboBasis.ta_ir1_1,
                ta_ir1_10 = dboBasis.ta_ir1_10,
                ta_ir1_20 = dboBasis.ta_ir1_20,
                ta_ir1_3 = dboBasis.ta_ir1_3,
                ta_ir1_40 = dboBasis.ta_ir1_40,
                ta_ir1_5 = dboBasis.ta_ir1_5,
                ta_ir2_15 = dboBasis.ta_ir2_15,
                ta_ir2_30 = dboBasis.ta_ir2_30,
                ta_ir2_45 = dboBasis.ta_ir2_45,
                ta_ir2_60 = dboBasis.ta_ir2_60
                
            };
        }

        /// <summary>
        /// Die enthaltene Liste in ein Format vom Typ Datentransfer umwandeln.
        /// </summary>
        /// <param name="listeDboBasis">Liste vom Typ testeDBO.</param>
        /// <returns>testeDTO: Die umgewandelte Liste, welche die gleichen Werte enthält.</returns>
        public IList<testeDTO> UmwandlungListeDBODTO(IList<testeDBO> listeDboBasis)
        {
            // IList<T> has no ConvertAll, so ToList first copies the elements into a new
            // List<testeDBO>. This happens even when the caller passed a List, so the caller's
            // list is never modified. A null argument makes ToList throw ArgumentNullException,
            // and an empty list gives an empty result. Each element goes through UmwandlungDBODTO
            // in index order; a null element throws there and aborts the call.
            var ausgabe = listeDboBasis
                /// Umwandeln der enthalteden Datensätze in das neue Format.
                .ToList()
                .ConvertAll(x => UmwandlungDBODTO(x))
                ;
            // Returns the converted List<testeDTO> through the IList interface, with one DTO per
            // input DBO in the same order. The list is new, so later changes to it do not reach
            // the caller's input list.
            return ausgabe;
        }
    }
}
