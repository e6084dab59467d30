namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Same three-shape scheme for the cystic fibrosis record "mukovis", with nine fields copied
    /// one-to-one. All four single-record methods must list the same fields. Otherwise a value is
    /// lost on one path without any error.
    /// </summary>
    public class DatenumwandlungServerMukoviszidose : IDatenumwandlungDatenbankBasisDBO<Daten.Datenbank.Tabellen.Patientendaten.mukovis, Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO>,
        IDatenumwandlungDBODTO<Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mukovisDTO>
    {
        #region UmwandlungDatenbankBasisDBO

        /// <summary>
        /// Wandelt eine Datenbank-Basis-Klasse des Typs "mukovis" in ein DBO der Klasse "mukovisDBO" um.
        /// </summary>
        public Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO UmwandlungDatenbankBasisDBO(Daten.Datenbank.Tabellen.Patientendaten.mukovis datensatzBasis)
        {
            // Plain assignments with no conversion. A null datensatzBasis throws
            // NullReferenceException, and reference-typed members are shared with the source.
            return new Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO()
            {
                auf_dat = datensatzBasis.auf_dat,
                exazerb = datensatzBasis.exazerb,
                fev1 = datensatzBasis.fev1,
                lung_dat = datensatzBasis.lung_dat,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
                sondierung = datensatzBasis.sondierung,
                steroide = datensatzBasis.steroide,
                vc =datensatzBasis.vc
            };
        }

        /// <summary>
        /// Wandelt eine Liste von Datenbank-Basis-Klassen des Typs "mukovis" in eine Liste 
        /// der DBO's der Klasse "mukovisDBO" um.
        /// </summary>
        public System.Collections.Generic.IList<Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO> 
            UmwandlungListeDatenbankBasisDBO(System.Collections.Generic.IEnumerable<Daten.Datenbank.Tabellen.Patientendaten.mukovis> listeDatensatzBasis)
        {
            // A null sequence throws ArgumentNullException from ToList. Element order and
            // duplicates are preserved.
            return System.Linq.Enumerable.ToList(listeDatensatzBasis).ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }        
        #endregion

        #region UmwandlungDBODatenbankBasis

        /// <summary>
        /// Wandelt ein DBO der Klasse "mukovisDBO" in eine Datenbank-Basis-Klasse des Typs "mukovis" in um.
        /// </summary>
        public Daten.Datenbank.Tabellen.Patientendaten.mukovis UmwandlungDBODatenbankBasis(Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO dboBasis)
        {
            // This is the inverse of UmwandlungDatenbankBasisDBO over the same nine fields.
            return new Daten.Datenbank.Tabellen.Patientendaten.mukovis()
            {
                auf_dat = dboBasis.auf_dat,
                exazerb = dboBasis.exazerb,
                fev1 = dboBasis.fev1,
                lung_dat = dboBasis.lung_dat,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                sondierung = dboBasis.sondierung,
                steroide = dboBasis.steroide,
                vc = dboBasis.vc
            };
        }
        
        /// <summary>
        /// Wandelt eine Liste von DBO's der Klasse "mukovisDBO" in eine Liste der Datenbank-Basis-Klassen 
        /// des Typs "mukovis" in um.
        /// </summary>
        public System.Collections.Generic.List<Daten.Datenbank.Tabellen.Patientendaten.mukovis> UmwandlungListeDBODatenbankBasis(System.Collections.Generic.List<Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO> listeDboBasis)
        {
            // There is no copy before ConvertAll. A null list throws NullReferenceException and an
            // empty list returns an empty list.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }        
        #endregion

        #region UmwandlungDTODBO

        /// <summary>
        /// Wandelt einen C#-Transfer-Klasse der Klasse "mukovisDTO" in ein DBO der Klasse "mukovisDBO" um.
        /// </summary>
        public Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mukovisDTO dtoBasis)
        {
            // The incoming DTO is taken over unchecked, including pat_nr and signatur.
            return new Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO()
            {
                auf_dat = dtoBasis.auf_dat,
                exazerb = dtoBasis.exazerb,
                fev1 = dtoBasis.fev1,
                lung_dat = dtoBasis.lung_dat,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
                sondierung = dtoBasis.sondierung,
                steroide = dtoBasis.steroide,
                vc = dtoBasis.vc
            };
        }

        /// <summary>
        /// Wandelt eine Liste von C#-Transfer-Klasse der Klasse "mukovisDTO" in eine Liste von DBO's 
        /// der Klasse "mukovisDBO" um.
        /// </summary>
        public System.Collections.Generic.List<Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO> UmwandlungListeDTODBO(System.Collections.Generic.List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mukovisDTO> listeDtoBasis)
        {
            // ToList copies the input first, and the result keeps input order. A null list throws
            // ArgumentNullException.
            return System.Linq.Enumerable.ToList(listeDtoBasis).ConvertAll(x => UmwandlungDTODBO(x));
        }        
        #endregion

        #region UmwandlungDBODTO

        /// <summary>
        /// Wandelt ein DBO der Klasse "mukovisDBO" in eine C#-Transfer-Klasse der Klasse "mukovisDTO" um.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mukovisDTO UmwandlungDBODTO(Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO dboBasis)
        {
            // This mirrors UmwandlungDTODBO, so a DTO round trip keeps all nine values.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mukovisDTO()
            {
                auf_dat = dboBasis.auf_dat,
                exazerb = dboBasis.exazerb,
                fev1 = dboBasis.fev1,
                lung_dat = dboBasis.lung_dat,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                sondierung = dboBasis.sondierung,
                steroide = dboBasis.steroide,
                vc = dboBasis.vc
            };
        }

        /// <summary>
        /// Wandelt eine Liste von DBO's der Klasse "mukovisDBO" in eine  Liste von C#-TransferKlassen 
        /// der Klasse "mukovisDTO" um.
        /// </summary>
        public System.Collections.Generic.IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.mukovisDTO> UmwandlungListeDBODTO(System.Collections.Generic.IList<Daten.Kommunikation.Tabellen.Patientendaten.mukovisDBO> listeDboBasis)
        {
            // The concrete return type is List. A null element fails inside UmwandlungDBODTO.
            return System.Linq.Enumerable.ToList(listeDboBasis).ConvertAll(x => UmwandlungDBODTO(x));
        }        
        #endregion
    }
}
