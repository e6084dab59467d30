/*
 * Converts records of the mischins table between three shapes: the database base class mischins,
 * the DBO mischinsDBO and the DTO mischinsDTO. The DBO is the middle stage in both directions.
 * Data read from the database goes from base class to DBO to DTO, and incoming data goes from DTO
 * to DBO to base class. Every single-record conversion builds a new target object and assigns each
 * property from the source property of the same name, with no computation, check or default. Each
 * list method runs its single-record counterpart once per element, keeping order and count. The
 * class has no fields, so its methods share no state and can be called in any order.
 */
namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Implementing both interfaces with the same DBO type lets one instance serve both hops. All
    /// four single-record methods assign the same 48 properties. A property added to mischins,
    /// mischinsDBO or mischinsDTO must also be added to each initializer that should carry it;
    /// otherwise the initializer leaves it at its type's default value in that direction, without
    /// any error.
    /// </summary>
    public class DatenumwandlungServerMischinsulin : IDatenumwandlungDatenbankBasisDBO<Daten.Datenbank.Tabellen.Patientendaten.mischins, Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO>,
        IDatenumwandlungDBODTO<Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mischinsDTO>
    {
        #region UmwandlungDatenbankBasisDBO

        /// <summary>
        /// Wandelt eine Datenbank-Basis-Klasse des Typs "mischins" in ein DBO der Klasse "mischinsDBO" um.
        /// </summary>
        public Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO UmwandlungDatenbankBasisDBO(Daten.Datenbank.Tabellen.Patientendaten.mischins datensatzBasis)
        {
            // A null datensatzBasis throws NullReferenceException at the first property read. The
            // source object is only read, never changed, and each call returns a new DBO instance.
            return new Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO()
            {
                auf_dat = datensatzBasis.auf_dat,
            
                b_be07 = datensatzBasis.b_be07,
                b_be09 = datensatzBasis.b_be09,
                b_be10 = datensatzBasis.b_be10,
                b_be12 = datensatzBasis.b_be12,
                b_be15 = datensatzBasis.b_be15,
                b_be18 = datensatzBasis.b_be18,
                b_be20 = datensatzBasis.b_be20,
                b_ges_be = datensatzBasis.b_ges_be,
                b_ges_kal = datensatzBasis.b_ges_kal,
                biabends = datensatzBasis.biabends,
                bimittags = datensatzBasis.bimittags,
                bimorgens = datensatzBasis.bimorgens,
                bispaet = datensatzBasis.bispaet,
                bkorrfakt = datensatzBasis.bkorrfakt,
                bmabends = datensatzBasis.bmabends,
                bmmittags = datensatzBasis.bmmittags,
                bmmorgens = datensatzBasis.bmmorgens,
                bmspaet = datensatzBasis.bmspaet,
            
                e_be07 = datensatzBasis.e_be07,
                e_be09 = datensatzBasis.e_be09,
                e_be10 = datensatzBasis.e_be10,
                e_be12 = datensatzBasis.e_be12,
                e_be15 = datensatzBasis.e_be15,
                e_be18 = datensatzBasis.e_be18,
                e_be20 = datensatzBasis.e_be20,
                e_ges_be = datensatzBasis.e_ges_be,
                e_ges_kal = datensatzBasis.e_ges_kal,
                eiabends = datensatzBasis.eiabends,
                eimittags = datensatzBasis.eimittags,
                eimorgens = datensatzBasis.eimorgens,
                eispaet = datensatzBasis.eispaet,
                ekorrfakt = datensatzBasis.ekorrfakt,
                emabends = datensatzBasis.emabends,
                emmittags = datensatzBasis.emmittags,
                emmorgens = datensatzBasis.emmorgens,
                emspaet = datensatzBasis.emspaet,
                ins_abw = datensatzBasis.ins_abw,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
                smrtpn_b = datensatzBasis.smrtpn_b,
                smrtpn_e = datensatzBasis.smrtpn_e,
                wi_a_b = datensatzBasis.wi_a_b,
                wi_a_e = datensatzBasis.wi_a_e,
                wi_d_b = datensatzBasis.wi_d_b,
                wi_d_e = datensatzBasis.wi_d_e,
                wi_dt_b = datensatzBasis.wi_dt_b,
                wi_dt_e = datensatzBasis.wi_dt_e

            };
        }

        /// <summary>
        /// Wandelt eine Liste von Datenbank-Basis-Klassen des Typs "mischins" in eine Liste 
        /// der DBO's der Klasse "mischinsDBO" um.
        /// </summary>
        public System.Collections.Generic.IList<Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO> 
            UmwandlungListeDatenbankBasisDBO(System.Collections.Generic.IEnumerable<Daten.Datenbank.Tabellen.Patientendaten.mischins> listeDatensatzBasis)
        {
            // Enumerable.ToList first buffers the sequence into a new List: a null argument throws
            // ArgumentNullException, and a lazy query is enumerated exactly once. ConvertAll then
            // maps each element into a second new list of equal length and order, so three records
            // give three DBOs in the same order. An empty input gives an empty list without
            // calling the converter, and a null element makes UmwandlungDatenbankBasisDBO throw,
            // so no partial list is returned.
            return System.Linq.Enumerable.ToList(listeDatensatzBasis).ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }        
        #endregion

        #region UmwandlungDBODatenbankBasis

        /// <summary>
        /// Wandelt ein DBO der Klasse "mischinsDBO" in eine Datenbank-Basis-Klasse des Typs "mischins" in um.
        /// </summary>
        public Daten.Datenbank.Tabellen.Patientendaten.mischins UmwandlungDBODatenbankBasis(Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO dboBasis)
        {
            // Mirrors UmwandlungDatenbankBasisDBO property for property over the same 48
            // properties, so the two methods form the pair for the hop between base class and DBO.
            // A null dboBasis throws NullReferenceException at the first property read.
            return new Daten.Datenbank.Tabellen.Patientendaten.mischins()
            {
                auf_dat = dboBasis.auf_dat,
                
                b_be07 = dboBasis.b_be07,
                b_be09 = dboBasis.b_be09,
                b_be10 = dboBasis.b_be10,
                b_be12 = dboBasis.b_be12,
                b_be15 = dboBasis.b_be15,
                b_be18 = dboBasis.b_be18,
                b_be20 = dboBasis.b_be20,
                b_ges_be = dboBasis.b_ges_be,
                b_ges_kal = dboBasis.b_ges_kal,
                biabends = dboBasis.biabends,
                bimittags = dboBasis.bimittags,
                bimorgens = dboBasis.bimorgens,
                bispaet = dboBasis.bispaet,
                bkorrfakt = dboBasis.bkorrfakt,
                bmabends = dboBasis.bmabends,
                bmmittags = dboBasis.bmmittags,
                bmmorgens = dboBasis.bmmorgens,
                bmspaet = dboBasis.bmspaet,
                
                e_be07 = dboBasis.e_be07,
                e_be09 = dboBasis.e_be09,
                e_be10 = dboBasis.e_be10,
                e_be12 = dboBasis.e_be12,
                e_be15 = dboBasis.e_be15,
                e_be18 = dboBasis.e_be18,
                e_be20 = dboBasis.e_be20,
                e_ges_be = dboBasis.e_ges_be,
                e_ges_kal = dboBasis.e_ges_kal,
                eiabends = dboBasis.eiabends,
                eimittags = dboBasis.eimittags,
                eimorgens = dboBasis.eimorgens,
                eispaet = dboBasis.eispaet,
                ekorrfakt = dboBasis.ekorrfakt,
                emabends = dboBasis.emabends,
                emmittags = dboBasis.emmittags,
                emmorgens = dboBasis.emmorgens,
                emspaet = dboBasis.emspaet,
                ins_abw = dboBasis.ins_abw,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                smrtpn_b = dboBasis.smrtpn_b,
                smrtpn_e = dboBasis.smrtpn_e,
                wi_a_b = dboBasis.wi_a_b,
                wi_a_e = dboBasis.wi_a_e,
                wi_d_b = dboBasis.wi_d_b,
                wi_d_e = dboBasis.wi_d_e,
                wi_dt_b = dboBasis.wi_dt_b,
                wi_dt_e = dboBasis.wi_dt_e
            };
        }
        
        /// <summary>
        /// Wandelt eine Liste von DBO's der Klasse "mischinsDBO" in eine Liste der Datenbank-Basis-Klassen 
        /// des Typs "mischins" in um.
        /// </summary>
        public System.Collections.Generic.List<Daten.Datenbank.Tabellen.Patientendaten.mischins> UmwandlungListeDBODatenbankBasis(System.Collections.Generic.List<Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO> listeDboBasis)
        {
            // This calls ConvertAll directly on the given List without buffering it first, so a
            // null list throws NullReferenceException rather than the ArgumentNullException of the
            // ToList-based methods. The result is still a new list, the input list is left
            // unchanged, and a null element fails inside UmwandlungDBODatenbankBasis.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }        
        #endregion

        #region UmwandlungDTODBO

        /// <summary>
        /// Wandelt einen C#-Transfer-Klasse der Klasse "mischinsDTO" in ein DBO der Klasse "mischinsDBO" um.
        /// </summary>
        public Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mischinsDTO dtoBasis)
        {
            // This is the entry hop for incoming data: the DBO built here is what
            // UmwandlungDBODatenbankBasis can then turn into a base object. Nothing is validated
            // or derived, so whatever the DTO holds reaches the DBO as it is, and a null dtoBasis
            // throws NullReferenceException.
            return new Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO()
            {
                auf_dat = dtoBasis.auf_dat,
            
                b_be07 = dtoBasis.b_be07,
                b_be09 = dtoBasis.b_be09,
                b_be10 = dtoBasis.b_be10,
                b_be12 = dtoBasis.b_be12,
                b_be15 = dtoBasis.b_be15,
                b_be18 = dtoBasis.b_be18,
                b_be20 = dtoBasis.b_be20,
                b_ges_be = dtoBasis.b_ges_be,
                b_ges_kal = dtoBasis.b_ges_kal,
                biabends = dtoBasis.biabends,
                bimittags = dtoBasis.bimittags,
                bimorgens = dtoBasis.bimorgens,
                bispaet = dtoBasis.bispaet,
                bkorrfakt = dtoBasis.bkorrfakt,
                bmabends = dtoBasis.bmabends,
                bmmittags = dtoBasis.bmmittags,
                bmmorgens = dtoBasis.bmmorgens,
                bmspaet = dtoBasis.bmspaet,
            
                e_be07 = dtoBasis.e_be07,
                e_be09 = dtoBasis.e_be09,
                e_be10 = dtoBasis.e_be10,
                e_be12 = dtoBasis.e_be12,
                e_be15 = dtoBasis.e_be15,
                e_be18 = dtoBasis.e_be18,
                e_be20 = dtoBasis.e_be20,
                e_ges_be = dtoBasis.e_ges_be,
                e_ges_kal = dtoBasis.e_ges_kal,
                eiabends = dtoBasis.eiabends,
                eimittags = dtoBasis.eimittags,
                eimorgens = dtoBasis.eimorgens,
                eispaet = dtoBasis.eispaet,
                ekorrfakt = dtoBasis.ekorrfakt,
                emabends = dtoBasis.emabends,
                emmittags = dtoBasis.emmittags,
                emmorgens = dtoBasis.emmorgens,
                emspaet = dtoBasis.emspaet,
                ins_abw = dtoBasis.ins_abw,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
                smrtpn_b = dtoBasis.smrtpn_b,
                smrtpn_e = dtoBasis.smrtpn_e,
                wi_a_b = dtoBasis.wi_a_b,
                wi_a_e = dtoBasis.wi_a_e,
                wi_d_b = dtoBasis.wi_d_b,
                wi_d_e = dtoBasis.wi_d_e,
                wi_dt_b = dtoBasis.wi_dt_b,
                wi_dt_e = dtoBasis.wi_dt_e

            };
        }        

        /// <summary>
        /// Wandelt eine Liste von C#-Transfer-Klasse der Klasse "mischinsDTO" in eine Liste von DBO's 
        /// der Klasse "mischinsDBO" um.
        /// </summary>
        public System.Collections.Generic.List<Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO> UmwandlungListeDTODBO(System.Collections.Generic.List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mischinsDTO> listeDtoBasis)
        {
            // ToList copies the given List into a new one, and ConvertAll then builds the result
            // list from that copy, so two lists of the input's length are allocated. Order and
            // count of the DTOs are kept, for example two DTOs give two DBOs in the same
            // positions, and a null argument throws ArgumentNullException.
            return System.Linq.Enumerable.ToList(listeDtoBasis).ConvertAll(x => UmwandlungDTODBO(x));
        }        
        #endregion

        #region UmwandlungDBODTO

        /// <summary>
        /// Wandelt ein DBO der Klasse "mischinsDBO" in eine C#-Transfer-Klasse der Klasse "mischinsDTO" um.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mischinsDTO UmwandlungDBODTO(Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO dboBasis)
        {
            // This is the last hop on the way out: it takes a DBO, such as one built by
            // UmwandlungDatenbankBasisDBO, and assigns the same 48 properties into a new DTO,
            // mirroring UmwandlungDTODBO. A null dboBasis throws NullReferenceException.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mischinsDTO()
            {
                auf_dat = dboBasis.auf_dat,
            
                b_be07 = dboBasis.b_be07,
                b_be09 = dboBasis.b_be09,
                b_be10 = dboBasis.b_be10,
                b_be12 = dboBasis.b_be12,
                b_be15 = dboBasis.b_be15,
                b_be18 = dboBasis.b_be18,
                b_be20 = dboBasis.b_be20,
                b_ges_be = dboBasis.b_ges_be,
                b_ges_kal = dboBasis.b_ges_kal,
                biabends = dboBasis.biabends,
                bimittags = dboBasis.bimittags,
                bimorgens = dboBasis.bimorgens,
                bispaet = dboBasis.bispaet,
                bkorrfakt = dboBasis.bkorrfakt,
                bmabends = dboBasis.bmabends,
                bmmittags = dboBasis.bmmittags,
                bmmorgens = dboBasis.bmmorgens,
                bmspaet = dboBasis.bmspaet,
            
                e_be07 = dboBasis.e_be07,
                e_be09 = dboBasis.e_be09,
                e_be10 = dboBasis.e_be10,
                e_be12 = dboBasis.e_be12,
                e_be15 = dboBasis.e_be15,
                e_be18 = dboBasis.e_be18,
                e_be20 = dboBasis.e_be20,
                e_ges_be = dboBasis.e_ges_be,
                e_ges_kal = dboBasis.e_ges_kal,
                eiabends = dboBasis.eiabends,
                eimittags = dboBasis.eimittags,
                eimorgens = dboBasis.eimorgens,
                eispaet = dboBasis.eispaet,
                ekorrfakt = dboBasis.ekorrfakt,
                emabends = dboBasis.emabends,
                emmittags = dboBasis.emmittags,
                emmorgens = dboBasis.emmorgens,
                emspaet = dboBasis.emspaet,
                ins_abw = dboBasis.ins_abw,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                smrtpn_b = dboBasis.smrtpn_b,
                smrtpn_e = dboBasis.smrtpn_e,
                wi_a_b = dboBasis.wi_a_b,
                wi_a_e = dboBasis.wi_a_e,
                wi_d_b = dboBasis.wi_d_b,
                wi_d_e = dboBasis.wi_d_e,
                wi_dt_b = dboBasis.wi_dt_b,
                wi_dt_e = dboBasis.wi_dt_e
            };
        }

        /// <summary>
        /// Wandelt eine Liste von DBO's der Klasse "mischinsDBO" in eine  Liste von C#-TransferKlassen 
        /// der Klasse "mischinsDTO" um.
        /// </summary>
        public System.Collections.Generic.IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mischinsDTO> UmwandlungListeDBODTO(System.Collections.Generic.IList<Daten.Kommunikation.Tabellen.Patientendaten.mischinsDBO> listeDboBasis)
        {
            // Taking an IList means arrays and other list types are accepted. ToList buffers the
            // argument into a List so that ConvertAll can be used, and each DBO then becomes a new
            // DTO in the same position; for example, an IList of two DBOs yields two DTOs. The
            // object returned through the IList type is a List, and a null element throws inside
            // UmwandlungDBODTO.
            return System.Linq.Enumerable.ToList(listeDboBasis).ConvertAll(x => UmwandlungDBODTO(x));
        }        
        #endregion
    }
}
