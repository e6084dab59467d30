/*
 * Maps kostentraeger records between the database entity, kostentraegerDBO and kostentraegerDTO,
 * along the same entity, DBO, DTO path as the kickcovid conversions. k_id is the only member
 * copied straight between entity and DBO. The entity holds k_name, k_ort, k_plz and k_strasse each
 * in a converter object, while DBO and DTO hold them as plain values, so both entity-side methods
 * unwrap or rewrap four members. DBO and DTO convert by direct assignment.
 */
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerKostentraeger
        : IDatenumwandlungDatenbankBasisDBO<Daten.Datenbank.Tabellen.Patientendaten.kostentraeger, Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO>,
          IDatenumwandlungDBODTO<Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kostentraegerDTO>
    {
        /// <summary>
        /// Each of the four text members is cast to
        /// WertKonvertierer&lt;WertDatenbank&lt;string&gt;, string&gt; and reduced to its
        /// InitialerWert.Wert, so all four must hold such a converter. k_id passes through
        /// unchanged.
        /// </summary>
        public Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO UmwandlungDatenbankBasisDBO(Daten.Datenbank.Tabellen.Patientendaten.kostentraeger datensatzBasis)
        {
            return new Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO()
            {
                k_id = datensatzBasis.k_id,
                k_name = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.k_name).InitialerWert.Wert,
                k_ort = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.k_ort).InitialerWert.Wert,
                k_plz = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.k_plz).InitialerWert.Wert,
                k_strasse = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.k_strasse).InitialerWert.Wert,
            };
        }

        /// <summary>
        /// Copies the sequence with ToList and then converts each element in order. Empty input
        /// yields an empty list, and a null sequence throws ArgumentNullException.
        /// </summary>
        public IList<Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<Daten.Datenbank.Tabellen.Patientendaten.kostentraeger> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public Daten.Datenbank.Tabellen.Patientendaten.kostentraeger UmwandlungDBODatenbankBasis(Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO dboBasis)
        {
            // Builds a separate WertDatenbank<string> and VerschluesselungTextKonvertierer for
            // each text member, so the four members never share a wrapper instance.
            return new Daten.Datenbank.Tabellen.Patientendaten.kostentraeger()
            {
                k_id = dboBasis.k_id,
                k_name = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.k_name)),
                k_ort = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.k_ort)),
                k_plz = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.k_plz)),
                k_strasse = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.k_strasse)),
            };
        }

        public List<Daten.Datenbank.Tabellen.Patientendaten.kostentraeger> UmwandlungListeDBODatenbankBasis(List<Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO> listeDboBasis)
        {
            // Calls ConvertAll on the list itself, without the ToList copy the other list methods
            // make, so a null list gives NullReferenceException.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        public Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kostentraegerDTO dtoBasis)
        {
            // No wrapping between DTO and DBO: all five members, text members included, are
            // assigned as they are.
            return new Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO()
            {
                k_id = dtoBasis.k_id,
                k_name = dtoBasis.k_name,
                k_ort = dtoBasis.k_ort,
                k_plz = dtoBasis.k_plz,
                k_strasse = dtoBasis.k_strasse,
            };
        }

        public List<Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kostentraegerDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kostentraegerDTO UmwandlungDBODTO(Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO dboBasis)
        {
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kostentraegerDTO()
            {
                k_id = dboBasis.k_id,
                k_name = dboBasis.k_name,
                k_ort = dboBasis.k_ort,
                k_plz = dboBasis.k_plz,
                k_strasse = dboBasis.k_strasse,
            };
        }

        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.kostentraegerDTO> UmwandlungListeDBODTO(IList<Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO> listeDboBasis)
        {
            // Copies the IList with ToList, then maps each element through UmwandlungDBODTO into a
            // new list of the same order.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
