using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Die Umwandlung der Daten für die Merkmalsklasse Gehirn
    /// </summary>
    public class DatenumwandlungServerGehirn: IDatenumwandlungDatenbankBasisDBO<gehirn, gehirnDBO>, IDatenumwandlungDBODTO<gehirnDBO, gehirnDTO>
    {
        /// <summary>
        /// Umwandlung eines gehirn-Datensatzes in gehirnDBO für die Merkmalsklasse Gehirn
        /// </summary>
        /// <param name="datensatzBasis">das zurückgelieferte Datenbankobjekt</param>
        /// <returns>gehirnDBO</returns>
        public gehirnDBO UmwandlungDatenbankBasisDBO(gehirn datensatzBasis)
        {
            // Every field is copied one to one with no conversion, so gehirn, gehirnDBO and
            // gehirnDTO must keep the same field names and compatible types. A field added to one
            // of them and not listed here is silently dropped, because an object initializer only
            // sets the members it names. A null datensatzBasis throws a NullReferenceException at
            // the first member access, so callers must filter nulls out first.
            return new gehirnDBO
            {
                auf_dat = datensatzBasis.auf_dat,
                insul_fuzz = datensatzBasis.insul_fuzz,
                pat_nr = datensatzBasis.pat_nr,
                prind_fuzz = datensatzBasis.prind_fuzz,
                signatur = datensatzBasis.signatur,
                sono_accli = datensatzBasis.sono_accli,
                sono_accre = datensatzBasis.sono_accre,
                sono_aceli = datensatzBasis.sono_aceli,
                sono_acere = datensatzBasis.sono_acere,
                sono_acili = datensatzBasis.sono_acili,
                sono_acire = datensatzBasis.sono_acire,
                sono_avli = datensatzBasis.sono_avli,
                sono_avre = datensatzBasis.sono_avre,
                sono_intim = datensatzBasis.sono_intim,
                sono_zeitp = datensatzBasis.sono_zeitp,
                sonograph = datensatzBasis.sonograph,
                tia_fuzz = datensatzBasis.tia_fuzz,
                zent_insdt = datensatzBasis.zent_insdt,
                zent_insul = datensatzBasis.zent_insul,
                zent_pridt = datensatzBasis.zent_pridt,
                zent_prind = datensatzBasis.zent_prind,
                zent_tia = datensatzBasis.zent_tia,
                zent_tiadt = datensatzBasis.zent_tiadt
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von gehirn in Liste von gehirnDBO für die Merkmalsklasse Gehirn
        /// </summary>
        /// <param name="listeDatensatzBasis">Liste von gehirn</param>
        /// <returns>das umgewandelte Objekt </returns>
        public IList<gehirnDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<gehirn> listeDatensatzBasis)
        {
            // ToList materializes the sequence once before converting, so a deferred query is run
            // a single time here and not again by later readers of the result. An empty input
            // gives an empty list, and a null input throws an ArgumentNullException from ToList.
            // The result is a new List, so adding to or removing from it leaves the source
            // untouched.
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Umwandlung eines gehirnDBO in gehirn für die Merkmalsklasse Gehirn
        /// </summary>
        /// <param name="dboBasis">das gehirnDBO Objekt</param>
        public gehirn UmwandlungDBODatenbankBasis(gehirnDBO dboBasis)
        {
            // This is the inverse of UmwandlungDatenbankBasisDBO and has to list the same fields.
            // Otherwise a row read and written back loses every field that is missing here.
            // Reference-typed values such as signatur are shared with the source object, not
            // copied.
            return new gehirn
            {
                auf_dat = dboBasis.auf_dat,
                insul_fuzz = dboBasis.insul_fuzz,
                pat_nr = dboBasis.pat_nr,
                prind_fuzz = dboBasis.prind_fuzz,
                signatur = dboBasis.signatur,
                sono_accli = dboBasis.sono_accli,
                sono_accre = dboBasis.sono_accre,
                sono_aceli = dboBasis.sono_aceli,
                sono_acere = dboBasis.sono_acere,
                sono_acili = dboBasis.sono_acili,
                sono_acire = dboBasis.sono_acire,
                sono_avli = dboBasis.sono_avli,
                sono_avre = dboBasis.sono_avre,
                sono_intim = dboBasis.sono_intim,
                sono_zeitp = dboBasis.sono_zeitp,
                sonograph = dboBasis.sonograph,
                tia_fuzz = dboBasis.tia_fuzz,
                zent_insdt = dboBasis.zent_insdt,
                zent_insul = dboBasis.zent_insul,
                zent_pridt = dboBasis.zent_pridt,
                zent_prind = dboBasis.zent_prind,
                zent_tia = dboBasis.zent_tia,
                zent_tiadt = dboBasis.zent_tiadt
            };
        }
        /// <summary>
        /// Umwandlung einer List von gehirnDBO in List von gehirn für die Merkmalsklasse Gehirn
        /// </summary>
        /// <param name="listeDboBasis">Eine Liste grundlegender DBO (Database Objects), enthält solche Elemente, die allgemeine Datenbankinteraktionen repräsentieren.</param>
        /// <returns>das umgewandelte Objekt</returns>
        public List<gehirn> UmwandlungListeDBODatenbankBasis(List<gehirnDBO> listeDboBasis)
        {
            // ConvertAll is called directly on the given List, so a null list throws a
            // NullReferenceException here, not an ArgumentNullException. The output keeps the
            // input order and has the same count, including for an empty list.
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Umwandlung von gehirnDTO zu gehirnDBO für die Merkmalsklasse Gehirn.  
        /// Zuständig für die Datenkonversion für Datenübergabe in einem Dienst
        /// </summary>
        /// <param name="dtoBasis"> das gehirnDTO Objekt </param>
        /// <returns> gehirnDBO </returns>
        public gehirnDBO UmwandlungDTODBO(gehirnDTO dtoBasis)
        {
            // Values arriving from a client are taken over as they are, pat_nr included. This
            // method checks nothing, so any validation or patient-ownership check has to happen
            // before it is called.
            return new gehirnDBO
            {
                auf_dat = dtoBasis.auf_dat,
                insul_fuzz = dtoBasis.insul_fuzz,
                pat_nr = dtoBasis.pat_nr,
                prind_fuzz = dtoBasis.prind_fuzz,
                signatur = dtoBasis.signatur,
                sono_accli = dtoBasis.sono_accli,
                sono_accre = dtoBasis.sono_accre,
                sono_aceli = dtoBasis.sono_aceli,
                sono_acere = dtoBasis.sono_acere,
                sono_acili = dtoBasis.sono_acili,
                sono_acire = dtoBasis.sono_acire,
                sono_avli = dtoBasis.sono_avli,
                sono_avre = dtoBasis.sono_avre,
                sono_intim = dtoBasis.sono_intim,
                sono_zeitp = dtoBasis.sono_zeitp,
                sonograph = dtoBasis.sonograph,
                tia_fuzz = dtoBasis.tia_fuzz,
                zent_insdt = dtoBasis.zent_insdt,
                zent_insul = dtoBasis.zent_insul,
                zent_pridt = dtoBasis.zent_pridt,
                zent_prind = dtoBasis.zent_prind,
                zent_tia = dtoBasis.zent_tia,
                zent_tiadt = dtoBasis.zent_tiadt
            };
        }

        /// <summary>
        /// Umwandlung einer List von gehirnDTO in List von gehirnDBO für die Merkmalsklasse Gehirn
        /// </summary>
        /// <param name="listeDtoBasis">das gehirnDTO Objekte Liste</param>
        /// <returns>das umgewandelte Objekt List von gehirnDBO</returns>
        public List<gehirnDBO> UmwandlungListeDTODBO(List<gehirnDTO> listeDtoBasis)
        {
            // The input is already a List, so ToList only makes a shallow copy before ConvertAll.
            // The result is the same as calling ConvertAll on the input directly.
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Umwandlung von gehirnDBO zu gehirnDTO für die Merkmalsklasse Gehirn
        /// </summary>
        /// <param name="dboBasis"> gehirnDBO </param>
        /// <returns> gehirnDTO </returns>
        public gehirnDTO UmwandlungDBODTO(gehirnDBO dboBasis)
        {
            // This has to stay field-for-field identical to UmwandlungDTODBO so that an object
            // sent to a client and sent back arrives unchanged.
            return new gehirnDTO
            {
                auf_dat = dboBasis.auf_dat,
                insul_fuzz = dboBasis.insul_fuzz,
                pat_nr = dboBasis.pat_nr,
                prind_fuzz = dboBasis.prind_fuzz,
                signatur = dboBasis.signatur,
                sono_accli = dboBasis.sono_accli,
                sono_accre = dboBasis.sono_accre,
                sono_aceli = dboBasis.sono_aceli,
                sono_acere = dboBasis.sono_acere,
                sono_acili = dboBasis.sono_acili,
                sono_acire = dboBasis.sono_acire,
                sono_avli = dboBasis.sono_avli,
                sono_avre = dboBasis.sono_avre,
                sono_intim = dboBasis.sono_intim,
                sono_zeitp = dboBasis.sono_zeitp,
                sonograph = dboBasis.sonograph,
                tia_fuzz = dboBasis.tia_fuzz,
                zent_insdt = dboBasis.zent_insdt,
                zent_insul = dboBasis.zent_insul,
                zent_pridt = dboBasis.zent_pridt,
                zent_prind = dboBasis.zent_prind,
                zent_tia = dboBasis.zent_tia,
                zent_tiadt = dboBasis.zent_tiadt
            };
        }

        /// <summary>
        /// Umwandlung einer IList von gehirnDBO in IList von gehirnDTO für die Merkmalsklasse Gehirn
        /// </summary>
        /// <param name="listeDboBasis">die gehirnDBO Objekte Liste</param>
        /// <returns>das umgewandelte Objekt List von gehirnDTO</returns>
        public IList<gehirnDTO> UmwandlungListeDBODTO(IList<gehirnDBO> listeDboBasis)
        {
            // ToList is needed here because IList has no ConvertAll. It also means any IList
            // implementation, such as an array, is accepted.
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }
    }
}
