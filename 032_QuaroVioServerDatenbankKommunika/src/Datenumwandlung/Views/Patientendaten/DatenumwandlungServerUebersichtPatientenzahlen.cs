using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten;
using QuaroVio.Datenbank.Verwaltung.Konfigurationswerte;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.AllgemeineDaten;
using QuaroVio.Server.Allgemein.Funktionen.Sitzungsbehandlung;
using QuaroVio.Server.Datenbank.Datenkontrakt.Datenbank.Views.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Views.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.Patientendaten
{
    /// <summary>
    /// Konvertiert Gesamtzahlen der Patient*innen auf verschiedene Datenebenen
    /// </summary>
    public class DatenumwandlungServerUebersichtPatientenzahlen : IDatenumwandlungDatenbankBasisDBO<uebersicht_pat_zahlen, uebersicht_pat_zahlenDBO>, IDatenumwandlungDBODTO<uebersicht_pat_zahlenDBO, uebersicht_pat_zahlenDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO<uebersicht_pat_zahlen, uebersicht_pat_zahlenDBO>

        /// <summary>
        /// Umwandlung der datenbankbasis zur komuikationsbasis
        /// </summary>
        /// <param name="datensatzBasis">als datebanken-basis gepackter-daten-satz</param>
        /// <returns>als dbo-gepackten-daten-satz</returns>
        public uebersicht_pat_zahlenDBO UmwandlungDatenbankBasisDBO(uebersicht_pat_zahlen datensatzBasis)
        {
            // This view has no wrapped text fields, so every value is copied unchanged and no cast
            // can fail here. The three counts anz_t1, anz_t2 and anz_t3 stay separate and are not
            // summed. For example, 4, 7 and 2 for one year stay 4, 7 and 2, not 13.
            return new uebersicht_pat_zahlenDBO()
                   {
                       // Anzahl der Patient*innen der Qualitätsstufe 1 im angegeben Jahr
                       anz_t1 = datensatzBasis.anz_t1,
                       // Anzahl der Patient*innen der Qualitätsstufe 2 im angegeben Jahr
                       anz_t2 = datensatzBasis.anz_t2,
                       // Anzahl der Patient*innen der Qualitätsstufe 3 im angegeben Jahr
                       anz_t3 = datensatzBasis.anz_t3,
                       // Jahr der aktiven Patient*innen
                       jahr = datensatzBasis.jahr,
                       // ID
                       pz_id = datensatzBasis.pz_id
                   };
        }

        /// <summary>
        /// Umwandlung der datenbankbasis-list zur komuikationsbasis-list
        /// </summary>
        /// <param name="listeDatensatzBasis">als datenbank-basis gepackte-daten-list</param>
        /// <returns>als dbo-gepackte-daten-list</returns>
        public IList<uebersicht_pat_zahlenDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_pat_zahlen> listeDatensatzBasis)
        {
            // Copies and maps the records in their original order, for example one entry per jahr
            // as delivered. An empty input gives an empty list, and a null input throws
            // ArgumentNullException.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion

        #region IDatenumwandlungDBODatenbankBasis<uebersicht_pat_zahlenDBO, uebersicht_pat_zahlen>

        /// <summary>
        /// Umwandlung der kominikationsbasis zur datenbankbasis
        /// </summary>
        /// <param name="dboBasis"></param>
        /// <returns>als datenbank-basis gepackter-daten-satz</returns>
        public uebersicht_pat_zahlen UmwandlungDBODatenbankBasis(uebersicht_pat_zahlenDBO dboBasis)
        {
            // Exact mirror of the forward mapping. Since no field is wrapped, converting DB to DBO
            // and back yields equal values for all five fields.
            return new uebersicht_pat_zahlen()
                   {
                       // Anzahl der Patient*innen der Qualitätsstufe 1 im angegeben Jahr
                       anz_t1 = dboBasis.anz_t1,
                       // Anzahl der Patient*innen der Qualitätsstufe 2 im angegeben Jahr
                       anz_t2 = dboBasis.anz_t2,
                       // Anzahl der Patient*innen der Qualitätsstufe 3 im angegeben Jahr
                       anz_t3 = dboBasis.anz_t3,
                       // Jahr der aktiven Patient*innen
                       jahr = dboBasis.jahr,
                       // ID
                       pz_id = dboBasis.pz_id
                   };
        }

        /// <summary>
        /// Umwandlung der kominikationsbasis-list zur datenbankbasis-list
        /// </summary>
        /// <param name="listeDboBasis"></param>
        /// <returns>als datenbank-basis gepackte-daten-list</returns>
        public List<uebersicht_pat_zahlen> UmwandlungListeDBODatenbankBasis(List<uebersicht_pat_zahlenDBO> listeDboBasis)
        {
            // Maps the caller's list directly into a new list in the same order. A null list
            // throws NullReferenceException.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion

        #region IDatenumwandlungDBODTO<uebersicht_pat_zahlenDBO, uebersicht_pat_zahlenDTO>

        /// <summary>
        /// Umwandlung der dto-basis zur kominikationsbasis
        /// </summary>
        /// <param name="dtoBasis">als dbo-gepackter-daten-satz</param>
        /// <returns></returns>
        public uebersicht_pat_zahlenDBO UmwandlungDTODBO(uebersicht_pat_zahlenDTO dtoBasis)
        {
            // Field-for-field copy. The counts and jahr are not checked or recalculated, so
            // whatever the DTO carries reaches the DBO as is.
            return new uebersicht_pat_zahlenDBO()
                   {
                       // Anzahl der Patient*innen der Qualitätsstufe 1 im angegeben Jahr
                       anz_t1 = dtoBasis.anz_t1,
                       // Anzahl der Patient*innen der Qualitätsstufe 2 im angegeben Jahr
                       anz_t2 = dtoBasis.anz_t2,
                       // Anzahl der Patient*innen der Qualitätsstufe 3 im angegeben Jahr
                       anz_t3 = dtoBasis.anz_t3,
                       // Jahr der aktiven Patient*innen
                       jahr = dtoBasis.jahr,
                       // ID
                       pz_id = dtoBasis.pz_id
                   };
        }

        /// <summary>
        /// Umwandlung der dto-basis-list zur kominikationsbasis-list
        /// </summary>
        /// <param name="listeDtoBasis">als dbo-gepackte-daten-list</param>
        /// <returns></returns>
        public List<uebersicht_pat_zahlenDBO> UmwandlungListeDTODBO(List<uebersicht_pat_zahlenDTO> listeDtoBasis)
        {
            // The extra ToList copy leaves the caller's list untouched. Order and count are kept.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        #endregion

        #region IDatenumwandlungDBODTO<uebersicht_pat_zahlenDBO, uebersicht_pat_zahlenDTO>

        /// <summary>
        /// Umwandlung der dto-basis zur komuikationsbasis
        /// </summary>
        /// <param name="dboBasis">als dbo-gepackter-daten-satz</param>
        /// <returns></returns>
        public uebersicht_pat_zahlenDTO UmwandlungDBODTO(uebersicht_pat_zahlenDBO dboBasis)
        {
            // Field-for-field copy to the transfer object. The counts are passed through without
            // any aggregation.
            return new uebersicht_pat_zahlenDTO()
                   {
                       // Anzahl der Patient*innen der Qualitätsstufe 1 im angegeben Jahr
                       anz_t1 = dboBasis.anz_t1,
                       // Anzahl der Patient*innen der Qualitätsstufe 2 im angegeben Jahr
                       anz_t2 = dboBasis.anz_t2,
                       // Anzahl der Patient*innen der Qualitätsstufe 3 im angegeben Jahr
                       anz_t3 = dboBasis.anz_t3,
                       // Jahr der aktiven Patient*innen
                       jahr = dboBasis.jahr,
                       // ID
                       pz_id = dboBasis.pz_id
                   };
        }

        /// <summary>
        /// Umwandlung der dto-basis-list zur komuikationsbasis-list
        /// </summary>
        /// <param name="listeDboBasis">als dbo-gepackte-daten-list</param>
        /// <returns></returns>
        public IList<uebersicht_pat_zahlenDTO> UmwandlungListeDBODTO(IList<uebersicht_pat_zahlenDBO> listeDboBasis)
        {
            // The IList is copied into a List for ConvertAll. The result keeps order and is empty
            // for empty input.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
