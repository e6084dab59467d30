/*
 * Converts records of the ualbumin table between the database base class ualbumin, the DBO
 * ualbuminDBO and the DTO ualbuminDTO, with the DBO as the middle stage in both directions. Each
 * single-record method builds a new target and assigns the same 16 properties by name, without any
 * change or check. Each list method runs the matching single-record method once per element, in
 * order. The class has no fields, so its methods share no state and can be called in any order.
 */
namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// The class name differs from the table type it maps, so the generic arguments, not the name,
    /// tell which types are converted. Any property added to ualbumin, ualbuminDBO or ualbuminDTO
    /// must also be added to each of the four initializers that should carry it; otherwise it stays
    /// at its default value in that direction without any error.
    /// </summary>
    public class DatenumwandlungServerNephropathie : IDatenumwandlungDatenbankBasisDBO<Daten.Datenbank.Tabellen.Patientendaten.ualbumin, Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO>,
        IDatenumwandlungDBODTO<Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.ualbuminDTO>
    {
        #region UmwandlungDatenbankBasisDBO

        /// <summary>
        /// Wandelt eine Datenbank-Basis-Klasse des Typs "ualbumin" in ein DBO der Klasse "ualbuminDBO" um.
        /// </summary>
        public Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO UmwandlungDatenbankBasisDBO(Daten.Datenbank.Tabellen.Patientendaten.ualbumin datensatzBasis)
        {
            // A null datensatzBasis throws NullReferenceException when auf_dat is read. Otherwise
            // the base object is only read, and each call returns a new DBO.
            return new Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO()
            {
                auf_dat = datensatzBasis.auf_dat,
                dial_dat = datensatzBasis.dial_dat,
                dialyse = datensatzBasis.dialyse,
                nierefrei = datensatzBasis.nierefrei,
                pat_nr = datensatzBasis.pat_nr,
                protein = datensatzBasis.protein,
                signatur = datensatzBasis.signatur,
                sono_ni_li = datensatzBasis.sono_ni_li,
                sono_ni_re = datensatzBasis.sono_ni_re,
                trans_dat = datensatzBasis.trans_dat,
                transplant = datensatzBasis.transplant,
                ua_acr = datensatzBasis.ua_acr,
                ua_konz = datensatzBasis.ua_konz,
                ua_samm = datensatzBasis.ua_samm,
                ualfrei = datensatzBasis.ualfrei,
                urin_album = datensatzBasis.urin_album
            };
        }

        /// <summary>
        /// Wandelt eine Liste von Datenbank-Basis-Klassen des Typs "ualbumin" in eine Liste 
        /// der DBO's der Klasse "ualbuminDBO" um.
        /// </summary>
        public System.Collections.Generic.IList<Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO> 
            UmwandlungListeDatenbankBasisDBO(System.Collections.Generic.IEnumerable<Daten.Datenbank.Tabellen.Patientendaten.ualbumin> listeDatensatzBasis)
        {
            // ToList buffers the sequence, throwing ArgumentNullException for a null argument, and
            // ConvertAll then maps it into a new list of equal length and order. An empty sequence
            // yields an empty list without calling UmwandlungDatenbankBasisDBO.
            return System.Linq.Enumerable.ToList(listeDatensatzBasis).ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }        
        #endregion

        #region UmwandlungDBODatenbankBasis

        /// <summary>
        /// Wandelt ein DBO der Klasse "ualbuminDBO" in eine Datenbank-Basis-Klasse des Typs "ualbumin" in um.
        /// </summary>
        public Daten.Datenbank.Tabellen.Patientendaten.ualbumin UmwandlungDBODatenbankBasis(Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO dboBasis)
        {
            // Mirrors UmwandlungDatenbankBasisDBO over the same 16 properties and handles the hop
            // from DBO back to the base class. A null dboBasis throws NullReferenceException.
            return new Daten.Datenbank.Tabellen.Patientendaten.ualbumin()
            {
                auf_dat = dboBasis.auf_dat,
                dial_dat = dboBasis.dial_dat,
                dialyse = dboBasis.dialyse,
                nierefrei = dboBasis.nierefrei,
                pat_nr = dboBasis.pat_nr,
                protein = dboBasis.protein,
                signatur = dboBasis.signatur,
                sono_ni_li = dboBasis.sono_ni_li,
                sono_ni_re = dboBasis.sono_ni_re,
                trans_dat = dboBasis.trans_dat,
                transplant = dboBasis.transplant,
                ua_acr = dboBasis.ua_acr,
                ua_konz = dboBasis.ua_konz,
                ua_samm = dboBasis.ua_samm,
                ualfrei = dboBasis.ualfrei,
                urin_album = dboBasis.urin_album
            };
        }
        
        /// <summary>
        /// Wandelt eine Liste von DBO's der Klasse "ualbuminDBO" in eine Liste der Datenbank-Basis-Klassen 
        /// des Typs "ualbumin" in um.
        /// </summary>
        public System.Collections.Generic.List<Daten.Datenbank.Tabellen.Patientendaten.ualbumin> UmwandlungListeDBODatenbankBasis(System.Collections.Generic.List<Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO> listeDboBasis)
        {
            // ConvertAll is called on the argument itself, so a null list throws
            // NullReferenceException instead of the ArgumentNullException the ToList-based methods
            // give. A null element fails inside UmwandlungDBODatenbankBasis, and the input list is
            // not changed.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }        
        #endregion

        #region UmwandlungDTODBO

        /// <summary>
        /// Wandelt einen C#-Transfer-Klasse der Klasse "ualbuminDTO" in ein DBO der Klasse "ualbuminDBO" um.
        /// </summary>
        public Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.ualbuminDTO dtoBasis)
        {
            // Incoming DTO values reach the DBO one to one, since no property is checked or
            // derived. UmwandlungDBODatenbankBasis therefore receives the values the DTO held.
            return new Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO()
            {
                auf_dat = dtoBasis.auf_dat,
                dial_dat = dtoBasis.dial_dat,
                dialyse = dtoBasis.dialyse,
                nierefrei = dtoBasis.nierefrei,
                pat_nr = dtoBasis.pat_nr,
                protein = dtoBasis.protein,
                signatur = dtoBasis.signatur,
                sono_ni_li = dtoBasis.sono_ni_li,
                sono_ni_re = dtoBasis.sono_ni_re,
                trans_dat = dtoBasis.trans_dat,
                transplant = dtoBasis.transplant,
                ua_acr = dtoBasis.ua_acr,
                ua_konz = dtoBasis.ua_konz,
                ua_samm = dtoBasis.ua_samm,
                ualfrei = dtoBasis.ualfrei,
                urin_album = dtoBasis.urin_album
            };
        }

        /// <summary>
        /// Wandelt eine Liste von C#-Transfer-Klasse der Klasse "ualbuminDTO" in eine Liste von DBO's 
        /// der Klasse "ualbuminDBO" um.
        /// </summary>
        public System.Collections.Generic.List<Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO> UmwandlungListeDTODBO(System.Collections.Generic.List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.ualbuminDTO> listeDtoBasis)
        {
            // ToList copies the given List before ConvertAll builds the result from that copy. Two
            // DTOs give two DBOs in the same order, and a null argument throws
            // ArgumentNullException.
            return System.Linq.Enumerable.ToList(listeDtoBasis).ConvertAll(x => UmwandlungDTODBO(x));
        }        
        #endregion

        #region UmwandlungDBODTO

        /// <summary>
        /// Wandelt ein DBO der Klasse "ualbuminDBO" in eine C#-Transfer-Klasse der Klasse "ualbuminDTO" um.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.ualbuminDTO UmwandlungDBODTO(Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO dboBasis)
        {
            // Builds the outgoing DTO from a DBO with the same 16 assignments as UmwandlungDTODBO,
            // in the opposite direction. A null dboBasis throws NullReferenceException.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.ualbuminDTO()
            {
                auf_dat = dboBasis.auf_dat,
                dial_dat = dboBasis.dial_dat,
                dialyse = dboBasis.dialyse,
                nierefrei = dboBasis.nierefrei,
                pat_nr = dboBasis.pat_nr,
                protein = dboBasis.protein,
                signatur = dboBasis.signatur,
                sono_ni_li = dboBasis.sono_ni_li,
                sono_ni_re = dboBasis.sono_ni_re,
                trans_dat = dboBasis.trans_dat,
                transplant = dboBasis.transplant,
                ua_acr = dboBasis.ua_acr,
                ua_konz = dboBasis.ua_konz,
                ua_samm = dboBasis.ua_samm,
                ualfrei = dboBasis.ualfrei,
                urin_album = dboBasis.urin_album
            };
        }

        /// <summary>
        /// Wandelt eine Liste von DBO's der Klasse "ualbuminDBO" in eine  Liste von C#-TransferKlassen 
        /// der Klasse "ualbuminDTO" um.
        /// </summary>
        public System.Collections.Generic.IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.ualbuminDTO> UmwandlungListeDBODTO(System.Collections.Generic.IList<Daten.Kommunikation.Tabellen.Patientendaten.ualbuminDBO> listeDboBasis)
        {
            // Accepts any IList, buffers it with ToList so that ConvertAll can be used, and
            // returns the resulting List through the IList return type. An empty input gives an
            // empty list, and a null element throws inside UmwandlungDBODTO.
            return System.Linq.Enumerable.ToList(listeDboBasis).ConvertAll(x => UmwandlungDBODTO(x));
        }        
        #endregion
    }
}
