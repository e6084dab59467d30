/*
 * Moves verw_stamm records between the database record, the DBO and the DTO, with the DBO as the
 * common middle form. Four fields, chronkrank, ver_name, ver_vornam and geb_dat, are held in the
 * database record as converter objects, while the DBO and DTO carry their plain values. Only the
 * two database-record methods wrap and unwrap these fields. The DBO-DTO pair copies all twenty
 * fields unchanged, and the list methods apply the single-record methods element by element,
 * keeping the order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
	public class DatenumwandlungServerVerwandteStamm : IDatenumwandlungDatenbankBasisDBO<verw_stamm, verw_stammDBO>,
														IDatenumwandlungDBODTO<verw_stammDBO, verw_stammDTO>
	{
		#region Objekt

		#region IDatenumwandlungDatenbankBasisDBO(verw_stamm, verw_stammDBO)
		/// <summary>
		/// Each of the four converter fields is cast to a WertKonvertierer over a WertDatenbank,
		/// and its InitialerWert.Wert is read. The field must therefore hold an object assignable
		/// to that type: anything else throws InvalidCastException, and a null field throws
		/// NullReferenceException. The remaining sixteen fields are copied as they are.
		/// </summary>
		public verw_stammDBO UmwandlungDatenbankBasisDBO(verw_stamm datensatzBasis)
		{
			return new verw_stammDBO
			{
				chronkrank = ((WertKonvertierer<WertDatenbank<string>, string>)datensatzBasis.chronkrank).InitialerWert.Wert,
				dia_dat = datensatzBasis.dia_dat,
				diab_typ = datensatzBasis.diab_typ,
				diadatfuz = datensatzBasis.diadatfuz,
				geb_dat = ((WertKonvertierer<WertDatenbank<DateTime>, string>)datensatzBasis.geb_dat).InitialerWert.Wert,
				gebdatfuz = datensatzBasis.gebdatfuz,
				geschl = datensatzBasis.geschl,
				hyperlipid = datensatzBasis.hyperlipid,
				hypertonie = datensatzBasis.hypertonie,
				men_alter = datensatzBasis.men_alter,
				signatur = datensatzBasis.signatur,
				st1_dat = datensatzBasis.st1_dat,
				st1datfuz = datensatzBasis.st1datfuz,
				st2_dat = datensatzBasis.st2_dat,
				st2datfuz = datensatzBasis.st2datfuz,
				tod_dat = datensatzBasis.tod_dat,
				toddatfuz = datensatzBasis.toddatfuz,
				ver_name = ((WertKonvertierer<WertDatenbank<string>, string>)datensatzBasis.ver_name).InitialerWert.Wert,
				ver_vornam = ((WertKonvertierer<WertDatenbank<string>, string>)datensatzBasis.ver_vornam).InitialerWert.Wert,
				verw_nr = datensatzBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDatenbankBasisDBO(List<verw_stamm>, List<verw_stammDBO>)
		/// <summary>
		/// The returned list has one DBO per source element, in source order, and the source is
		/// enumerated exactly once.
		/// </summary>
		public IList<verw_stammDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<verw_stamm> listeDatensatzBasis)
		{
			return listeDatensatzBasis.ToList().ConvertAll(
				x =>
				{
					return UmwandlungDatenbankBasisDBO(x);
				});
		}
		#endregion

		#region IDatenumwandlungDatenbankBasisDBO(verw_stammDBO, verw_stamm)
		/// <summary>
		/// Creates fresh converters for the four fields on every call, so no two records share a
		/// converter instance. The text fields go into VerschluesselungTextKonvertierer and the
		/// date into VerschluesselungDatumKonvertierer, each wrapped around a WertDatenbank that
		/// holds the plain value.
		/// </summary>
		public verw_stamm UmwandlungDBODatenbankBasis(verw_stammDBO dboBasis)
		{
			return new verw_stamm
			{
				chronkrank = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.chronkrank)),
				dia_dat = dboBasis.dia_dat,
				diab_typ = dboBasis.diab_typ,
				diadatfuz = dboBasis.diadatfuz,
				geb_dat = new VerschluesselungDatumKonvertierer(new WertDatenbank<DateTime>((DateTime)dboBasis.geb_dat)),
				gebdatfuz = dboBasis.gebdatfuz,
				geschl = dboBasis.geschl,
				hyperlipid = dboBasis.hyperlipid,
				hypertonie = dboBasis.hypertonie,
				men_alter = dboBasis.men_alter,
				signatur = dboBasis.signatur,
				st1_dat = dboBasis.st1_dat,
				st1datfuz = dboBasis.st1datfuz,
				st2_dat = dboBasis.st2_dat,
				st2datfuz = dboBasis.st2datfuz,
				tod_dat = dboBasis.tod_dat,
				toddatfuz = dboBasis.toddatfuz,
				ver_name = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.ver_name)),
				ver_vornam = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.ver_vornam)),
				verw_nr = dboBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDatenbankBasisDBO(List<verw_stammDBO>, List<verw_stamm>)
		/// <summary>
		/// Unlike the other list methods, no ToList copy is made here, since ConvertAll on the
		/// given list already returns a new one.
		/// </summary>
		public List<verw_stamm> UmwandlungListeDBODatenbankBasis(List<verw_stammDBO> listeDboBasis)
		{
			return listeDboBasis.ConvertAll(
				x =>
				{
					return UmwandlungDBODatenbankBasis(x);
				});
		}
		#endregion

		#region IDatenumwandlungDBODTO(verw_stammDBO, verw_stammDTO)
		/// <summary>
		/// A plain field copy with no converters involved, so chronkrank, the two name fields and
		/// geb_dat travel between DTO and DBO in plain form.
		/// </summary>
		public verw_stammDBO UmwandlungDTODBO(verw_stammDTO dtoBasis)
		{
			return new verw_stammDBO
			{
				chronkrank = dtoBasis.chronkrank,
				dia_dat = dtoBasis.dia_dat,
				diab_typ = dtoBasis.diab_typ,
				diadatfuz = dtoBasis.diadatfuz,
				geb_dat = dtoBasis.geb_dat,
				gebdatfuz = dtoBasis.gebdatfuz,
				geschl = dtoBasis.geschl,
				hyperlipid = dtoBasis.hyperlipid,
				hypertonie = dtoBasis.hypertonie,
				men_alter = dtoBasis.men_alter,
				signatur = dtoBasis.signatur,
				st1_dat = dtoBasis.st1_dat,
				st1datfuz = dtoBasis.st1datfuz,
				st2_dat = dtoBasis.st2_dat,
				st2datfuz = dtoBasis.st2datfuz,
				tod_dat = dtoBasis.tod_dat,
				toddatfuz = dtoBasis.toddatfuz,
				ver_name = dtoBasis.ver_name,
				ver_vornam = dtoBasis.ver_vornam,
				verw_nr = dtoBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDBODTO(List<verw_stammDTO>, List<verw_stammDBO>)
		public List<verw_stammDBO> UmwandlungListeDTODBO(List<verw_stammDTO> listeDtoBasis)
		{
			return listeDtoBasis.ToList().ConvertAll(
				x =>
				{
					return UmwandlungDTODBO(x);
				});
		}
		#endregion

		#region IDatenumwandlungDBODTO(verw_stammDBO, verw_stammDTO)
		public verw_stammDTO UmwandlungDBODTO(verw_stammDBO dboBasis)
		{
			return new verw_stammDTO
			{
				chronkrank = dboBasis.chronkrank,
				dia_dat = dboBasis.dia_dat,
				diab_typ = dboBasis.diab_typ,
				diadatfuz = dboBasis.diadatfuz,
				geb_dat = dboBasis.geb_dat,
				gebdatfuz = dboBasis.gebdatfuz,
				geschl = dboBasis.geschl,
				hyperlipid = dboBasis.hyperlipid,
				hypertonie = dboBasis.hypertonie,
				men_alter = dboBasis.men_alter,
				signatur = dboBasis.signatur,
				st1_dat = dboBasis.st1_dat,
				st1datfuz = dboBasis.st1datfuz,
				st2_dat = dboBasis.st2_dat,
				st2datfuz = dboBasis.st2datfuz,
				tod_dat = dboBasis.tod_dat,
				toddatfuz = dboBasis.toddatfuz,
				ver_name = dboBasis.ver_name,
				ver_vornam = dboBasis.ver_vornam,
				verw_nr = dboBasis.verw_nr
			};
		}
		#endregion

		#region IDatenumwandlungDBODTO(List<verw_stammDBO>, List<verw_stammDTO>)
		/// <summary>
		/// ToList makes a List from any IList so that ConvertAll is available. The input list is
		/// not changed.
		/// </summary>
		public IList<verw_stammDTO> UmwandlungListeDBODTO(IList<verw_stammDBO> listeDboBasis)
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
