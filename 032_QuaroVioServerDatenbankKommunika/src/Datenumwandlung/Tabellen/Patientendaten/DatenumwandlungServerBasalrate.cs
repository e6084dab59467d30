/*
 * Converts patient basal-rate records between three shapes: the database entity basalrate, the
 * server object basalrateDBO and the transfer object basalrateDTO. Every single-record method
 * builds a new target object and copies the same 53 properties by name, with no change to any
 * value: auf_dat, bas_0 through bas_47, bis_empf, intervall, pat_nr and signatur. The list methods
 * map their input element by element through the matching single-record method, keeping the order.
 * There is no direct entity-to-DTO method, so a caller chains two conversions through the DBO.
 */
using System.Linq;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using D = QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using D1 = QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
  /// <summary>
  /// Implements two conversion pairs: entity and DBO through IDatenumwandlungDatenbankBasisDBO, and
  /// DBO and DTO through IDatenumwandlungDBODTO.
  /// </summary>
  public class DatenumwandlungServerBasalrate : IDatenumwandlungDatenbankBasisDBO<basalrate, D.basalrateDBO>, IDatenumwandlungDBODTO<D.basalrateDBO, D1.basalrateDTO>
  {
    /// <summary>
    /// A null record fails with a NullReferenceException on the first property read, because there
    /// is no null check.
    /// </summary>
    public D.basalrateDBO UmwandlungDatenbankBasisDBO(basalrate datensatzBasis)
    {
      // The properties are listed in text order, so bas_10 follows bas_1 and bas_2 follows bas_19;
      // to check that the list is complete, count the bas_ entries from 0 to 47. A property left
      // out of this initializer keeps whatever value the new DBO's constructor gives it.
      return new D.basalrateDBO()
      {
        auf_dat = datensatzBasis.auf_dat,
        bas_0 = datensatzBasis.bas_0,
        bas_1 = datensatzBasis.bas_1,
        bas_10 = datensatzBasis.bas_10,
        bas_11 = datensatzBasis.bas_11,
        bas_12 = datensatzBasis.bas_12,
        bas_13 = datensatzBasis.bas_13,
        bas_14 = datensatzBasis.bas_14,
        bas_15 = datensatzBasis.bas_15,
        bas_16 = datensatzBasis.bas_16,
        bas_17 = datensatzBasis.bas_17,
        bas_18 = datensatzBasis.bas_18,
        bas_19 = datensatzBasis.bas_19,
        bas_2 = datensatzBasis.bas_2,
        bas_20 = datensatzBasis.bas_20,
        bas_21 = datensatzBasis.bas_21,
        bas_22 = datensatzBasis.bas_22,
        bas_23 = datensatzBasis.bas_23,
        bas_24 = datensatzBasis.bas_24,
        bas_25 = datensatzBasis.bas_25,
        bas_26 = datensatzBasis.bas_26,
        bas_27 = datensatzBasis.bas_27,
        bas_28 = datensatzBasis.bas_28,
        bas_29 = datensatzBasis.bas_29,
        bas_3 = datensatzBasis.bas_3,
        bas_30 = datensatzBasis.bas_30,
        bas_31 = datensatzBasis.bas_31,
        bas_32 = datensatzBasis.bas_32,
        bas_33 = datensatzBasis.bas_33,
        bas_34 = datensatzBasis.bas_34,
        bas_35 = datensatzBasis.bas_35,
        bas_36 = datensatzBasis.bas_36,
        bas_37 = datensatzBasis.bas_37,
        bas_38 = datensatzBasis.bas_38,
        bas_39 = datensatzBasis.bas_39,
        bas_4 = datensatzBasis.bas_4,
        bas_40 = datensatzBasis.bas_40,
        bas_41 = datensatzBasis.bas_41,
        bas_42 = datensatzBasis.bas_42,
        bas_43 = datensatzBasis.bas_43,
        bas_44 = datensatzBasis.bas_44,
        bas_45 = datensatzBasis.bas_45,
        bas_46 = datensatzBasis.bas_46,
        bas_47 = datensatzBasis.bas_47,
        bas_5 = datensatzBasis.bas_5,
        bas_6 = datensatzBasis.bas_6,
        bas_7 = datensatzBasis.bas_7,
        bas_8 = datensatzBasis.bas_8,
        bas_9 = datensatzBasis.bas_9,
        bis_empf = datensatzBasis.bis_empf,
        intervall = datensatzBasis.intervall,
        pat_nr = datensatzBasis.pat_nr,
        signatur = datensatzBasis.signatur,
      };
    }

    /// <summary>
    /// Accepts any sequence and enumerates it once, in ToList. A null sequence makes ToList throw
    /// an ArgumentNullException, and an empty sequence gives an empty list.
    /// </summary>
    public global::System.Collections.Generic.IList<D.basalrateDBO> UmwandlungListeDatenbankBasisDBO(global::System.Collections.Generic.IEnumerable<basalrate> listeDatensatzBasis)
    {
      // ConvertAll is a List<T> method, so the sequence is first copied into a List. The result is
      // a new list in the same order as the input.
      return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
    }

    /// <summary>
    /// Reverses UmwandlungDatenbankBasisDBO with the same 53 properties, so a field added to one
    /// direction has to be added to the other as well.
    /// </summary>
    public basalrate UmwandlungDBODatenbankBasis(D.basalrateDBO dboBasis)
    {
      // Mirrors the initializer in UmwandlungDatenbankBasisDBO entry for entry; keep the two lists
      // identical.
      return new basalrate()
      {
        auf_dat = dboBasis.auf_dat,
        bas_0 = dboBasis.bas_0,
        bas_1 = dboBasis.bas_1,
        bas_10 = dboBasis.bas_10,
        bas_11 = dboBasis.bas_11,
        bas_12 = dboBasis.bas_12,
        bas_13 = dboBasis.bas_13,
        bas_14 = dboBasis.bas_14,
        bas_15 = dboBasis.bas_15,
        bas_16 = dboBasis.bas_16,
        bas_17 = dboBasis.bas_17,
        bas_18 = dboBasis.bas_18,
        bas_19 = dboBasis.bas_19,
        bas_2 = dboBasis.bas_2,
        bas_20 = dboBasis.bas_20,
        bas_21 = dboBasis.bas_21,
        bas_22 = dboBasis.bas_22,
        bas_23 = dboBasis.bas_23,
        bas_24 = dboBasis.bas_24,
        bas_25 = dboBasis.bas_25,
        bas_26 = dboBasis.bas_26,
        bas_27 = dboBasis.bas_27,
        bas_28 = dboBasis.bas_28,
        bas_29 = dboBasis.bas_29,
        bas_3 = dboBasis.bas_3,
        bas_30 = dboBasis.bas_30,
        bas_31 = dboBasis.bas_31,
        bas_32 = dboBasis.bas_32,
        bas_33 = dboBasis.bas_33,
        bas_34 = dboBasis.bas_34,
        bas_35 = dboBasis.bas_35,
        bas_36 = dboBasis.bas_36,
        bas_37 = dboBasis.bas_37,
        bas_38 = dboBasis.bas_38,
        bas_39 = dboBasis.bas_39,
        bas_4 = dboBasis.bas_4,
        bas_40 = dboBasis.bas_40,
        bas_41 = dboBasis.bas_41,
        bas_42 = dboBasis.bas_42,
        bas_43 = dboBasis.bas_43,
        bas_44 = dboBasis.bas_44,
        bas_45 = dboBasis.bas_45,
        bas_46 = dboBasis.bas_46,
        bas_47 = dboBasis.bas_47,
        bas_5 = dboBasis.bas_5,
        bas_6 = dboBasis.bas_6,
        bas_7 = dboBasis.bas_7,
        bas_8 = dboBasis.bas_8,
        bas_9 = dboBasis.bas_9,
        bis_empf = dboBasis.bis_empf,
        intervall = dboBasis.intervall,
        pat_nr = dboBasis.pat_nr,
        signatur = dboBasis.signatur,
      };
    }

    /// <summary>
    /// Calls ConvertAll directly on the given list, which is not changed. A null list throws a
    /// NullReferenceException instead of the ArgumentNullException that the other list methods
    /// raise through ToList.
    /// </summary>
    public global::System.Collections.Generic.List<basalrate> UmwandlungListeDBODatenbankBasis(global::System.Collections.Generic.List<D.basalrateDBO> listeDboBasis)
    {
      return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
    }

    /// <summary>
    /// Copies an incoming DTO into a DBO. The DTO carries the same 53 properties, so no value is
    /// translated.
    /// </summary>
    public D.basalrateDBO UmwandlungDTODBO(D1.basalrateDTO dtoBasis)
    {
      // The same property set as the entity conversions; a property missing from this list stays
      // at the DBO's constructor value.
      return new D.basalrateDBO
      {
        auf_dat = dtoBasis.auf_dat,
        bas_0 = dtoBasis.bas_0,
        bas_1 = dtoBasis.bas_1,
        bas_10 = dtoBasis.bas_10,
        bas_11 = dtoBasis.bas_11,
        bas_12 = dtoBasis.bas_12,
        bas_13 = dtoBasis.bas_13,
        bas_14 = dtoBasis.bas_14,
        bas_15 = dtoBasis.bas_15,
        bas_16 = dtoBasis.bas_16,
        bas_17 = dtoBasis.bas_17,
        bas_18 = dtoBasis.bas_18,
        bas_19 = dtoBasis.bas_19,
        bas_2 = dtoBasis.bas_2,
        bas_20 = dtoBasis.bas_20,
        bas_21 = dtoBasis.bas_21,
        bas_22 = dtoBasis.bas_22,
        bas_23 = dtoBasis.bas_23,
        bas_24 = dtoBasis.bas_24,
        bas_25 = dtoBasis.bas_25,
        bas_26 = dtoBasis.bas_26,
        bas_27 = dtoBasis.bas_27,
        bas_28 = dtoBasis.bas_28,
        bas_29 = dtoBasis.bas_29,
        bas_3 = dtoBasis.bas_3,
        bas_30 = dtoBasis.bas_30,
        bas_31 = dtoBasis.bas_31,
        bas_32 = dtoBasis.bas_32,
        bas_33 = dtoBasis.bas_33,
        bas_34 = dtoBasis.bas_34,
        bas_35 = dtoBasis.bas_35,
        bas_36 = dtoBasis.bas_36,
        bas_37 = dtoBasis.bas_37,
        bas_38 = dtoBasis.bas_38,
        bas_39 = dtoBasis.bas_39,
        bas_4 = dtoBasis.bas_4,
        bas_40 = dtoBasis.bas_40,
        bas_41 = dtoBasis.bas_41,
        bas_42 = dtoBasis.bas_42,
        bas_43 = dtoBasis.bas_43,
        bas_44 = dtoBasis.bas_44,
        bas_45 = dtoBasis.bas_45,
        bas_46 = dtoBasis.bas_46,
        bas_47 = dtoBasis.bas_47,
        bas_5 = dtoBasis.bas_5,
        bas_6 = dtoBasis.bas_6,
        bas_7 = dtoBasis.bas_7,
        bas_8 = dtoBasis.bas_8,
        bas_9 = dtoBasis.bas_9,
        bis_empf = dtoBasis.bis_empf,
        intervall = dtoBasis.intervall,
        pat_nr = dtoBasis.pat_nr,
        signatur = dtoBasis.signatur,
      };
    }

    /// <summary>
    /// Input order is preserved. A null list throws an ArgumentNullException from ToList, and a
    /// null element throws inside UmwandlungDTODBO.
    /// </summary>
    public global::System.Collections.Generic.List<D.basalrateDBO> UmwandlungListeDTODBO(global::System.Collections.Generic.List<D1.basalrateDTO> listeDtoBasis)
    {
      return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
    }

    /// <summary>
    /// The outbound counterpart of UmwandlungDTODBO, copying every property back unchanged.
    /// </summary>
    public D1.basalrateDTO UmwandlungDBODTO(D.basalrateDBO dboBasis)
    {
      return new D1.basalrateDTO
      {
        auf_dat = dboBasis.auf_dat,
        bas_0 = dboBasis.bas_0,
        bas_1 = dboBasis.bas_1,
        bas_10 = dboBasis.bas_10,
        bas_11 = dboBasis.bas_11,
        bas_12 = dboBasis.bas_12,
        bas_13 = dboBasis.bas_13,
        bas_14 = dboBasis.bas_14,
        bas_15 = dboBasis.bas_15,
        bas_16 = dboBasis.bas_16,
        bas_17 = dboBasis.bas_17,
        bas_18 = dboBasis.bas_18,
        bas_19 = dboBasis.bas_19,
        bas_2 = dboBasis.bas_2,
        bas_20 = dboBasis.bas_20,
        bas_21 = dboBasis.bas_21,
        bas_22 = dboBasis.bas_22,
        bas_23 = dboBasis.bas_23,
        bas_24 = dboBasis.bas_24,
        bas_25 = dboBasis.bas_25,
        bas_26 = dboBasis.bas_26,
        bas_27 = dboBasis.bas_27,
        bas_28 = dboBasis.bas_28,
        bas_29 = dboBasis.bas_29,
        bas_3 = dboBasis.bas_3,
        bas_30 = dboBasis.bas_30,
        bas_31 = dboBasis.bas_31,
        bas_32 = dboBasis.bas_32,
        bas_33 = dboBasis.bas_33,
        bas_34 = dboBasis.bas_34,
        bas_35 = dboBasis.bas_35,
        bas_36 = dboBasis.bas_36,
        bas_37 = dboBasis.bas_37,
        bas_38 = dboBasis.bas_38,
        bas_39 = dboBasis.bas_39,
        bas_4 = dboBasis.bas_4,
        bas_40 = dboBasis.bas_40,
        bas_41 = dboBasis.bas_41,
        bas_42 = dboBasis.bas_42,
        bas_43 = dboBasis.bas_43,
        bas_44 = dboBasis.bas_44,
        bas_45 = dboBasis.bas_45,
        bas_46 = dboBasis.bas_46,
        bas_47 = dboBasis.bas_47,
        bas_5 = dboBasis.bas_5,
        bas_6 = dboBasis.bas_6,
        bas_7 = dboBasis.bas_7,
        bas_8 = dboBasis.bas_8,
        bas_9 = dboBasis.bas_9,
        bis_empf = dboBasis.bis_empf,
        intervall = dboBasis.intervall,
        pat_nr = dboBasis.pat_nr,
        signatur = dboBasis.signatur,
      };
    }

    /// <summary>
    /// IList has no ConvertAll, so ToList is needed here. Null and empty input behave as in the
    /// other ToList-based methods.
    /// </summary>
    public global::System.Collections.Generic.IList<D1.basalrateDTO> UmwandlungListeDBODTO(global::System.Collections.Generic.IList<D.basalrateDBO> listeDboBasis)
    {
      return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
    }
  }
}
