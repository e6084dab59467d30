/*
 * Converts augenbef records between the database entity augenbef, the intermediate augenbefDBO and
 * the transfer object augenbefDTO. Each single-record method creates a new target object and
 * copies the same property set one to one, with no transformation. A record passed from entity to
 * DBO to DTO and back therefore arrives with equal values in new objects. The list methods map
 * every element through the matching single-record method and keep input order. The class holds no
 * state, and entity and DTO are linked only through the DBO.
 */
using QuaroVio.Server.Allgemein.Daten.Datenbank;
using QuaroVio.Server.Datenbank.Kommunikation.Schnittstellen;
using QuaroVio.Server.Datenbank.Kommunikation.Funktionen.Transformierung;
using QuaroVio.Server.Datenbank.Kommunikation.Funktionen.Transformierung.Basis;
using QuaroVio.Server.Datenbank.Kommunikation.Funktionen.Transformierung.Zeichenketten;
using QuaroVio.Server.Allgemein.Daten.ZeichenArt;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.ServiceModel;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Unlike DatenumwandlungServerArztbriefGedruckt, no property here needs wrapping or
    /// unwrapping, so all four hops are plain copies.
    /// </summary>
    public class DatenumwandlungServerAugenbefund : IDatenumwandlungDatenbankBasisDBO
        <augenbef, augenbefDBO>, IDatenumwandlungDBODTO<augenbefDBO, augenbefDTO>
    {
        public augenbefDBO UmwandlungDatenbankBasisDBO(augenbef datensatzBasis)
        {
            // Properties come in pairs with the suffixes _l/_r and _li/_re, alongside single ones
            // such as pat_nr and auf_dat. A property added to these types must be added to all
            // four initializers in this class, or it is not carried over on the hop that omits it.
            return new augenbefDBO
            {
                auf_dat = datensatzBasis.auf_dat,
                aug_beh_li = datensatzBasis.aug_beh_li,
                aug_beh_re = datensatzBasis.aug_beh_re,
                aug_dat = datensatzBasis.aug_dat,
                aug_dia_l = datensatzBasis.aug_dia_l,
                aug_dia_r = datensatzBasis.aug_dia_r,
                aug_grad_l = datensatzBasis.aug_grad_l,
                aug_grad_r = datensatzBasis.aug_grad_r,
                aug_mi30_l = datensatzBasis.aug_mi30_l,
                aug_mi30_r = datensatzBasis.aug_mi30_r,
                aug_mi60_l = datensatzBasis.aug_mi60_l,
                aug_mi60_r = datensatzBasis.aug_mi60_r,
                blind_dat = datensatzBasis.blind_dat,
                katarakt_l = datensatzBasis.katarakt_l,
                katarakt_r = datensatzBasis.katarakt_r,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
                visus_li = datensatzBasis.visus_li,
                visus_re = datensatzBasis.visus_re
            };
        }

        public IList<augenbefDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<augenbef> listeDatensatzBasis)
        {

            // ToList materialises the sequence, then ConvertAll produces a new list with one DBO
            // per entity in the same order. An empty sequence yields an empty list, and a null
            // sequence makes ToList throw ArgumentNullException.
            return listeDatensatzBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDatenbankBasisDBO(x);
            });
        }

        public augenbef UmwandlungDBODatenbankBasis(augenbefDBO dboBasis)
        {
            // This method mirrors UmwandlungDatenbankBasisDBO over the same property set. Because
            // every value is copied directly, entity to DBO to entity yields a new augenbef with
            // equal property values.
            return new augenbef
            {
                auf_dat = dboBasis.auf_dat,
                aug_beh_li = dboBasis.aug_beh_li,
                aug_beh_re = dboBasis.aug_beh_re,
                aug_dat = dboBasis.aug_dat,
                aug_dia_l = dboBasis.aug_dia_l,
                aug_dia_r = dboBasis.aug_dia_r,
                aug_grad_l = dboBasis.aug_grad_l,
                aug_grad_r = dboBasis.aug_grad_r,
                aug_mi30_l = dboBasis.aug_mi30_l,
                aug_mi30_r = dboBasis.aug_mi30_r,
                aug_mi60_l = dboBasis.aug_mi60_l,
                aug_mi60_r = dboBasis.aug_mi60_r,
                blind_dat = dboBasis.blind_dat,
                katarakt_l = dboBasis.katarakt_l,
                katarakt_r = dboBasis.katarakt_r,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                visus_li = dboBasis.visus_li,
                visus_re = dboBasis.visus_re
            };
        }

        public List<augenbef> UmwandlungListeDBODatenbankBasis(List<augenbefDBO> listeDboBasis)
        {
            // ConvertAll runs on the caller's list itself rather than on a copy. The list is only
            // read, and the result is a separate list.
            return listeDboBasis.ConvertAll(x =>
            {
                return UmwandlungDBODatenbankBasis(x);
            });
        }
        public augenbefDBO UmwandlungDTODBO(augenbefDTO dtoBasis)
        {
            // This method and UmwandlungDBODTO must list the same properties, or a DTO to DBO to
            // DTO round trip loses values.
            return new augenbefDBO
            {
                auf_dat = dtoBasis.auf_dat,
                aug_beh_li = dtoBasis.aug_beh_li,
                aug_beh_re = dtoBasis.aug_beh_re,
                aug_dat = dtoBasis.aug_dat,
                aug_dia_l = dtoBasis.aug_dia_l,
                aug_dia_r = dtoBasis.aug_dia_r,
                aug_grad_l = dtoBasis.aug_grad_l,
                aug_grad_r = dtoBasis.aug_grad_r,
                aug_mi30_l = dtoBasis.aug_mi30_l,
                aug_mi30_r = dtoBasis.aug_mi30_r,
                aug_mi60_l = dtoBasis.aug_mi60_l,
                aug_mi60_r = dtoBasis.aug_mi60_r,
                blind_dat = dtoBasis.blind_dat,
                katarakt_l = dtoBasis.katarakt_l,
                katarakt_r = dtoBasis.katarakt_r,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
                visus_li = dtoBasis.visus_li,
                visus_re = dtoBasis.visus_re
            };
        }

        public List<augenbefDBO> UmwandlungListeDTODBO(List<augenbefDTO> listeDtoBasis)
        {
            // The result matches listeDtoBasis in length and order; for example, three DTOs give
            // three DBOs at the same positions.
            return listeDtoBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDTODBO(x);
            });
        }

        public augenbefDTO UmwandlungDBODTO(augenbefDBO dboBasis)
        {
            return new augenbefDTO
            {
                auf_dat = dboBasis.auf_dat,
                aug_beh_li = dboBasis.aug_beh_li,
                aug_beh_re = dboBasis.aug_beh_re,
                aug_dat = dboBasis.aug_dat,
                aug_dia_l = dboBasis.aug_dia_l,
                aug_dia_r = dboBasis.aug_dia_r,
                aug_grad_l = dboBasis.aug_grad_l,
                aug_grad_r = dboBasis.aug_grad_r,
                aug_mi30_l = dboBasis.aug_mi30_l,
                aug_mi30_r = dboBasis.aug_mi30_r,
                aug_mi60_l = dboBasis.aug_mi60_l,
                aug_mi60_r = dboBasis.aug_mi60_r,
                blind_dat = dboBasis.blind_dat,
                katarakt_l = dboBasis.katarakt_l,
                katarakt_r = dboBasis.katarakt_r,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                visus_li = dboBasis.visus_li,
                visus_re = dboBasis.visus_re
            };
        }

        public IList<augenbefDTO> UmwandlungListeDBODTO(IList<augenbefDBO> listeDboBasis)
        {
            // The method is declared as IList, but the object returned is a List<augenbefDTO>
            // built from a copy of the input, with element order preserved.
            return listeDboBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDBODTO(x);
            });
        }
    }
}
