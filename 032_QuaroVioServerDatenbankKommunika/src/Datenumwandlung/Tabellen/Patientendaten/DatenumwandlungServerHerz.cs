using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Die Umwandlung der Daten für die Merkmalsklasse Herz
    /// </summary>
    public class DatenumwandlungServerHerz: IDatenumwandlungDatenbankBasisDBO<herz, herzDBO>, IDatenumwandlungDBODTO<herzDBO, herzDTO>
    {
        /// <summary>
        /// Umwandlung eines herzDatensatz in herzDBO für die Merkmalsklasse Herz
        /// </summary>
        /// <param name="datensatzBasis">das zurückgelieferte Datenbankobjekt</param>
        /// <returns>herzDBO</returns>
        public herzDBO UmwandlungDatenbankBasisDBO(herz datensatzBasis)
        {
            // All 24 herz fields are copied one to one. The member list must match in every
            // single-object method here, or the missing field disappears on that path only. A null
            // argument throws a NullReferenceException.
            return new herzDBO
                   {
                       angina = datensatzBasis.angina,
                       auf_dat = datensatzBasis.auf_dat,
                       echo_aneu = datensatzBasis.echo_aneu,
                       echo_hyp = datensatzBasis.echo_hyp,
                       echo_syst = datensatzBasis.echo_syst,
                       echo_wand = datensatzBasis.echo_wand,
                       ergo_ischa = datensatzBasis.ergo_ischa,
                       ergo_maxbe = datensatzBasis.ergo_maxbe,
                       ergo_puls = datensatzBasis.ergo_puls,
                       ergo_rrdia = datensatzBasis.ergo_rrdia,
                       ergo_rrsys = datensatzBasis.ergo_rrsys,
                       ergo_zeit = datensatzBasis.ergo_zeit,
                       fam_diab = datensatzBasis.fam_diab,
                       fam_hyper = datensatzBasis.fam_hyper,
                       fam_koron = datensatzBasis.fam_koron,
                       fam_schlag = datensatzBasis.fam_schlag,
                       grad_khk = datensatzBasis.grad_khk,
                       herz_datum = datensatzBasis.herz_datum,
                       herzfuz = datensatzBasis.herzfuz,
                       herzinfark = datensatzBasis.herzinfark,
                       pat_nr = datensatzBasis.pat_nr,
                       signatur = datensatzBasis.signatur,
                       ther_khk = datensatzBasis.ther_khk,
                       ther_stent = datensatzBasis.ther_stent
                   };
        }

        /// <summary>
        /// Umwandlung einer Liste von herz in Liste von herzDBO für die Merkmalsklasse Herz
        /// </summary>
        /// <param name="listeDatensatzBasis">Liste von herz</param>
        /// <returns>das umgewandelte Objekt </returns>
        public IList<herzDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<herz> listeDatensatzBasis)
        {
            // The sequence is enumerated once by ToList, so a deferred query does not run twice.
            // An empty input yields an empty list, and a null input throws ArgumentNullException.
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }
        
        /// <summary>
        /// Umwandlung eines herzDBO in herz
        /// </summary>
        /// <param name="dboBasis">das herzDBO Objekt</param>
        public herz UmwandlungDBODatenbankBasis(herzDBO dboBasis)
        {
            // This is the inverse of UmwandlungDatenbankBasisDBO. Any field omitted here reaches
            // the stored row as its type default, not as the value it had before.
            return new herz
                   {
                       angina = dboBasis.angina,
                       auf_dat = dboBasis.auf_dat,
                       echo_aneu = dboBasis.echo_aneu,
                       echo_hyp = dboBasis.echo_hyp,
                       echo_syst = dboBasis.echo_syst,
                       echo_wand = dboBasis.echo_wand,
                       ergo_ischa = dboBasis.ergo_ischa,
                       ergo_maxbe = dboBasis.ergo_maxbe,
                       ergo_puls = dboBasis.ergo_puls,
                       ergo_rrdia = dboBasis.ergo_rrdia,
                       ergo_rrsys = dboBasis.ergo_rrsys,
                       ergo_zeit = dboBasis.ergo_zeit,
                       fam_diab = dboBasis.fam_diab,
                       fam_hyper = dboBasis.fam_hyper,
                       fam_koron = dboBasis.fam_koron,
                       fam_schlag = dboBasis.fam_schlag,
                       grad_khk = dboBasis.grad_khk,
                       herz_datum = dboBasis.herz_datum,
                       herzfuz = dboBasis.herzfuz,
                       herzinfark = dboBasis.herzinfark,
                       pat_nr = dboBasis.pat_nr,
                       signatur = dboBasis.signatur,
                       ther_khk = dboBasis.ther_khk,
                       ther_stent = dboBasis.ther_stent
                   };
        }

        /// <summary>
        /// Umwandlung einer List von herzDBO in List von herz für die Merkmalsklasse Herz
        /// </summary>
        /// <param name="listeDboBasis">Eine Liste grundlegender DBO (Database Objects), enthält solche Elemente, die allgemeine Datenbankinteraktionen repräsentieren.</param>
        /// <returns>das umgewandelte Objekt</returns>
        public List<herz> UmwandlungListeDBODatenbankBasis(List<herzDBO> listeDboBasis)
        {
            // ConvertAll runs on the given list directly, so null is not guarded and throws a
            // NullReferenceException. The result keeps the input order.
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Umwandlung von herzDTO zu herzDBO für die Merkmalsklasse Herz.  
        /// Zuständig für die Datenkonversion für Datenübergabe in einem Dienst
        /// </summary>
        /// <param name="dtoBasis"> das herzDTO Objekt </param>
        /// <returns> herzDBO </returns>
        public herzDBO UmwandlungDTODBO(herzDTO dtoBasis)
        {
            // Client-supplied values, pat_nr included, are copied without any checks. Validation
            // must happen before this call.
            return new herzDBO
                   {
                       angina = dtoBasis.angina,
                       auf_dat = dtoBasis.auf_dat,
                       echo_aneu = dtoBasis.echo_aneu,
                       echo_hyp = dtoBasis.echo_hyp,
                       echo_syst = dtoBasis.echo_syst,
                       echo_wand = dtoBasis.echo_wand,
                       ergo_ischa = dtoBasis.ergo_ischa,
                       ergo_maxbe = dtoBasis.ergo_maxbe,
                       ergo_puls = dtoBasis.ergo_puls,
                       ergo_rrdia = dtoBasis.ergo_rrdia,
                       ergo_rrsys = dtoBasis.ergo_rrsys,
                       ergo_zeit = dtoBasis.ergo_zeit,
                       fam_diab = dtoBasis.fam_diab,
                       fam_hyper = dtoBasis.fam_hyper,
                       fam_koron = dtoBasis.fam_koron,
                       fam_schlag = dtoBasis.fam_schlag,
                       grad_khk = dtoBasis.grad_khk,
                       herz_datum = dtoBasis.herz_datum,
                       herzfuz = dtoBasis.herzfuz,
                       herzinfark = dtoBasis.herzinfark,
                       pat_nr = dtoBasis.pat_nr,
                       signatur = dtoBasis.signatur,
                       ther_khk = dtoBasis.ther_khk,
                       ther_stent = dtoBasis.ther_stent
                   };
        }

        /// <summary>
        /// Umwandlung einer List von herzDTO in List von herzDBO für die Merkmalsklasse Herz
        /// </summary>
        /// <param name="listeDtoBasis">das herzDTO Objekte Liste</param>
        /// <returns>das umgewandelte Objekt List von herzDBO</returns>
        public List<herzDBO> UmwandlungListeDTODBO(List<herzDTO> listeDtoBasis)
        {
            // The ToList call copies a List into a new List before conversion, and that copy has
            // no effect on the result.
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Umwandlung von herzDBO zu herzDTO für die Merkmalsklasse Herz
        /// </summary>
        /// <param name="dboBasis"> herzDBO </param>
        /// <returns> herzDTO </returns>
        public herzDTO UmwandlungDBODTO(herzDBO dboBasis)
        {
            // The field set must equal that of UmwandlungDTODBO so that herz data survives a
            // client round trip unchanged.
            return new herzDTO
                   {
                       angina = dboBasis.angina,
                       auf_dat = dboBasis.auf_dat,
                       echo_aneu = dboBasis.echo_aneu,
                       echo_hyp = dboBasis.echo_hyp,
                       echo_syst = dboBasis.echo_syst,
                       echo_wand = dboBasis.echo_wand,
                       ergo_ischa = dboBasis.ergo_ischa,
                       ergo_maxbe = dboBasis.ergo_maxbe,
                       ergo_puls = dboBasis.ergo_puls,
                       ergo_rrdia = dboBasis.ergo_rrdia,
                       ergo_rrsys = dboBasis.ergo_rrsys,
                       ergo_zeit = dboBasis.ergo_zeit,
                       fam_diab = dboBasis.fam_diab,
                       fam_hyper = dboBasis.fam_hyper,
                       fam_koron = dboBasis.fam_koron,
                       fam_schlag = dboBasis.fam_schlag,
                       grad_khk = dboBasis.grad_khk,
                       herz_datum = dboBasis.herz_datum,
                       herzfuz = dboBasis.herzfuz,
                       herzinfark = dboBasis.herzinfark,
                       pat_nr = dboBasis.pat_nr,
                       signatur = dboBasis.signatur,
                       ther_khk = dboBasis.ther_khk,
                       ther_stent = dboBasis.ther_stent
                   };
        }

        /// <summary>
        /// Umwandlung einer IList von herzDBO in IList von herzDTO für die Merkmalsklasse Herz
        /// </summary>
        /// <param name="listeDboBasis">die herzDBO Objekte Liste</param>
        /// <returns>das umgewandelte Objekt List von herzDTO</returns>
        public IList<herzDTO> UmwandlungListeDBODTO(IList<herzDBO> listeDboBasis)
        {
            // ToList turns the IList into a List to get ConvertAll. It also lets any IList
            // implementation be passed in.
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }
    }
}
