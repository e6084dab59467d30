/*
 * Translates bariatr records between three shapes: the database table row, the DBO of the server
 * communication layer and the transfer DTO. Each direction has a single-record method that builds
 * a new target object with an object initializer. It also has a list method that runs that same
 * method over every element, keeping their order. The class holds no state, so one instance can
 * serve any number of calls in any order.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// The two interfaces pair row with DBO and DBO with DTO, and no method converts a row straight
    /// to a DTO. That path always passes through a DBO.
    /// </summary>
    public class DatenumwandlungServerMetabolischeChirurgie : IDatenumwandlungDatenbankBasisDBO<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr, QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO>, IDatenumwandlungDBODTO<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.bariatrDTO>
    {
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO UmwandlungDatenbankBasisDBO(QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr datensatzBasis)
        {
            // The same six properties are assigned in all four single-record methods. A column
            // added to the classes must be added to each initializer, or it stays at whatever the
            // target's constructor sets. A null argument throws NullReferenceException on the
            // first property read.
            return new QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO
                {
                    auf_dat = datensatzBasis.auf_dat, bariat_dat = datensatzBasis.bariat_dat, bariatfuz = datensatzBasis.bariatfuz, methode = datensatzBasis.methode, pat_nr = datensatzBasis.pat_nr, signatur = datensatzBasis.signatur
                };
        }

        public IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr> listeDatensatzBasis)
        {
            // ToList reads the sequence once into a list so that List.ConvertAll can be used. The
            // result is a new list of equal length and order: three rows give three DBOs, and an
            // empty sequence gives an empty list. A null element throws inside the single-record
            // method.
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }

        public QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr UmwandlungDBODatenbankBasis(QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO dboBasis)
        {
            return new QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr
                {
                    auf_dat = dboBasis.auf_dat, bariat_dat = dboBasis.bariat_dat, bariatfuz = dboBasis.bariatfuz, methode = dboBasis.methode, pat_nr = dboBasis.pat_nr, signatur = dboBasis.signatur
                };
        }

        public List<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr> UmwandlungListeDBODatenbankBasis(List<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO> listeDboBasis)
        {
            // ConvertAll is called on the argument itself, so a null list throws
            // NullReferenceException here, while the ToList calls in the other list methods throw
            // ArgumentNullException.
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        public QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.bariatrDTO dtoBasis)
        {
            return new QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO
                {
                    auf_dat = dtoBasis.auf_dat, bariat_dat = dtoBasis.bariat_dat, bariatfuz = dtoBasis.bariatfuz, methode = dtoBasis.methode, pat_nr = dtoBasis.pat_nr, signatur = dtoBasis.signatur
                };
        }

        public List<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.bariatrDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.bariatrDTO UmwandlungDBODTO(QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO dboBasis)
        {
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.bariatrDTO
                {
                    auf_dat = dboBasis.auf_dat, bariat_dat = dboBasis.bariat_dat, bariatfuz = dboBasis.bariatfuz, methode = dboBasis.methode, pat_nr = dboBasis.pat_nr, signatur = dboBasis.signatur
                };
        }

        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.bariatrDTO> UmwandlungListeDBODTO(IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.bariatrDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }
    }
}
