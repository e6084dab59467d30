/*
 * Converts minimalins records between the database row, the server DBO and the transfer DTO,
 * copying every property name-for-name with no change of value. The row/DBO pair comes from one
 * interface and the DBO/DTO pair from the other, so data moves row to DBO to DTO or back the other
 * way, never row to DTO directly. Each list method delegates element by element to the matching
 * single-record method, so all mapping rules live in the four initializers. The class keeps no
 * state between calls.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerMinimaldokumentation : IDatenumwandlungDatenbankBasisDBO<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins, QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO>, IDatenumwandlungDBODTO<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.minimalinsDTO>
    {
        public QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO UmwandlungDatenbankBasisDBO(QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins datensatzBasis)
        {
            // Every property is assigned straight across, and no value is checked, converted or
            // defaulted. A null or out-of-range field in the source arrives unchanged in the
            // target. Each assignment compiles only while the source and target property types are
            // compatible. Changing a column's type in one class therefore means changing it in the
            // other classes too. A null record throws NullReferenceException on the first property
            // read.
            return new QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO
                {
                    auf_dat = datensatzBasis.auf_dat, b_anz_inj = datensatzBasis.b_anz_inj, b_ges_alt = datensatzBasis.b_ges_alt, b_ges_be = datensatzBasis.b_ges_be, b_ges_kal = datensatzBasis.b_ges_kal, b_ges_verz = datensatzBasis.b_ges_verz, b_praep = datensatzBasis.b_praep, b_pumpe = datensatzBasis.b_pumpe, b_typ_alt = datensatzBasis.b_typ_alt, b_typ_verz = datensatzBasis.b_typ_verz, bolr_b = datensatzBasis.bolr_b, bolr_e = datensatzBasis.bolr_e, dosausl = datensatzBasis.dosausl, e_anz_inj = datensatzBasis.e_anz_inj, e_ges_alt = datensatzBasis.e_ges_alt, e_ges_be = datensatzBasis.e_ges_be, e_ges_kal = datensatzBasis.e_ges_kal, e_ges_verz = datensatzBasis.e_ges_verz, e_praep = datensatzBasis.e_praep, e_pumpe = datensatzBasis.e_pumpe, e_typ_alt = datensatzBasis.e_typ_alt, e_typ_verz = datensatzBasis.e_typ_verz, gkhausl = datensatzBasis.gkhausl, hybr_b = datensatzBasis.hybr_b, hybr_cl = datensatzBasis.hybr_cl, hybr_e = datensatzBasis.hybr_e, ins_abw = datensatzBasis.ins_abw, lgs = datensatzBasis.lgs, lgs_b = datensatzBasis.lgs_b, lgs_e = datensatzBasis.lgs_e, oaps = datensatzBasis.oaps, osaid_b = datensatzBasis.osaid_b, osaid_e = datensatzBasis.osaid_e, pat_nr = datensatzBasis.pat_nr, plgs = datensatzBasis.plgs, plgs_b = datensatzBasis.plgs_b, plgs_e = datensatzBasis.plgs_e, signatur = datensatzBasis.signatur, sup = datensatzBasis.sup, sup_b = datensatzBasis.sup_b, sup_e = datensatzBasis.sup_e
                };
        }

        public IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins> listeDatensatzBasis)
        {
            // If the argument is a deferred LINQ query, ToList runs it here, exactly once.
            // ConvertAll then maps each row in order, so five rows give five DBOs at the same
            // positions. An empty sequence gives an empty list.
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }

        public QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins UmwandlungDBODatenbankBasis(QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO dboBasis)
        {
            // This maps the same property set as UmwandlungDatenbankBasisDBO, in reverse. A row
            // converted to a DBO and back therefore holds equal values in all of these properties.
            // Any property of the row class not named here keeps what its constructor sets,
            // because the initializer never touches it.
            return new QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins
                {
                    auf_dat = dboBasis.auf_dat, b_anz_inj = dboBasis.b_anz_inj, b_ges_alt = dboBasis.b_ges_alt, b_ges_be = dboBasis.b_ges_be, b_ges_kal = dboBasis.b_ges_kal, b_ges_verz = dboBasis.b_ges_verz, b_praep = dboBasis.b_praep, b_pumpe = dboBasis.b_pumpe, b_typ_alt = dboBasis.b_typ_alt, b_typ_verz = dboBasis.b_typ_verz, bolr_b = dboBasis.bolr_b, bolr_e = dboBasis.bolr_e, dosausl = dboBasis.dosausl, e_anz_inj = dboBasis.e_anz_inj, e_ges_alt = dboBasis.e_ges_alt, e_ges_be = dboBasis.e_ges_be, e_ges_kal = dboBasis.e_ges_kal, e_ges_verz = dboBasis.e_ges_verz, e_praep = dboBasis.e_praep, e_pumpe = dboBasis.e_pumpe, e_typ_alt = dboBasis.e_typ_alt, e_typ_verz = dboBasis.e_typ_verz, gkhausl = dboBasis.gkhausl, hybr_b = dboBasis.hybr_b, hybr_cl = dboBasis.hybr_cl, hybr_e = dboBasis.hybr_e, ins_abw = dboBasis.ins_abw, lgs = dboBasis.lgs, lgs_b = dboBasis.lgs_b, lgs_e = dboBasis.lgs_e, oaps = dboBasis.oaps, osaid_b = dboBasis.osaid_b, osaid_e = dboBasis.osaid_e, pat_nr = dboBasis.pat_nr, plgs = dboBasis.plgs, plgs_b = dboBasis.plgs_b, plgs_e = dboBasis.plgs_e, signatur = dboBasis.signatur, sup = dboBasis.sup, sup_b = dboBasis.sup_b, sup_e = dboBasis.sup_e
                };
        }

        public List<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins> UmwandlungListeDBODatenbankBasis(List<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO> listeDboBasis)
        {
            // ConvertAll is called directly on the argument, so a null list throws
            // NullReferenceException rather than the ArgumentNullException that ToList raises in
            // the sibling methods. Any null element fails inside UmwandlungDBODatenbankBasis.
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        public QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.minimalinsDTO dtoBasis)
        {
            // The incoming DTO is not validated. Whatever the client sent in pat_nr, signatur and
            // the other properties is carried into the DBO as it is.
            return new QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO
                {
                    auf_dat = dtoBasis.auf_dat, b_anz_inj = dtoBasis.b_anz_inj, b_ges_alt = dtoBasis.b_ges_alt, b_ges_be = dtoBasis.b_ges_be, b_ges_kal = dtoBasis.b_ges_kal, b_ges_verz = dtoBasis.b_ges_verz, b_praep = dtoBasis.b_praep, b_pumpe = dtoBasis.b_pumpe, b_typ_alt = dtoBasis.b_typ_alt, b_typ_verz = dtoBasis.b_typ_verz, bolr_b = dtoBasis.bolr_b, bolr_e = dtoBasis.bolr_e, dosausl = dtoBasis.dosausl, e_anz_inj = dtoBasis.e_anz_inj, e_ges_alt = dtoBasis.e_ges_alt, e_ges_be = dtoBasis.e_ges_be, e_ges_kal = dtoBasis.e_ges_kal, e_ges_verz = dtoBasis.e_ges_verz, e_praep = dtoBasis.e_praep, e_pumpe = dtoBasis.e_pumpe, e_typ_alt = dtoBasis.e_typ_alt, e_typ_verz = dtoBasis.e_typ_verz, gkhausl = dtoBasis.gkhausl, hybr_b = dtoBasis.hybr_b, hybr_cl = dtoBasis.hybr_cl, hybr_e = dtoBasis.hybr_e, ins_abw = dtoBasis.ins_abw, lgs = dtoBasis.lgs, lgs_b = dtoBasis.lgs_b, lgs_e = dtoBasis.lgs_e, oaps = dtoBasis.oaps, osaid_b = dtoBasis.osaid_b, osaid_e = dtoBasis.osaid_e, pat_nr = dtoBasis.pat_nr, plgs = dtoBasis.plgs, plgs_b = dtoBasis.plgs_b, plgs_e = dtoBasis.plgs_e, signatur = dtoBasis.signatur, sup = dtoBasis.sup, sup_b = dtoBasis.sup_b, sup_e = dtoBasis.sup_e
                };
        }

        public List<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.minimalinsDTO> listeDtoBasis)
        {
            // The returned list is a new List. Adding or removing items on it leaves listeDtoBasis
            // unchanged, and its order matches the input: DTOs at positions 0, 1 and 2 become DBOs
            // at 0, 1 and 2.
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.minimalinsDTO UmwandlungDBODTO(QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO dboBasis)
        {
            // This mirrors UmwandlungDTODBO over the same properties, so a DTO converted to a DBO
            // and back carries equal values. This holds only while the two initializers name the
            // same properties.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.minimalinsDTO
                {
                    auf_dat = dboBasis.auf_dat, b_anz_inj = dboBasis.b_anz_inj, b_ges_alt = dboBasis.b_ges_alt, b_ges_be = dboBasis.b_ges_be, b_ges_kal = dboBasis.b_ges_kal, b_ges_verz = dboBasis.b_ges_verz, b_praep = dboBasis.b_praep, b_pumpe = dboBasis.b_pumpe, b_typ_alt = dboBasis.b_typ_alt, b_typ_verz = dboBasis.b_typ_verz, bolr_b = dboBasis.bolr_b, bolr_e = dboBasis.bolr_e, dosausl = dboBasis.dosausl, e_anz_inj = dboBasis.e_anz_inj, e_ges_alt = dboBasis.e_ges_alt, e_ges_be = dboBasis.e_ges_be, e_ges_kal = dboBasis.e_ges_kal, e_ges_verz = dboBasis.e_ges_verz, e_praep = dboBasis.e_praep, e_pumpe = dboBasis.e_pumpe, e_typ_alt = dboBasis.e_typ_alt, e_typ_verz = dboBasis.e_typ_verz, gkhausl = dboBasis.gkhausl, hybr_b = dboBasis.hybr_b, hybr_cl = dboBasis.hybr_cl, hybr_e = dboBasis.hybr_e, ins_abw = dboBasis.ins_abw, lgs = dboBasis.lgs, lgs_b = dboBasis.lgs_b, lgs_e = dboBasis.lgs_e, oaps = dboBasis.oaps, osaid_b = dboBasis.osaid_b, osaid_e = dboBasis.osaid_e, pat_nr = dboBasis.pat_nr, plgs = dboBasis.plgs, plgs_b = dboBasis.plgs_b, plgs_e = dboBasis.plgs_e, signatur = dboBasis.signatur, sup = dboBasis.sup, sup_b = dboBasis.sup_b, sup_e = dboBasis.sup_e
                };
        }

        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.minimalinsDTO> UmwandlungListeDBODTO(IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.minimalinsDBO> listeDboBasis)
        {
            // The IList argument may be any implementation, for example an array. ToList turns it
            // into a List so that ConvertAll is available. The caller receives an IList typed
            // result that is actually a new List: two DBOs give two DTOs, and an empty input gives
            // an empty list.
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }
    }
}
