using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten;
using QuaroVio.Datenbank.Verwaltung.Konfigurationswerte;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.AllgemeineDaten;
using QuaroVio.Server.Allgemein.Funktionen.Sitzungsbehandlung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Datenbank.Datenkontrakt.Datenbank.Views.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Views.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.Patientendaten
{
    /// <summary>
    /// Konvertiert Fotos von einzelnen Patient*innen auf verschiedene Datenebenen
    /// </summary>
    public class DatenumwandlungServerUebersichtFotos : IDatenumwandlungDatenbankBasisDBO<uebersicht_fotos, uebersicht_fotosDBO>, IDatenumwandlungDBODTO<uebersicht_fotosDBO, uebersicht_fotosDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO<uebersicht_fotos, uebersicht_fotosDBO>

        /// <summary>
        /// Umwandlung der datenbankbasis zur komuikationsbasis
        /// </summary>
        /// <param name="datensatzBasis">als datebanken-basis gepackter-daten-satz</param>
        /// <returns>als dbo-gepackten-daten-satz</returns>
        public uebersicht_fotosDBO UmwandlungDatenbankBasisDBO(uebersicht_fotos datensatzBasis)
        {
            // The database record holds bemerkung as a converter object, not a plain string. The
            // cast reads the wrapped InitialerWert.Wert, so the DBO carries plain text. If
            // bemerkung holds any type other than WertKonvertierer<WertDatenbank<string>, string>,
            // the cast throws InvalidCastException. If it is null, reading InitialerWert throws
            // NullReferenceException. auf_dat, foto_id, foto_name and pat_nr are copied unchanged.
            return new uebersicht_fotosDBO()
                   {
                       // aeltester Datensatz der zu den Fotos hinterlegt worden ist
                       auf_dat = datensatzBasis.auf_dat,
                       bemerkung = ((WertKonvertierer<WertDatenbank<string>, string>) datensatzBasis.bemerkung).InitialerWert.Wert,
                       // Foto-ID
                       foto_id = datensatzBasis.foto_id,
                       // Dateiname des Fotos inkl. Dateiendung
                       foto_name = datensatzBasis.foto_name,
                       // PAT-NR
                       pat_nr = datensatzBasis.pat_nr
                   };
        }

        /// <summary>
        /// Umwandlung der datenbankbasis-list zur komuikationsbasis-list
        /// </summary>
        /// <param name="listeDatensatzBasis">als datenbank-basis gepackte-daten-list</param>
        /// <returns>als dbo-gepackte-daten-list</returns>
        public IList<uebersicht_fotosDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_fotos> listeDatensatzBasis)
        {
            // ToList copies the input first, so the result is a new list that does not share
            // storage with the caller's sequence. ConvertAll keeps order and count: three records
            // in give three DBOs in the same positions. An empty input gives an empty list. A null
            // input makes ToList throw ArgumentNullException.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion

        #region IDatenumwandlungDBODatenbankBasis<uebersicht_fotosDBO, uebersicht_fotos>

        /// <summary>
        /// Umwandlung der kominikationsbasis zur datenbankbasis
        /// </summary>
        /// <param name="dboBasis"></param>
        /// <returns>als datenbank-basis gepackter-daten-satz</returns>
        public uebersicht_fotos UmwandlungDBODatenbankBasis(uebersicht_fotosDBO dboBasis)
        {
            // This is the reverse of UmwandlungDatenbankBasisDBO. The plain bemerkung text is
            // wrapped in a new WertDatenbank<string> inside a VerschluesselungTextKonvertierer, so
            // the database side always gets a converter object and never a raw string.
            // UmwandlungDatenbankBasisDBO later casts that object back, so the wrapper type here
            // must stay compatible with that cast.
            return new uebersicht_fotos()
                   {
                       // aeltester Datensatz der zu den Fotos hinterlegt worden ist
                       auf_dat = dboBasis.auf_dat,
                       bemerkung = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.bemerkung)),
                       // Foto-ID
                       foto_id = dboBasis.foto_id,
                       // Dateiname des Fotos inkl. Dateiendung
                       foto_name = dboBasis.foto_name,
                       // PAT-NR
                       pat_nr = dboBasis.pat_nr
                   };
        }

        /// <summary>
        /// Umwandlung der kominikationsbasis-list zur datenbankbasis-list
        /// </summary>
        /// <param name="listeDboBasis"></param>
        /// <returns>als datenbank-basis gepackte-daten-list</returns>
        public List<uebersicht_fotos> UmwandlungListeDBODatenbankBasis(List<uebersicht_fotosDBO> listeDboBasis)
        {
            // ConvertAll is called directly on the caller's list without ToList, but it still
            // returns a new list in the same order. A null list throws NullReferenceException here
            // instead of ArgumentNullException.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion

        #region IDatenumwandlungDBODTO<uebersicht_fotosDBO, uebersicht_fotosDTO>

        /// <summary>
        /// Umwandlung der dto-basis zur kominikationsbasis
        /// </summary>
        /// <param name="dtoBasis">als dbo-gepackter-daten-satz</param>
        /// <returns></returns>
        public uebersicht_fotosDBO UmwandlungDTODBO(uebersicht_fotosDTO dtoBasis)
        {
            // Both DTO and DBO carry bemerkung as plain text, so every field is copied unchanged
            // with no converter involved. Wrapping only happens at the database boundary.
            return new uebersicht_fotosDBO()
                   {
                       // aeltester Datensatz der zu den Fotos hinterlegt worden ist
                       auf_dat = dtoBasis.auf_dat,
                       bemerkung = dtoBasis.bemerkung,
                       // Foto-ID
                       foto_id = dtoBasis.foto_id,
                       // Dateiname des Fotos inkl. Dateiendung
                       foto_name = dtoBasis.foto_name,
                       // PAT-NR
                       pat_nr = dtoBasis.pat_nr
                   };
        }

        /// <summary>
        /// Umwandlung der dto-basis-list zur kominikationsbasis-list
        /// </summary>
        /// <param name="listeDtoBasis">als dbo-gepackte-daten-list</param>
        /// <returns></returns>
        public List<uebersicht_fotosDBO> UmwandlungListeDTODBO(List<uebersicht_fotosDTO> listeDtoBasis)
        {
            // ToList on a List<T> makes an extra copy before ConvertAll. The result keeps order
            // and count, and it is empty for empty input.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        #endregion

        #region IDatenumwandlungDBODTO<uebersicht_fotosDBO, uebersicht_fotosDTO>

        /// <summary>
        /// Umwandlung der dto-basis zur komuikationsbasis
        /// </summary>
        /// <param name="dboBasis">als dbo-gepackter-daten-satz</param>
        /// <returns></returns>
        public uebersicht_fotosDTO UmwandlungDBODTO(uebersicht_fotosDBO dboBasis)
        {
            // Plain field copy from DBO to DTO. bemerkung is passed through as the text that
            // UmwandlungDatenbankBasisDBO already unwrapped.
            return new uebersicht_fotosDTO()
                   {
                       // aeltester Datensatz der zu den Fotos hinterlegt worden ist
                       auf_dat = dboBasis.auf_dat,
                       bemerkung = dboBasis.bemerkung,
                       // Foto-ID
                       foto_id = dboBasis.foto_id,
                       // Dateiname des Fotos inkl. Dateiendung
                       foto_name = dboBasis.foto_name,
                       // PAT-NR
                       pat_nr = dboBasis.pat_nr
                   };
        }

        /// <summary>
        /// Umwandlung der dto-basis-list zur komuikationsbasis-list
        /// </summary>
        /// <param name="listeDboBasis">als dbo-gepackte-daten-list</param>
        /// <returns></returns>
        public IList<uebersicht_fotosDTO> UmwandlungListeDBODTO(IList<uebersicht_fotosDBO> listeDboBasis)
        {
            // ToList turns the IList into a List so that ConvertAll is available. A null argument
            // throws ArgumentNullException.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
