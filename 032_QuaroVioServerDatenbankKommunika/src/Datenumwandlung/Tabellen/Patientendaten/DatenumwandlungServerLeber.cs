/*
 * Moves leber records between the database entity leber, leberDBO and leberDTO by assigning each
 * named property from the source to a newly created target. Entity and DTO are linked only through
 * the DBO: entity to DTO runs UmwandlungDatenbankBasisDBO and then UmwandlungDBODTO, and DTO to
 * entity runs UmwandlungDTODBO and then UmwandlungDBODatenbankBasis. The four list methods run the
 * matching single-record method over each element and return a new list in the same order. No
 * state is kept between calls.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerLeber : IDatenumwandlungDatenbankBasisDBO<leber, leberDBO>, IDatenumwandlungDBODTO<leberDBO, leberDTO>
    {
        /// <summary>
        /// Assigns every listed property one to one, min/max pairs such as atem_min and atem_max
        /// included, without comparing them. The new DBO carries whatever the entity holds, and
        /// properties not listed stay at their defaults. A null entity throws
        /// NullReferenceException at the first read.
        /// </summary>
        public leberDBO UmwandlungDatenbankBasisDBO(leber datensatzBasis)
        {
            leberDBO leberDBO = new leberDBO
            {
                atem_max = datensatzBasis.atem_max,
                atem_min = datensatzBasis.atem_min,
                auf_dat = datensatzBasis.auf_dat,
                axilla = datensatzBasis.axilla,
                exsp_max = datensatzBasis.exsp_max,
                exsp_min = datensatzBasis.exsp_min,
                genitaet = datensatzBasis.genitaet,
                gros = datensatzBasis.gros,
                insp_max = datensatzBasis.insp_max,
                insp_min = datensatzBasis.insp_min,
                lwinkel = datensatzBasis.lwinkel,
                medio_cla = datensatzBasis.medio_cla,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
                sternal = datensatzBasis.sternal,
                venen = datensatzBasis.venen,
                verteilung = datensatzBasis.verteilung
            };
            return leberDBO;
        }

        public IList<leberDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<leber> listeDatensatzBasis)
        {
            // ToList enumerates the source once before ConvertAll runs. With two entities in, two
            // DBOs come out at the same positions. An empty source gives an empty list. A null
            // element reaches UmwandlungDatenbankBasisDBO and throws there.
            List<leberDBO> listeAugenDBO = listeDatensatzBasis.ToList()
                .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            return listeAugenDBO;
        }

        /// <summary>
        /// Mirrors UmwandlungDatenbankBasisDBO with the same property list. A property added to
        /// leber or leberDBO must be added in both methods, and in the DTO pair below, for it to
        /// survive a full round trip.
        /// </summary>
        public leber UmwandlungDBODatenbankBasis(leberDBO dboBasis)
        {
            leber leberBasis = new leber
            {
                atem_max = dboBasis.atem_max,
                atem_min = dboBasis.atem_min,
                auf_dat = dboBasis.auf_dat,
                axilla = dboBasis.axilla,
                exsp_max = dboBasis.exsp_max,
                exsp_min = dboBasis.exsp_min,
                genitaet = dboBasis.genitaet,
                gros = dboBasis.gros,
                insp_max = dboBasis.insp_max,
                insp_min = dboBasis.insp_min,
                lwinkel = dboBasis.lwinkel,
                medio_cla = dboBasis.medio_cla,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                sternal = dboBasis.sternal,
                venen = dboBasis.venen,
                verteilung = dboBasis.verteilung
            };
            return leberBasis;
        }

        public List<leber> UmwandlungListeDBODatenbankBasis(List<leberDBO> listeDboBasis)
        {
            // ConvertAll is called on the argument itself. A null list throws
            // NullReferenceException, and an empty list yields an empty result.
            List<leber> listeLeber = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
            return listeLeber;
        }

        /// <summary>
        /// Copies a DTO into a new DBO without validation. For example, an atem_min larger than
        /// atem_max is passed through as it is.
        /// </summary>
        public leberDBO UmwandlungDTODBO(leberDTO dtoBasis)
        {
            leberDBO leberDBO = new leberDBO
            {
                atem_max = dtoBasis.atem_max,
                atem_min = dtoBasis.atem_min,
                auf_dat = dtoBasis.auf_dat,
                axilla = dtoBasis.axilla,
                exsp_max = dtoBasis.exsp_max,
                exsp_min = dtoBasis.exsp_min,
                genitaet = dtoBasis.genitaet,
                gros = dtoBasis.gros,
                insp_max = dtoBasis.insp_max,
                insp_min = dtoBasis.insp_min,
                lwinkel = dtoBasis.lwinkel,
                medio_cla = dtoBasis.medio_cla,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
                sternal = dtoBasis.sternal,
                venen = dtoBasis.venen,
                verteilung = dtoBasis.verteilung
            };
            return leberDBO;
        }

        public List<leberDBO> UmwandlungListeDTODBO(List<leberDTO> listeDtoBasis)
        {
            List<leberDBO> listeLeberDBO = listeDtoBasis.ToList()
                .ConvertAll(x => UmwandlungDTODBO(x));

            return listeLeberDBO;
        }

        /// <summary>
        /// No property is dropped or derived, so within the listed set the DTO matches the DBO
        /// field for field.
        /// </summary>
        public leberDTO UmwandlungDBODTO(leberDBO dboBasis)
        {
            leberDTO leber = new leberDTO
            {
                atem_max = dboBasis.atem_max,
                atem_min = dboBasis.atem_min,
                auf_dat = dboBasis.auf_dat,
                axilla = dboBasis.axilla,
                exsp_max = dboBasis.exsp_max,
                exsp_min = dboBasis.exsp_min,
                genitaet = dboBasis.genitaet,
                gros = dboBasis.gros,
                insp_max = dboBasis.insp_max,
                insp_min = dboBasis.insp_min,
                lwinkel = dboBasis.lwinkel,
                medio_cla = dboBasis.medio_cla,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                sternal = dboBasis.sternal,
                venen = dboBasis.venen,
                verteilung = dboBasis.verteilung
            };
            return leber;
        }

        public IList<leberDTO> UmwandlungListeDBODTO(IList<leberDBO> listeDboBasis)
        {
            // Converts the IList to a List so ConvertAll can be used. The caller gets a new list,
            // and the input list is not modified.
            List<leberDTO> listeLeberDTO = listeDboBasis.ToList().
                ConvertAll(x => UmwandlungDBODTO(x));
            return listeLeberDTO;
        }
    }
}
