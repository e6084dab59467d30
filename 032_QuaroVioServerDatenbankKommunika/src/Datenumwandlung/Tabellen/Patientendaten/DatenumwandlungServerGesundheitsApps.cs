using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Die Umwandlung der Daten für die Merkmalsklasse GesundheitsApps
    /// </summary>
    public class DatenumwandlungServerGesundheitsApps : IDatenumwandlungDatenbankBasisDBO<therapps, therappsDBO>, IDatenumwandlungDBODTO<therappsDBO, therappsDTO>
    {
        /// <summary>
        /// Umwandlung eines therappsDatensatz in therappsDBO für die Merkmalsklasse GesundheitsApps
        /// </summary>
        /// <param name="datensatzBasis">das zurückgelieferte Datenbankobjekt</param>
        /// <returns>therappsDBO</returns>
        public therappsDBO UmwandlungDatenbankBasisDBO(therapps datensatzBasis)
        {
            // This is a one-to-one copy of all therapps fields, and the same list must appear in
            // all four single-object methods of this class. A field missing from any one of them
            // is lost without an error on that path. A null argument throws on the first member
            // access.
            return new therappsDBO
            {
                adhere = datensatzBasis.adhere,
                auf_dat = datensatzBasis.auf_dat,
                esysta = datensatzBasis.esysta,
                glucura = datensatzBasis.glucura,
                hellobet = datensatzBasis.hellobet,
                liva = datensatzBasis.liva,
                mebix = datensatzBasis.mebix,
                mydosec = datensatzBasis.mydosec,
                oviva = datensatzBasis.oviva,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
                unahealth = datensatzBasis.unahealth,
                videaakt = datensatzBasis.videaakt,
                vitadio = datensatzBasis.vitadio,
                zanadio = datensatzBasis.zanadio
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von therapps in Liste von therappsDBO für die Merkmalsklasse GesundheitsApps
        /// </summary>
        /// <param name="listeDatensatzBasis">Liste von therapps</param>
        /// <returns>das umgewandelte Objekt </returns>
        public IList<therappsDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<therapps> listeDatensatzBasis)
        {
            // The enumerable is materialized once with ToList, so a deferred database query runs a
            // single time. A null input throws ArgumentNullException, and an empty input gives an
            // empty list.
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }
        
        /// <summary>
        /// Umwandlung eines therappsDBO in therapps
        /// </summary>
        /// <param name="dboBasis">das therappsDBO Objekt</param>
        public therapps UmwandlungDBODatenbankBasis(therappsDBO dboBasis)
        {
            // This is the inverse of UmwandlungDatenbankBasisDBO. A field left out here is written
            // back as its default value when the row is stored.
            return new therapps
                   {
                       adhere = dboBasis.adhere,
                       auf_dat = dboBasis.auf_dat,
                       esysta = dboBasis.esysta,
                       glucura = dboBasis.glucura,
                       hellobet = dboBasis.hellobet,
                       liva = dboBasis.liva,
                       mebix = dboBasis.mebix,
                       mydosec = dboBasis.mydosec,
                       oviva = dboBasis.oviva,
                       pat_nr = dboBasis.pat_nr,
                       signatur = dboBasis.signatur,
                       unahealth = dboBasis.unahealth,
                       videaakt = dboBasis.videaakt,
                       vitadio = dboBasis.vitadio,
                       zanadio = dboBasis.zanadio
                   };
        }

        /// <summary>
        /// Umwandlung einer List von therappsDBO in List von therapps für die Merkmalsklasse GesundheitsApps
        /// </summary>
        /// <param name="listeDboBasis">Eine Liste grundlegender DBO (Database Objects), enthält solche Elemente, die allgemeine Datenbankinteraktionen repräsentieren.</param>
        /// <returns>das umgewandelte Objekt</returns>
        public List<therapps> UmwandlungListeDBODatenbankBasis(List<therappsDBO> listeDboBasis)
        {
            // This calls ConvertAll on the caller's List itself, so a null list fails with a
            // NullReferenceException. Order and count are preserved.
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Umwandlung von therappsDTO zu therappsDBO für die Merkmalsklasse GesundheitsApps.  
        /// Zuständig für die Datenkonversion für Datenübergabe in einem Dienst
        /// </summary>
        /// <param name="dtoBasis"> das therappsDTO Objekt </param>
        /// <returns> therappsDBO </returns>
        public therappsDBO UmwandlungDTODBO(therappsDTO dtoBasis)
        {
            // Client values, including pat_nr and signatur, are taken over unchecked. Any checks
            // belong to the caller.
            return new therappsDBO
                   {
                       adhere = dtoBasis.adhere,
                       auf_dat = dtoBasis.auf_dat,
                       esysta = dtoBasis.esysta,
                       glucura = dtoBasis.glucura,
                       hellobet = dtoBasis.hellobet,
                       liva = dtoBasis.liva,
                       mebix = dtoBasis.mebix,
                       mydosec = dtoBasis.mydosec,
                       oviva = dtoBasis.oviva,
                       pat_nr = dtoBasis.pat_nr,
                       signatur = dtoBasis.signatur,
                       unahealth = dtoBasis.unahealth,
                       videaakt = dtoBasis.videaakt,
                       vitadio = dtoBasis.vitadio,
                       zanadio = dtoBasis.zanadio
                   };
        }

        /// <summary>
        /// Umwandlung einer List von therappsDTO in List von therappsDBO für die Merkmalsklasse GesundheitsApps
        /// </summary>
        /// <param name="listeDtoBasis">das therappsDTO Objekte Liste</param>
        /// <returns>das umgewandelte Objekt List von therappsDBO</returns>
        public List<therappsDBO> UmwandlungListeDTODBO(List<therappsDTO> listeDtoBasis)
        {
            // ToList makes a redundant shallow copy of a list that is already a List, but it does
            // not change the result.
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Umwandlung von therappsDBO zu therappsDTO für die Merkmalsklasse GesundheitsApps
        /// </summary>
        /// <param name="dboBasis"> therappsDBO </param>
        /// <returns> therappsDTO </returns>
        public therappsDTO UmwandlungDBODTO(therappsDBO dboBasis)
        {
            // This must mirror UmwandlungDTODBO so that a DTO round trip through the server
            // preserves every field.
            return new therappsDTO
                   {
                       adhere = dboBasis.adhere,
                       auf_dat = dboBasis.auf_dat,
                       esysta = dboBasis.esysta,
                       glucura = dboBasis.glucura,
                       hellobet = dboBasis.hellobet,
                       liva = dboBasis.liva,
                       mebix = dboBasis.mebix,
                       mydosec = dboBasis.mydosec,
                       oviva = dboBasis.oviva,
                       pat_nr = dboBasis.pat_nr,
                       signatur = dboBasis.signatur,
                       unahealth = dboBasis.unahealth,
                       videaakt = dboBasis.videaakt,
                       vitadio = dboBasis.vitadio,
                       zanadio = dboBasis.zanadio
                   };
        }

        /// <summary>
        /// Umwandlung einer IList von therappsDBO in IList von therappsDTO für die Merkmalsklasse GesundheitsApps
        /// </summary>
        /// <param name="listeDboBasis">die therappsDBO Objekte Liste</param>
        /// <returns>das umgewandelte Objekt List von therappsDTO</returns>
        public IList<therappsDTO> UmwandlungListeDBODTO(IList<therappsDBO> listeDboBasis)
        {
            // The IList is converted with ToList because ConvertAll is only defined on List. That
            // makes arrays and other IList types acceptable input.
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }
    }
}
