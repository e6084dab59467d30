/*
 * Converts dpv_arzt records between the database entity, the DBO and the DTO. In the entity every
 * field except a_id is held as a VerschluesselungTextKonvertierer built around a
 * WertDatenbank<string>, while the DBO and DTO carry plain values. The entity/DBO pair therefore
 * unwraps or wraps those eleven fields, and the DBO/DTO pair copies all twelve fields unchanged.
 * List methods pass each element through the matching single-record method via List.ConvertAll,
 * keeping order and count. No state is kept between calls.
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
    public class DatenumwandlungServerEmpfaengerArzt : IDatenumwandlungDatenbankBasisDBO<dpv_arzt, dpv_arztDBO>,
        IDatenumwandlungDBODTO<dpv_arztDBO, dpv_arztDTO>
    {
        /// <summary>
        /// Each text field is read through InitialerWert.Wert with no check beforehand, so a null
        /// converter or a null InitialerWert on any of the eleven fields throws
        /// NullReferenceException. Only a_id is taken over directly.
        /// </summary>
        public dpv_arztDBO UmwandlungDatenbankBasisDBO(dpv_arzt datensatzBasis)
        {
            dpv_arztDBO rueckgabeDatensatz = new dpv_arztDBO()
            {
                a_anrede = datensatzBasis.a_anrede.InitialerWert.Wert,
                a_fax = datensatzBasis.a_fax.InitialerWert.Wert,
                a_id = datensatzBasis.a_id,
                a_inst = datensatzBasis.a_inst.InitialerWert.Wert,
                a_land = datensatzBasis.a_land.InitialerWert.Wert,
                a_nname = datensatzBasis.a_nname.InitialerWert.Wert,
                a_ort = datensatzBasis.a_ort.InitialerWert.Wert,
                a_plz = datensatzBasis.a_plz.InitialerWert.Wert,
                a_strasse = datensatzBasis.a_strasse.InitialerWert.Wert,
                a_tel = datensatzBasis.a_tel.InitialerWert.Wert,
                a_titel = datensatzBasis.a_titel.InitialerWert.Wert,
                a_vname = datensatzBasis.a_vname.InitialerWert.Wert
            };

            return rueckgabeDatensatz;
        }

        public IList<dpv_arztDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<dpv_arzt> listeDatensatzBasis)
        {
            IList<dpv_arztDBO> rueckgabeDatensatz = listeDatensatzBasis.ToList()
                .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            return rueckgabeDatensatz;
        }

        /// <summary>
        /// A new WertDatenbank&lt;string&gt; and a new VerschluesselungTextKonvertierer are created
        /// for each of the eleven text fields, so the returned entity shares no wrapper objects
        /// with any other entity. Only a_id is assigned as is. Null strings are handed to the
        /// wrappers unchecked.
        /// </summary>
        public dpv_arzt UmwandlungDBODatenbankBasis(dpv_arztDBO dboBasis)
        {
            dpv_arzt rueckgabeDatensatz = new dpv_arzt()
            {
                a_anrede = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_anrede)),
                a_fax = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_fax)),
                a_id = dboBasis.a_id,
                a_inst = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_inst)),
                a_land = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_land)),
                a_nname = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_nname)),
                a_ort = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_ort)),
                a_plz = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_plz)),
                a_strasse = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_strasse)),
                a_tel = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_tel)),
                a_titel = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_titel)),
                a_vname = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.a_vname))
            };

            return rueckgabeDatensatz;
        }

        /// <summary>
        /// ConvertAll runs directly on the argument, so a null list throws NullReferenceException.
        /// Each element goes through UmwandlungDBODatenbankBasis and so gets its own freshly
        /// created wrappers.
        /// </summary>
        public List<dpv_arzt> UmwandlungListeDBODatenbankBasis(List<dpv_arztDBO> listeDboBasis)
        {
            List<dpv_arzt> rueckgabeDatensatz = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));

            return rueckgabeDatensatz;
        }

        /// <summary>
        /// A field added to the DBO must be listed here, in UmwandlungDBODTO and in both entity
        /// mappings. A field left out of an initializer is simply not set in the result.
        /// </summary>
        public dpv_arztDBO UmwandlungDTODBO(dpv_arztDTO dtoBasis)
        {
            dpv_arztDBO rueckgabeDatensatz = new dpv_arztDBO()
            {
                a_anrede = dtoBasis.a_anrede,
                a_fax = dtoBasis.a_fax,
                a_id = dtoBasis.a_id,
                a_inst = dtoBasis.a_inst,
                a_land = dtoBasis.a_land,
                a_nname = dtoBasis.a_nname,
                a_ort = dtoBasis.a_ort,
                a_plz = dtoBasis.a_plz,
                a_strasse = dtoBasis.a_strasse,
                a_tel = dtoBasis.a_tel,
                a_titel = dtoBasis.a_titel,
                a_vname = dtoBasis.a_vname
            };

            return rueckgabeDatensatz;
        }

        /// <summary>
        /// ToList first copies the input into a new list, and ConvertAll then maps that list
        /// element by element, so two DTOs in give two DBOs in the same order.
        /// </summary>
        public List<dpv_arztDBO> UmwandlungListeDTODBO(List<dpv_arztDTO> listeDtoBasis)
        {
            List<dpv_arztDBO> rueckgabeDatensatz =
                listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO((x)));

            return rueckgabeDatensatz;
        }

        public dpv_arztDTO UmwandlungDBODTO(dpv_arztDBO dboBasis)
        {
            return new dpv_arztDTO()
            {
                a_anrede = dboBasis.a_anrede,
                a_fax = dboBasis.a_fax,
                a_id = dboBasis.a_id,
                a_inst = dboBasis.a_inst,
                a_land = dboBasis.a_land,
                a_nname = dboBasis.a_nname,
                a_ort = dboBasis.a_ort,
                a_plz = dboBasis.a_plz,
                a_strasse = dboBasis.a_strasse,
                a_tel = dboBasis.a_tel,
                a_titel = dboBasis.a_titel,
                a_vname = dboBasis.a_vname
            };
        }

        /// <summary>
        /// The result is always a new List&lt;dpv_arztDTO&gt;, even when the argument already is
        /// one, because ToList builds a fresh copy before ConvertAll runs.
        /// </summary>
        public IList<dpv_arztDTO> UmwandlungListeDBODTO(IList<dpv_arztDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
