/*
 * Converts attending-doctor records between the entity betr_arzt, betr_arztDBO and betr_arztDTO.
 * ba_id and signatur are copied unchanged in every direction. ba_name is a plain string in the DBO
 * and the DTO, but in the entity it is held inside a converter object. Going to the entity wraps
 * the string in WertDatenbank<string> inside a VerschluesselungTextKonvertierer, and going back
 * reads InitialerWert.Wert. The DTO and DBO conversions copy the string directly, so the wrapping
 * happens only at the entity boundary.
 */
using System.Linq;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using D = QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using D1 = QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
  public class DatenumwandlungServerBetreuenderArzt : IDatenumwandlungDatenbankBasisDBO<betr_arzt, D.betr_arztDBO>, IDatenumwandlungDBODTO<D.betr_arztDBO, D1.betr_arztDTO>
  {
    public D.betr_arztDBO UmwandlungDatenbankBasisDBO(betr_arzt datensatzBasis)
    {
      // The name value is cast to WertKonvertierer<WertDatenbank<string>, string> to reach
      // InitialerWert, so the value stored in ba_name must be convertible to that type.
      return new D.betr_arztDBO
      {
        ba_id = datensatzBasis.ba_id,
        ba_name = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.ba_name).InitialerWert.Wert,
        signatur = datensatzBasis.signatur,
      };
    }

    public global::System.Collections.Generic.IList<D.betr_arztDBO> UmwandlungListeDatenbankBasisDBO(global::System.Collections.Generic.IEnumerable<betr_arzt> listeDatensatzBasis)
    {
      return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
    }

    public betr_arzt UmwandlungDBODatenbankBasis(D.betr_arztDBO dboBasis)
    {
      // Wraps the DBO's name string in a new WertDatenbank<string> and a new
      // VerschluesselungTextKonvertierer for each record.
      return new betr_arzt
      {
        ba_id = dboBasis.ba_id,
        ba_name = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.ba_name)),
        signatur = dboBasis.signatur,
      };
    }

    public global::System.Collections.Generic.List<betr_arzt> UmwandlungListeDBODatenbankBasis(global::System.Collections.Generic.List<D.betr_arztDBO> listeDboBasis)
    {
      // Maps the given list directly, without copying it first; a null list throws a
      // NullReferenceException.
      return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
    }

    public D.betr_arztDBO UmwandlungDTODBO(D1.betr_arztDTO dtoBasis)
    {
      // A straight copy of all three properties; ba_name stays a plain string.
      return new D.betr_arztDBO
      {
        ba_id = dtoBasis.ba_id,
        ba_name = dtoBasis.ba_name,
        signatur = dtoBasis.signatur,
      };
    }

    public global::System.Collections.Generic.List<D.betr_arztDBO> UmwandlungListeDTODBO(global::System.Collections.Generic.List<D1.betr_arztDTO> listeDtoBasis)
    {
      return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
    }


    public D1.betr_arztDTO UmwandlungDBODTO(D.betr_arztDBO dboBasis)
    {
      // Copies ba_name as it stands, without passing it through any converter.
      return new D1.betr_arztDTO
      {
        ba_id = dboBasis.ba_id,
        ba_name = dboBasis.ba_name,
        signatur = dboBasis.signatur,
      };
    }

    public global::System.Collections.Generic.IList<D1.betr_arztDTO> UmwandlungListeDBODTO(global::System.Collections.Generic.IList<D.betr_arztDBO> listeDboBasis)
    {
      return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
    }
  }
}
