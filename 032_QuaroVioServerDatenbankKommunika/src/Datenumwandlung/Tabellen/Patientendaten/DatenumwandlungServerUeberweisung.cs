/*
 * Maps uberweis records between three shapes: uberweis, uberweisDBO and uberweisDTO. The DBO is
 * the only shape that both others convert to and from. Every single-record method builds a new
 * target and copies the same 45 properties into it by name, in the same order. The list methods
 * apply their single-record counterpart to each element. A stored uberweis reaches a DTO in two
 * steps, UmwandlungDatenbankBasisDBO then UmwandlungDBODTO, and a DTO returns through
 * UmwandlungDTODBO then UmwandlungDBODatenbankBasis. No state is kept between calls, so the order
 * of calls does not matter.
 */
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Datenbank.Datenkontrakt.Datenumwandlung;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// One class serves both interfaces, and the shared uberweisDBO type parameter links the
    /// uberweis-side conversions to the transfer-side ones.
    /// </summary>
    public class DatenumwandlungServerUeberweisung : IDatenumwandlungDatenbankBasisDBO<uberweis, uberweisDBO>, IDatenumwandlungDBODTO<uberweisDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.uberweisDTO>
    {
        /// <summary>
        /// Copies the entity into a fresh DBO one property at a time. Anything not named below
        /// stays at the DBO's constructor default, so a new property of uberweis only reaches
        /// callers once it is added here and in the three mappings that follow. hba1cziel and
        /// zielhba1c are separate properties, each copied to its namesake, and the same holds for
        /// ophtal and ophthalv.
        /// </summary>
        public uberweisDBO UmwandlungDatenbankBasisDBO(uberweis datensatzBasis)
        {
            return new uberweisDBO()
            {
                albueber = datensatzBasis.albueber,
                auf_dat = datensatzBasis.auf_dat,
                augenarzt = datensatzBasis.augenarzt,
                awechsel = datensatzBasis.awechsel,
                bz_mess = datensatzBasis.bz_mess,
                bz_wert = datensatzBasis.bz_wert,
                datenext = datensatzBasis.datenext,
                diab_symp = datensatzBasis.diab_symp,
                diabstat = datensatzBasis.diabstat,
                diabstatv = datensatzBasis.diabstatv,
                ernber = datensatzBasis.ernber,
                fussein = datensatzBasis.fussein,
                fussintv = datensatzBasis.fussintv,
                fussueber = datensatzBasis.fussueber,
                hausarzt = datensatzBasis.hausarzt,
                hba1cziel = datensatzBasis.hba1cziel,
                intervall = datensatzBasis.intervall,
                khdiabet = datensatzBasis.khdiabet,
                khfolge = datensatzBasis.khfolge,
                m_behfuss = datensatzBasis.m_behfuss,
                m_behfussv = datensatzBasis.m_behfussv,
                oggt = datensatzBasis.oggt,
                ophtal = datensatzBasis.ophtal,
                ophthalv = datensatzBasis.ophthalv,
                pat_nr = datensatzBasis.pat_nr,
                pulsueber = datensatzBasis.pulsueber,
                rrziel = datensatzBasis.rrziel,
                schw_gepl = datensatzBasis.schw_gepl,
                schwerpkt = datensatzBasis.schwerpkt,
                sensueber = datensatzBasis.sensueber,
                signatur = datensatzBasis.signatur,
                sonst_begl = datensatzBasis.sonst_begl,
                sppnein = datensatzBasis.sppnein,
                tabak = datensatzBasis.tabak,
                training = datensatzBasis.training,
                ueberakut = datensatzBasis.ueberakut,
                ueberfuss = datensatzBasis.ueberfuss,
                uebernein = datensatzBasis.uebernein,
                ueberpaed = datensatzBasis.ueberpaed,
                ueberreha = datensatzBasis.ueberreha,
                ueberschwa = datensatzBasis.ueberschwa,
                uebersonst = datensatzBasis.uebersonst,
                ueberspp = datensatzBasis.ueberspp,
                vertreter = datensatzBasis.vertreter,
                zielhba1c = datensatzBasis.zielhba1c
            };
        }

        /// <summary>
        /// Accepts any IEnumerable, including a deferred LINQ query. ToList runs such a query
        /// exactly once, right here, before any conversion starts. An empty source yields an empty
        /// list, and a null source throws in ToList.
        /// </summary>
        public IList<uberweisDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uberweis> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Reverses UmwandlungDatenbankBasisDBO over the same 45 properties. A record taken entity
        /// to DBO and back carries each copied property's value through, while any other property
        /// of the new uberweis is left at its default.
        /// </summary>
        public uberweis UmwandlungDBODatenbankBasis(uberweisDBO dboBasis)
        {
            return new uberweis()
            {
                albueber = dboBasis.albueber,
                auf_dat = dboBasis.auf_dat,
                augenarzt = dboBasis.augenarzt,
                awechsel = dboBasis.awechsel,
                bz_mess = dboBasis.bz_mess,
                bz_wert = dboBasis.bz_wert,
                datenext = dboBasis.datenext,
                diab_symp = dboBasis.diab_symp,
                diabstat = dboBasis.diabstat,
                diabstatv = dboBasis.diabstatv,
                ernber = dboBasis.ernber,
                fussein = dboBasis.fussein,
                fussintv = dboBasis.fussintv,
                fussueber = dboBasis.fussueber,
                hausarzt = dboBasis.hausarzt,
                hba1cziel = dboBasis.hba1cziel,
                intervall = dboBasis.intervall,
                khdiabet = dboBasis.khdiabet,
                khfolge = dboBasis.khfolge,
                m_behfuss = dboBasis.m_behfuss,
                m_behfussv = dboBasis.m_behfussv,
                oggt = dboBasis.oggt,
                ophtal = dboBasis.ophtal,
                ophthalv = dboBasis.ophthalv,
                pat_nr = dboBasis.pat_nr,
                pulsueber = dboBasis.pulsueber,
                rrziel = dboBasis.rrziel,
                schw_gepl = dboBasis.schw_gepl,
                schwerpkt = dboBasis.schwerpkt,
                sensueber = dboBasis.sensueber,
                signatur = dboBasis.signatur,
                sonst_begl = dboBasis.sonst_begl,
                sppnein = dboBasis.sppnein,
                tabak = dboBasis.tabak,
                training = dboBasis.training,
                ueberakut = dboBasis.ueberakut,
                ueberfuss = dboBasis.ueberfuss,
                uebernein = dboBasis.uebernein,
                ueberpaed = dboBasis.ueberpaed,
                ueberreha = dboBasis.ueberreha,
                ueberschwa = dboBasis.ueberschwa,
                uebersonst = dboBasis.uebersonst,
                ueberspp = dboBasis.ueberspp,
                vertreter = dboBasis.vertreter,
                zielhba1c = dboBasis.zielhba1c
            };
        }

        public List<uberweis> UmwandlungListeDBODatenbankBasis(List<uberweisDBO> listeDboBasis)
        {
            // ConvertAll runs on the given List directly and returns a new List of the same length
            // and order. A null element is passed as it is to UmwandlungDBODatenbankBasis, which
            // reads its members.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Turns a DTO into a DBO, the first of the two steps needed to get from uberweisDTO to
        /// uberweis. The property list must stay in step with the other three mappings.
        /// </summary>
        public uberweisDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.uberweisDTO dtoBasis)
        {
            return new uberweisDBO()
            {
                albueber = dtoBasis.albueber,
                auf_dat = dtoBasis.auf_dat,
                augenarzt = dtoBasis.augenarzt,
                awechsel = dtoBasis.awechsel,
                bz_mess = dtoBasis.bz_mess,
                bz_wert = dtoBasis.bz_wert,
                datenext = dtoBasis.datenext,
                diab_symp = dtoBasis.diab_symp,
                diabstat = dtoBasis.diabstat,
                diabstatv = dtoBasis.diabstatv,
                ernber = dtoBasis.ernber,
                fussein = dtoBasis.fussein,
                fussintv = dtoBasis.fussintv,
                fussueber = dtoBasis.fussueber,
                hausarzt = dtoBasis.hausarzt,
                hba1cziel = dtoBasis.hba1cziel,
                intervall = dtoBasis.intervall,
                khdiabet = dtoBasis.khdiabet,
                khfolge = dtoBasis.khfolge,
                m_behfuss = dtoBasis.m_behfuss,
                m_behfussv = dtoBasis.m_behfussv,
                oggt = dtoBasis.oggt,
                ophtal = dtoBasis.ophtal,
                ophthalv = dtoBasis.ophthalv,
                pat_nr = dtoBasis.pat_nr,
                pulsueber = dtoBasis.pulsueber,
                rrziel = dtoBasis.rrziel,
                schw_gepl = dtoBasis.schw_gepl,
                schwerpkt = dtoBasis.schwerpkt,
                sensueber = dtoBasis.sensueber,
                signatur = dtoBasis.signatur,
                sonst_begl = dtoBasis.sonst_begl,
                sppnein = dtoBasis.sppnein,
                tabak = dtoBasis.tabak,
                training = dtoBasis.training,
                ueberakut = dtoBasis.ueberakut,
                ueberfuss = dtoBasis.ueberfuss,
                uebernein = dtoBasis.uebernein,
                ueberpaed = dtoBasis.ueberpaed,
                ueberreha = dtoBasis.ueberreha,
                ueberschwa = dtoBasis.ueberschwa,
                uebersonst = dtoBasis.uebersonst,
                ueberspp = dtoBasis.ueberspp,
                vertreter = dtoBasis.vertreter,
                zielhba1c = dtoBasis.zielhba1c
            };
        }

        public List<uberweisDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.uberweisDTO> listeDtoBasis)
        {
            // ToList first makes a new list from the given List, and ConvertAll then returns
            // another new list. The caller's list is not modified.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Final step of the path from uberweis to DTO. It reads only the DBO, so any change made
        /// to the DBO after UmwandlungDatenbankBasisDBO is what the DTO receives.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.uberweisDTO UmwandlungDBODTO(uberweisDBO dboBasis)
        {
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.uberweisDTO()
            {
                albueber = dboBasis.albueber,
                auf_dat = dboBasis.auf_dat,
                augenarzt = dboBasis.augenarzt,
                awechsel = dboBasis.awechsel,
                bz_mess = dboBasis.bz_mess,
                bz_wert = dboBasis.bz_wert,
                datenext = dboBasis.datenext,
                diab_symp = dboBasis.diab_symp,
                diabstat = dboBasis.diabstat,
                diabstatv = dboBasis.diabstatv,
                ernber = dboBasis.ernber,
                fussein = dboBasis.fussein,
                fussintv = dboBasis.fussintv,
                fussueber = dboBasis.fussueber,
                hausarzt = dboBasis.hausarzt,
                hba1cziel = dboBasis.hba1cziel,
                intervall = dboBasis.intervall,
                khdiabet = dboBasis.khdiabet,
                khfolge = dboBasis.khfolge,
                m_behfuss = dboBasis.m_behfuss,
                m_behfussv = dboBasis.m_behfussv,
                oggt = dboBasis.oggt,
                ophtal = dboBasis.ophtal,
                ophthalv = dboBasis.ophthalv,
                pat_nr = dboBasis.pat_nr,
                pulsueber = dboBasis.pulsueber,
                rrziel = dboBasis.rrziel,
                schw_gepl = dboBasis.schw_gepl,
                schwerpkt = dboBasis.schwerpkt,
                sensueber = dboBasis.sensueber,
                signatur = dboBasis.signatur,
                sonst_begl = dboBasis.sonst_begl,
                sppnein = dboBasis.sppnein,
                tabak = dboBasis.tabak,
                training = dboBasis.training,
                ueberakut = dboBasis.ueberakut,
                ueberfuss = dboBasis.ueberfuss,
                uebernein = dboBasis.uebernein,
                ueberpaed = dboBasis.ueberpaed,
                ueberreha = dboBasis.ueberreha,
                ueberschwa = dboBasis.ueberschwa,
                uebersonst = dboBasis.uebersonst,
                ueberspp = dboBasis.ueberspp,
                vertreter = dboBasis.vertreter,
                zielhba1c = dboBasis.zielhba1c
            };
        }

        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.uberweisDTO> UmwandlungListeDBODTO(IList<uberweisDBO> listeDboBasis)
        {
            // IList offers no ConvertAll, so ToList first copies the elements into a List. For
            // example, an IList holding two DBOs yields two DTOs in the same order, returned as a
            // List behind the IList type.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
