/*
 * Moves verw_verlauf records between the database record, the DBO and the DTO, with the DBO as the
 * middle step in both directions. Of the fifteen fields, only medikament is held in the database
 * record as a converter object. The DBO and DTO carry it as a plain value, so only the two
 * database-record methods wrap or unwrap it. Every other field, and every field passed between DBO
 * and DTO, is copied unchanged, and the list methods map each element in order.
 */
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
	public class DatenumwandlungServerVerwandteVerlauf : IDatenumwandlungDatenbankBasisDBO<verw_verlauf, verw_verlaufDBO>,
														 IDatenumwandlungDBODTO<verw_verlaufDBO, verw_verlaufDTO>
	{
		#region Objekt

		#region IDatenumwandlungDatenbankBasisDBO(verw_verlauf, verw_verlaufDBO)
		/// <summary>
		/// medikament is cast to WertKonvertierer&lt;WertDatenbank&lt;string&gt;, string&gt;, and
		/// its InitialerWert.Wert is read. A field of any other type throws InvalidCastException,
		/// and a null field throws NullReferenceException.
		/// </summary>
		public verw_verlaufDBO UmwandlungDatenbankBasisDBO(verw_verlauf datensatzBasis)
		{
			return new verw_verlaufDBO
			{
				ak_gad = datensatzBasis.ak_gad,
				ak_ia2 = datensatzBasis.ak_ia2,
				ak_ica = datensatzBasis.ak_ica,
				ak_insulin = datensatzBasis.ak_insulin,
				ak_zn8t = datensatzBasis.ak_zn8t,
				artgg = datensatzBasis.artgg,
				auf_dat = datensatzBasis.auf_dat,
				gew = datensatzBasis.gew,
				gros = datensatzBasis.gros,
				mad = datensatzBasis.mad,
				medikament = ((WertKonvertierer<WertDatenbank<string>, string>)datensatzBasis.medikament).InitialerWert.Wert,
				rrdia = datensatzBasis.rrdia,
				rrsys = datensatzBasis.rrsys,
				signatur = datensatzBasis.signatur,
				verw_nr = datensatzBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDatenbankBasisDBO(List<verw_verlauf>, List<verw_verlaufDBO>)
		/// <summary>
		/// An empty source gives an empty list. A null source makes ToList throw
		/// ArgumentNullException.
		/// </summary>
		public IList<verw_verlaufDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<verw_verlauf> listeDatensatzBasis)
		{
			return listeDatensatzBasis.ToList().ConvertAll(
				x =>
				{
					return UmwandlungDatenbankBasisDBO(x);
				});
		}
		#endregion

		#region IDatenumwandlungDatenbankBasisDBO(verw_verlaufDBO, verw_verlauf)
		/// <summary>
		/// A new VerschluesselungTextKonvertierer around a new WertDatenbank&lt;string&gt; is made
		/// for each record, so records never share a medikament converter.
		/// </summary>
		public verw_verlauf UmwandlungDBODatenbankBasis(verw_verlaufDBO dboBasis)
		{
			return new verw_verlauf
			{
				ak_gad = dboBasis.ak_gad,
				ak_ia2 = dboBasis.ak_ia2,
				ak_ica = dboBasis.ak_ica,
				ak_insulin = dboBasis.ak_insulin,
				ak_zn8t = dboBasis.ak_zn8t,
				artgg = dboBasis.artgg,
				auf_dat = dboBasis.auf_dat,
				gew = dboBasis.gew,
				gros = dboBasis.gros,
				mad = dboBasis.mad,
				medikament = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.medikament)),
				rrdia = dboBasis.rrdia,
				rrsys = dboBasis.rrsys,
				signatur = dboBasis.signatur,
				verw_nr = dboBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDatenbankBasisDBO(List<verw_verlaufDBO>, List<verw_verlauf>)
		/// <summary>
		/// ConvertAll is called on the caller's list itself, which it reads but does not modify.
		/// </summary>
		public List<verw_verlauf> UmwandlungListeDBODatenbankBasis(List<verw_verlaufDBO> listeDboBasis)
		{
			return listeDboBasis.ConvertAll(
				x =>
				{
					return UmwandlungDBODatenbankBasis(x);
				});
		}
		#endregion

		#region IDatenumwandlungDBODTO(verw_verlaufDBO, verw_verlaufDTO)
		/// <summary>
		/// A straight copy of all fifteen fields, with medikament in plain form. Paired with
		/// UmwandlungDBODTO, a DTO converted to a DBO and back keeps its values.
		/// </summary>
		public verw_verlaufDBO UmwandlungDTODBO(verw_verlaufDTO dtoBasis)
		{
			return new verw_verlaufDBO
			{
				ak_gad = dtoBasis.ak_gad,
				ak_ia2 = dtoBasis.ak_ia2,
				ak_ica = dtoBasis.ak_ica,
				ak_insulin = dtoBasis.ak_insulin,
				ak_zn8t = dtoBasis.ak_zn8t,
				artgg = dtoBasis.artgg,
				auf_dat = dtoBasis.auf_dat,
				gew = dtoBasis.gew,
				gros = dtoBasis.gros,
				mad = dtoBasis.mad,
				medikament = dtoBasis.medikament,
				rrdia = dtoBasis.rrdia,
				rrsys = dtoBasis.rrsys,
				signatur = dtoBasis.signatur,
				verw_nr = dtoBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDBODTO(List<verw_verlaufDTO>, List<verw_verlaufDBO>)
		/// <summary>
		/// Called with a null list, ToList throws ArgumentNullException before any element is
		/// converted.
		/// </summary>
		public List<verw_verlaufDBO> UmwandlungListeDTODBO(List<verw_verlaufDTO> listeDtoBasis)
		{
			return listeDtoBasis.ToList().ConvertAll(
				x =>
				{
					return UmwandlungDTODBO(x);
				});
		}
		#endregion

		#region IDatenumwandlungDBODTO(verw_verlaufDBO, verw_verlaufDTO)
		public verw_verlaufDTO UmwandlungDBODTO(verw_verlaufDBO dboBasis)
		{
			return new verw_verlaufDTO
			{
				ak_gad = dboBasis.ak_gad,
				ak_ia2 = dboBasis.ak_ia2,
				ak_ica = dboBasis.ak_ica,
				ak_insulin = dboBasis.ak_insulin,
				ak_zn8t = dboBasis.ak_zn8t,
				artgg = dboBasis.artgg,
				auf_dat = dboBasis.auf_dat,
				gew = dboBasis.gew,
				gros = dboBasis.gros,
				mad = dboBasis.mad,
				medikament = dboBasis.medikament,
				rrdia = dboBasis.rrdia,
				rrsys = dboBasis.rrsys,
				signatur = dboBasis.signatur,
				verw_nr = dboBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDBODTO(List<verw_verlaufDBO>, List<verw_verlaufDTO>)
		/// <summary>
		/// The ToList copy only provides List.ConvertAll for an IList argument. Element order is
		/// kept.
		/// </summary>
		public IList<verw_verlaufDTO> UmwandlungListeDBODTO(IList<verw_verlaufDBO> listeDboBasis)
		{
			return listeDboBasis.ToList().ConvertAll(
				x =>
				{
					return UmwandlungDBODTO(x);
				});
		}
		#endregion

		#endregion
	}
}
