/*
 * Converts fotos records between the database entity, the DBO and the DTO. Only bemerkung changes
 * form. The entity holds it as a VerschluesselungTextKonvertierer around a WertDatenbank<string>,
 * while the DBO and DTO hold it as a plain value. The other seven fields (art, auf_dat, foto_id,
 * foto_name, foto_pfad, pat_nr, signatur) are assigned as they are in every direction. List
 * methods delegate each element to the single-record methods through List.ConvertAll.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerFotodokumentation : IDatenumwandlungDatenbankBasisDBO<fotos, fotosDBO>,
        IDatenumwandlungDBODTO<fotosDBO, fotosDTO>
    {
        /// <summary>
        /// bemerkung is read through InitialerWert.Wert without a null check, so an entity whose
        /// bemerkung converter is null makes this throw NullReferenceException. The seven other
        /// fields are assigned directly.
        /// </summary>
        public fotosDBO UmwandlungDatenbankBasisDBO(fotos datensatzBasis)
        {
            fotosDBO rueckgabeDatensatz = new fotosDBO()
            {
                art = datensatzBasis.art,
                auf_dat = datensatzBasis.auf_dat,
                bemerkung = datensatzBasis.bemerkung.InitialerWert.Wert,
                foto_id = datensatzBasis.foto_id,
                foto_name = datensatzBasis.foto_name,
                foto_pfad = datensatzBasis.foto_pfad,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur
            };

            return rueckgabeDatensatz;
        }

        public IList<fotosDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<fotos> listeDatensatzBasis)
        {
            IList<fotosDBO> rueckgabeDatensatz = listeDatensatzBasis.ToList()
                .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            return rueckgabeDatensatz;
        }

        /// <summary>
        /// Only bemerkung gets new wrapper objects. A null bemerkung is still wrapped, passing null
        /// into WertDatenbank&lt;string&gt;.
        /// </summary>
        public fotos UmwandlungDBODatenbankBasis(fotosDBO dboBasis)
        {
            fotos rueckgabeDatensatz = new fotos()
            {
                art = dboBasis.art,
                auf_dat = dboBasis.auf_dat,
                bemerkung = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.bemerkung)),
                foto_id = dboBasis.foto_id,
                foto_name = dboBasis.foto_name,
                foto_pfad = dboBasis.foto_pfad,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur
            };

            return rueckgabeDatensatz;
        }

        /// <summary>
        /// Called directly on the argument, so a null list throws NullReferenceException. An empty
        /// list yields an empty result.
        /// </summary>
        public List<fotos> UmwandlungListeDBODatenbankBasis(List<fotosDBO> listeDboBasis)
        {
            List<fotos> rueckgabeDatensatz = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));

            return rueckgabeDatensatz;
        }

        /// <summary>
        /// DTO and DBO both hold bemerkung as plain text, so this method and UmwandlungDBODTO are
        /// direct field copies. Adding a field means updating all four single-record mappings.
        /// </summary>
        public fotosDBO UmwandlungDTODBO(fotosDTO dtoBasis)
        {
            fotosDBO rueckgabeDatensatz = new fotosDBO()
            {
                art = dtoBasis.art,
                auf_dat = dtoBasis.auf_dat,
                bemerkung = dtoBasis.bemerkung,
                foto_id = dtoBasis.foto_id,
                foto_name = dtoBasis.foto_name,
                foto_pfad = dtoBasis.foto_pfad,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur
            };

            return rueckgabeDatensatz;
        }

        public List<fotosDBO> UmwandlungListeDTODBO(List<fotosDTO> listeDtoBasis)
        {
            List<fotosDBO> rueckgabeDatensatz =
                listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO((x)));

            return rueckgabeDatensatz;
        }

        public fotosDTO UmwandlungDBODTO(fotosDBO dboBasis)
        {
            return new fotosDTO()
            {
                art = dboBasis.art,
                auf_dat = dboBasis.auf_dat,
                bemerkung = dboBasis.bemerkung,
                foto_id = dboBasis.foto_id,
                foto_name = dboBasis.foto_name,
                foto_pfad = dboBasis.foto_pfad,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur
            };
        }

        /// <summary>
        /// ToList builds a fresh list before ConvertAll, so the returned list is never the input
        /// instance, and one DBO in gives one DTO out.
        /// </summary>
        public IList<fotosDTO> UmwandlungListeDBODTO(IList<fotosDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
