#region Usings
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;

using System.Collections.Generic;
using System.Linq;
#endregion

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Datenumwandlung zwischen Datenbankdaten / DBO-Daten / DTO-Daten.
    /// </summary>
    public class DatenumwandlungServerFreiesSchema : IDatenumwandlungDatenbankBasisDBO<freiins, freiinsDBO>
                                                   , IDatenumwandlungDBODTO<freiinsDBO, freiinsDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO

        /// <summary>
        /// Umwandlung von Datenbankdaten zu DBO-Daten.
        /// </summary>
        /// <param name="datensatzBasis">Datensatz der Kommunikationsschicht, der umgewandelt werden soll.</param>
        /// <returns>Liefert den konvertierten Datenbankdatensatz zurück.</returns>
        public freiinsDBO UmwandlungDatenbankBasisDBO(freiins datensatzBasis)
        {
            // Each of the eighteen fields is assigned one to one with no conversion, so the field
            // list must match the other three single-record methods. A field added to the types
            // but left out here is silently left at its default in the new object. Reference-typed
            // fields are shared, not cloned, so both objects point at the same instances.
            return new freiinsDBO()
            {
                auf_dat = datensatzBasis.auf_dat
               ,bis_empf = datensatzBasis.bis_empf
               ,datum = datensatzBasis.datum
               ,dbe = datensatzBasis.dbe
               ,ebe = datensatzBasis.ebe
               ,edos = datensatzBasis.edos
               ,ges_be = datensatzBasis.ges_be
               ,ges_kal = datensatzBasis.ges_kal
               ,ins_abw = datensatzBasis.ins_abw
               ,kfa = datensatzBasis.kfa
               ,pat_nr = datensatzBasis.pat_nr
               ,praep = datensatzBasis.praep
               ,signatur = datensatzBasis.signatur
               ,smrtpn = datensatzBasis.smrtpn
               ,typa = datensatzBasis.typa
               ,typk = datensatzBasis.typk
               ,verz = datensatzBasis.verz
               ,zeit = datensatzBasis.zeit
            };
        }

        /// <summary>
        /// Umwandlung von Datenbankdaten zur DBO-Klasse.
        /// </summary>
        /// <param name="listeDatensatzBasis">Liste mit aktiven Datenbanck-Datensätzen, die in DBO-Daten umgewandelt werden sollen.</param>
        /// <returns>Aufbereitete DBO-Daten DBO.</returns>
        public IList<freiinsDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<freiins> listeDatensatzBasis)
        {
            // ToList copies the sequence first, so a lazy query is run exactly once here, and
            // ConvertAll then builds a new list of the same length in the same order. An empty
            // input gives an empty list. A null sequence throws ArgumentNullException from ToList,
            // and a null element is handed to UmwandlungDatenbankBasisDBO, whose member access
            // throws NullReferenceException.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Umwandlung von DBO-Klasse zu Datenbankdaten.
        /// </summary>
        /// <param name="dboBasis">DBO-Klasse der Kommunikationsschicht, die umgewandelt werden soll.</param>
        /// <returns>Liefert die konvertierten Datenbank-Datensätze zurück.</returns>
        public freiins UmwandlungDBODatenbankBasis(freiinsDBO dboBasis)
        {
            // This is the reverse of UmwandlungDatenbankBasisDBO with the same eighteen fields.
            // Converting a row to a DBO and back gives an equal set of values only while both
            // field lists stay identical.
            return new freiins()
            {
                auf_dat = dboBasis.auf_dat
               ,bis_empf = dboBasis.bis_empf
               ,datum = dboBasis.datum
               ,dbe = dboBasis.dbe
               ,ebe = dboBasis.ebe
               ,edos = dboBasis.edos
               ,ges_be = dboBasis.ges_be
               ,ges_kal = dboBasis.ges_kal
               ,ins_abw = dboBasis.ins_abw
               ,kfa = dboBasis.kfa
               ,pat_nr = dboBasis.pat_nr
               ,praep = dboBasis.praep
               ,signatur = dboBasis.signatur
               ,smrtpn = dboBasis.smrtpn
               ,typa = dboBasis.typa
               ,typk = dboBasis.typk
               ,verz = dboBasis.verz
               ,zeit = dboBasis.zeit
            };
        }

        /// <summary>
        /// Umwandlung von DBO-Daten zur Datenbankdaten.
        /// </summary>
        /// <param name="listeDboBasis">Liste mit aktiven DBO-Datensätzen, die in Datenbankdaten umgewandelt werden sollen.</param>
        /// <returns>Aufbereitete Datenbankdaten DBO.</returns>
        public List<freiins> UmwandlungListeDBODatenbankBasis(List<freiinsDBO> listeDboBasis)
        {
            // Unlike the other list methods, ConvertAll runs directly on the caller's list without
            // ToList, so there is no extra copy. A null list throws NullReferenceException rather
            // than ArgumentNullException. The input list is only read and never changed.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        #endregion

        #region IDatenumwandlungDBODTO

        /// <summary>
        /// Umwandlung von DTO-Daten zu DBO-Klasse.
        /// </summary>
        /// <param name="dtoBasis">DTO-Datensatz der Kommunikationsschicht, der umgewandelt werden soll.</param>
        /// <returns>Liefert die konvertierten DBO-Datensätze zurück.</returns>
        public freiinsDBO UmwandlungDTODBO(freiinsDTO dtoBasis)
        {
            // The DTO comes from a client, yet every field, including pat_nr and signatur, is
            // copied without any checks. Any validation has to happen before or after this call.
            return new freiinsDBO()
            {
                auf_dat = dtoBasis.auf_dat
               ,bis_empf = dtoBasis.bis_empf
               ,datum = dtoBasis.datum
               ,dbe = dtoBasis.dbe
               ,ebe = dtoBasis.ebe
               ,edos = dtoBasis.edos
               ,ges_be = dtoBasis.ges_be
               ,ges_kal = dtoBasis.ges_kal
               ,ins_abw = dtoBasis.ins_abw
               ,kfa = dtoBasis.kfa
               ,pat_nr = dtoBasis.pat_nr
               ,praep = dtoBasis.praep
               ,signatur = dtoBasis.signatur
               ,smrtpn = dtoBasis.smrtpn
               ,typa = dtoBasis.typa
               ,typk = dtoBasis.typk
               ,verz = dtoBasis.verz
               ,zeit = dtoBasis.zeit
            };
        }

        /// <summary>
        /// Umwandlung von DTO-Daten zur DBO-Klasse.
        /// </summary>
        /// <param name="listeDtoBasis">Liste mit aktiven DTO-Daten, die in DBO-Daten umgewandelt werden sollen.</param>
        /// <returns>Aufbereitete DBO-DatenListe.</returns>
        public List<freiinsDBO> UmwandlungListeDTODBO(List<freiinsDTO> listeDtoBasis)
        {
            // The ToList call makes a shallow copy of a list that is already a List, so the result
            // is the same as calling ConvertAll on listeDtoBasis directly. Order and count are
            // kept, and null elements fail inside UmwandlungDTODBO.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Umwandlung von DBO-Klasse zu DTO-Daten.
        /// </summary>
        /// <param name="dboBasis">DBO-Klasse der Kommunikationsschicht, die umgewandelt werden soll.</param>
        /// <returns>Liefert die konvertierten DTO-Datensätze zurück.</returns>
        public freiinsDTO UmwandlungDBODTO(freiinsDBO dboBasis)
        {
            // This copies every field to the client shape, so anything the DBO holds is sent out
            // unless the caller removes it.
            return new freiinsDTO()
            {
                auf_dat = dboBasis.auf_dat
               ,bis_empf = dboBasis.bis_empf
               ,datum = dboBasis.datum
               ,dbe = dboBasis.dbe
               ,ebe = dboBasis.ebe
               ,edos = dboBasis.edos
               ,ges_be = dboBasis.ges_be
               ,ges_kal = dboBasis.ges_kal
               ,ins_abw = dboBasis.ins_abw
               ,kfa = dboBasis.kfa
               ,pat_nr = dboBasis.pat_nr
               ,praep = dboBasis.praep
               ,signatur = dboBasis.signatur
               ,smrtpn = dboBasis.smrtpn
               ,typa = dboBasis.typa
               ,typk = dboBasis.typk
               ,verz = dboBasis.verz
               ,zeit = dboBasis.zeit
            };
        }

        /// <summary>
        /// Umwandlung von DBO-Daten zur DTO-Klasse.
        /// </summary>
        /// <param name="listeDboBasis">Liste mit aktiven DBO-Datensätzen, die in DTO-Daten umgewandelt werden sollen.</param>
        /// <returns>Aufbereitete DTO-Datensätze DBO.</returns>
        public IList<freiinsDTO> UmwandlungListeDBODTO(IList<freiinsDBO> listeDboBasis)
        {
            // The parameter is IList, so ToList is needed to reach List.ConvertAll. The result is
            // a List returned as IList, in the same order as the input.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion

    }
}
