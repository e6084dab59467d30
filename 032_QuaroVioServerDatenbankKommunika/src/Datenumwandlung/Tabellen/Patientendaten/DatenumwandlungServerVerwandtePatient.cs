/*
 * Copies diab_verw records between the database record, the DBO diab_verwDBO and the DTO
 * diab_verwDTO, with the DBO as the middle form. A database record reaches the DTO through
 * UmwandlungDatenbankBasisDBO and then UmwandlungDBODTO, and it comes back the reverse way. All
 * seven fields are copied one to one without conversion. Each list method applies its
 * single-record method to every element in order.
 */
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
	public class DatenumwandlungServerVerwandtePatient : IDatenumwandlungDatenbankBasisDBO<diab_verw, diab_verwDBO>,
														  IDatenumwandlungDBODTO<diab_verwDBO, diab_verwDTO>
	{
		#region Objekt

		#region IDatenumwandlungDatenbankBasisDBO(diab_verw, diab_verwDBO)
		/// <summary>
		/// A null argument throws NullReferenceException at the first field read. Otherwise a new
		/// DBO is returned and the record itself is left unchanged.
		/// </summary>
		public diab_verwDBO UmwandlungDatenbankBasisDBO(diab_verw datensatzBasis)
		{
			return new diab_verwDBO
			{
				beziehung = datensatzBasis.beziehung,
				eineiig = datensatzBasis.eineiig,
				intern = datensatzBasis.intern,
				mehrling = datensatzBasis.mehrling,
				pat_nr = datensatzBasis.pat_nr,
				signatur = datensatzBasis.signatur,
				verw_nr = datensatzBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDatenbankBasisDBO(List<diab_verw>, List<diab_verwDBO>)
		/// <summary>
		/// ToList enumerates the source once, so a deferred query runs at this point. An empty
		/// source yields an empty list.
		/// </summary>
		public IList<diab_verwDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<diab_verw> listeDatensatzBasis)
		{
			return listeDatensatzBasis.ToList().ConvertAll(
				x =>
				{
					return UmwandlungDatenbankBasisDBO(x);
				});
		}
		#endregion

		#region IDatenumwandlungDatenbankBasisDBO(diab_verwDBO, diab_verw)
		public diab_verw UmwandlungDBODatenbankBasis(diab_verwDBO dboBasis)
		{
			return new diab_verw
			{
				beziehung = dboBasis.beziehung,
				eineiig = dboBasis.eineiig,
				intern = dboBasis.intern,
				mehrling = dboBasis.mehrling,
				pat_nr = dboBasis.pat_nr,
				signatur = dboBasis.signatur,
				verw_nr = dboBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDatenbankBasisDBO(List<diab_verwDBO>, List<diab_verw>)
		/// <summary>
		/// ConvertAll already returns a new list and leaves the passed list unchanged, so no ToList
		/// copy is made here.
		/// </summary>
		public List<diab_verw> UmwandlungListeDBODatenbankBasis(List<diab_verwDBO> listeDboBasis)
		{
			return listeDboBasis.ConvertAll(
				x =>
				{
					return UmwandlungDBODatenbankBasis(x);
				});
		}
		#endregion

		#region IDatenumwandlungDBODTO(diab_verwDBO, diab_verwDTO)
		public diab_verwDBO UmwandlungDTODBO(diab_verwDTO dtoBasis)
		{
			return new diab_verwDBO
			{
				beziehung = dtoBasis.beziehung,
				eineiig = dtoBasis.eineiig,
				intern = dtoBasis.intern,
				mehrling = dtoBasis.mehrling,
				pat_nr = dtoBasis.pat_nr,
				signatur = dtoBasis.signatur,
				verw_nr = dtoBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDBODTO(List<diab_verwDTO>, List<diab_verwDBO>)
		public List<diab_verwDBO> UmwandlungListeDTODBO(List<diab_verwDTO> listeDtoBasis)
		{
			return listeDtoBasis.ToList().ConvertAll(
				x =>
				{
					return UmwandlungDTODBO(x);
				});
		}
		#endregion

		#region IDatenumwandlungDBODTO(diab_verwDBO, diab_verwDTO)
		/// <summary>
		/// Mirrors UmwandlungDTODBO field for field, so a DTO converted to a DBO and back keeps
		/// equal values.
		/// </summary>
		public diab_verwDTO UmwandlungDBODTO(diab_verwDBO dboBasis)
		{
			return new diab_verwDTO
			{
				beziehung = dboBasis.beziehung,
				eineiig = dboBasis.eineiig,
				intern = dboBasis.intern,
				mehrling = dboBasis.mehrling,
				pat_nr = dboBasis.pat_nr,
				signatur = dboBasis.signatur,
				verw_nr = dboBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDBODTO(List<diab_verwDBO>, List<diab_verwDTO>)
		/// <summary>
		/// ToList turns the IList into a List, because ConvertAll is a List&lt;T&gt; method that
		/// IList does not offer.
		/// </summary>
		public IList<diab_verwDTO> UmwandlungListeDBODTO(IList<diab_verwDBO> listeDboBasis)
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
