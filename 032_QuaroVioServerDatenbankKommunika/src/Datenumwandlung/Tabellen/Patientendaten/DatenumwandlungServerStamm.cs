/*
 * Converts one record between three shapes: the database-side diabetik, whose text and date
 * members sit inside wrapper objects, the flat diabetikDBO, and diabetikDTO. Outbound data takes
 * two hops: UmwandlungDatenbankBasisDBO reads each wrapper's InitialerWert.Wert, and
 * UmwandlungDBODTO then copies members one to one. Inbound data goes through UmwandlungDTODBO and
 * then UmwandlungDBODatenbankBasis, which puts the same members back into a WertDatenbank inside a
 * text or date Konvertierer. The list methods only apply the matching record method to each
 * element. No state is kept, so calls need no setup and may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
	/// <summary>
	/// The class has no fields, so one instance can serve any number of calls, and each method
	/// returns newly built objects without assigning to its argument. Nothing keeps the three
	/// shapes in step automatically. Every initializer names its members one by one, so a member
	/// added to diabetik, diabetikDBO or diabetikDTO but left out of one of the four record methods
	/// keeps its default value on that path, with no compile error.
	/// </summary>
	public class DatenumwandlungServerStamm : IDatenumwandlungDatenbankBasisDBO<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diabetik, QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO>, IDatenumwandlungDBODTO<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.diabetikDTO>
	{
		#region --- Datenumwandlung Datenbankbasis <-> DBO ---

		/// <summary>
		/// Builds a flat DBO from a database-side record. Members that UmwandlungDBODatenbankBasis
		/// wraps are read back through InitialerWert.Wert, and every other member is assigned as
		/// is. Neither datensatzBasis nor any of these wrappers is checked for null before it is
		/// dereferenced. So every wrapped member must be set on the input, hvgeb_dat and tod_dat
		/// included; a null record or a null wrapper throws NullReferenceException here.
		/// </summary>
		public QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO UmwandlungDatenbankBasisDBO(QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diabetik datensatzBasis)
		{
			// Members appear in the same order in all four record methods, so a side-by-side check
			// shows quickly whether one is missing. Wrapped members are read two levels deep,
			// InitialerWert and then Wert, and the value found there goes unchanged into the DBO
			// member of the same name; unwrapped members such as pat_nr or the hla_ pairs are
			// plain assignments.
			return new QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO
			{
				adr_notiz = datensatzBasis.adr_notiz.InitialerWert.Wert,
				adrzusatz = datensatzBasis.adrzusatz.InitialerWert.Wert,
				aktp_dat = datensatzBasis.aktp_dat,
				aktp_fuz = datensatzBasis.aktp_fuz,
				ba_id = datensatzBasis.ba_id,
				checksumme = datensatzBasis.checksumme,
				checkval = datensatzBasis.checkval,
				chronkrank = datensatzBasis.chronkrank.InitialerWert.Wert,
				coachkey = datensatzBasis.coachkey,
				dia_dat = datensatzBasis.dia_dat,
				diab_typ = datensatzBasis.diab_typ,
				diadatfuz = datensatzBasis.diadatfuz,
				dmp = datensatzBasis.dmp,
				dmp_dat = datensatzBasis.dmp_dat,
				dmp_num = datensatzBasis.dmp_num,
				dpass_ausg = datensatzBasis.dpass_ausg,
				dpvkey = datensatzBasis.dpvkey,
				email = datensatzBasis.email.InitialerWert.Wert,
				fqsdpatnr = datensatzBasis.fqsdpatnr,
				geb_dat = datensatzBasis.geb_dat.InitialerWert.Wert,
				geb_gew = datensatzBasis.geb_gew,
				geb_lange = datensatzBasis.geb_lange,
				geb_name = datensatzBasis.geb_name.InitialerWert.Wert,
				geschl = datensatzBasis.geschl,
				grad_behin = datensatzBasis.grad_behin,
				gueltigvon = datensatzBasis.gueltigvon.InitialerWert.Wert,
				handy = datensatzBasis.handy.InitialerWert.Wert,
				hla_a_1 = datensatzBasis.hla_a_1,
				hla_a_2 = datensatzBasis.hla_a_2,
				hla_b_1 = datensatzBasis.hla_b_1,
				hla_b_2 = datensatzBasis.hla_b_2,
				hla_c_1 = datensatzBasis.hla_c_1,
				hla_c_2 = datensatzBasis.hla_c_2,
				hla_dq_1 = datensatzBasis.hla_dq_1,
				hla_dq_2 = datensatzBasis.hla_dq_2,
				hla_dr_1 = datensatzBasis.hla_dr_1,
				hla_dr_2 = datensatzBasis.hla_dr_2,
				hvgeb_dat = datensatzBasis.hvgeb_dat.InitialerWert.Wert,
				hvname = datensatzBasis.hvname.InitialerWert.Wert,
				hvvorname = datensatzBasis.hvvorname.InitialerWert.Wert,
				hypothyreo = datensatzBasis.hypothyreo,
				init_betr = datensatzBasis.init_betr,
				insdatfuz = datensatzBasis.insdatfuz,
				insul_dat = datensatzBasis.insul_dat,
				k_id = datensatzBasis.k_id,
				kgueltig = datensatzBasis.kgueltig.InitialerWert.Wert,
				kind_d = datensatzBasis.kind_d,
				kindseit = datensatzBasis.kindseit,
				kis_patid = datensatzBasis.kis_patid.InitialerWert.Wert,
				kkassenr = datensatzBasis.kkassenr.InitialerWert.Wert,
				konsilmitb = datensatzBasis.konsilmitb,
				kstatus1 = datensatzBasis.kstatus1.InitialerWert.Wert,
				kstatus2 = datensatzBasis.kstatus2.InitialerWert.Wert,
				kversnr = datensatzBasis.kversnr.InitialerWert.Wert,
				kvknr = datensatzBasis.kvknr.InitialerWert.Wert,
				land = datensatzBasis.land,
				landkind = datensatzBasis.landkind,
				landkurz = datensatzBasis.landkurz,
				landmutter = datensatzBasis.landmutter,
				landvater = datensatzBasis.landvater,
				lung_trans = datensatzBasis.lung_trans,
				lungtrfuzz = datensatzBasis.lungtrfuzz,
				mani_plz = datensatzBasis.mani_plz,
				men_alter = datensatzBasis.men_alter,
				mitglied = datensatzBasis.mitglied,
				mukogeno = datensatzBasis.mukogeno.InitialerWert.Wert,
				mutter_d = datensatzBasis.mutter_d,
				mutterseit = datensatzBasis.mutterseit,
				name = datensatzBasis.name.InitialerWert.Wert,
				nw_gelten = datensatzBasis.nw_gelten,
				oral_dat = datensatzBasis.oral_dat,
				oraldatfuz = datensatzBasis.oraldatfuz,
				ort = datensatzBasis.ort.InitialerWert.Wert,
				pat_nr = datensatzBasis.pat_nr,
				plz = datensatzBasis.plz,
				pumpe_dat = datensatzBasis.pumpe_dat,
				pumpefuz = datensatzBasis.pumpefuz,
				sens_dat = datensatzBasis.sens_dat,
				sens_fuz = datensatzBasis.sens_fuz,
				sgadiaki = datensatzBasis.sgadiaki,
				signatur = datensatzBasis.signatur,
				ss_dauer = datensatzBasis.ss_dauer,
				st1_dat = datensatzBasis.st1_dat,
				st1datfuz = datensatzBasis.st1datfuz,
				st2_dat = datensatzBasis.st2_dat,
				st2datfuz = datensatzBasis.st2datfuz,
				status = datensatzBasis.status,
				strasse = datensatzBasis.strasse.InitialerWert.Wert,
				tel = datensatzBasis.tel.InitialerWert.Wert,
				tgadiaki = datensatzBasis.tgadiaki,
				titel = datensatzBasis.titel.InitialerWert.Wert,
				tod_dat = datensatzBasis.tod_dat.InitialerWert.Wert,
				vater_d = datensatzBasis.vater_d,
				vaterseit = datensatzBasis.vaterseit,
				vkbespers = datensatzBasis.vkbespers.InitialerWert.Wert,
				vkdmpkz = datensatzBasis.vkdmpkz.InitialerWert.Wert,
				vkversart = datensatzBasis.vkversart.InitialerWert.Wert,
				vorname = datensatzBasis.vorname.InitialerWert.Wert,
				vorsatzwor = datensatzBasis.vorsatzwor.InitialerWert.Wert,
				wop = datensatzBasis.wop.InitialerWert.Wert,
				zoliakie = datensatzBasis.zoliakie,
				zustellanw = datensatzBasis.zustellanw.InitialerWert.Wert
			};
		}

		/// <summary>
		/// Turns a sequence of database-side records into DBOs, one call to
		/// UmwandlungDatenbankBasisDBO per element, keeping input order. For example, three records
		/// give a list of three DBOs, the first built from the first record. An empty sequence
		/// gives an empty list, not null.
		/// </summary>
		public IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diabetik> listeDatensatzBasis)
		{
			// ToList enumerates the input exactly once before converting, so a deferred query
			// behind listeDatensatzBasis runs a single time. A null argument makes ToList throw
			// ArgumentNullException. A null element, or an element with a null wrapper, throws
			// inside UmwandlungDatenbankBasisDBO and aborts the whole call, so no partial list is
			// returned.
			return listeDatensatzBasis.ToList().ConvertAll(new Converter<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diabetik, QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO>(x => UmwandlungDatenbankBasisDBO(x)));
		}

		/// <summary>
		/// Precondition: dboBasis must not be null, and geb_dat must hold a value. Reading .Value
		/// from an empty Nullable&lt;DateTime&gt; throws InvalidOperationException. An empty
		/// hvgeb_dat or tod_dat leaves the matching field null. Text fields have no such check and
		/// are passed into their wrappers as they are, including null.
		/// </summary>
		public QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diabetik UmwandlungDBODatenbankBasis(QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO dboBasis)
		{
			// The wrapped members are exactly the ones UmwandlungDatenbankBasisDBO reads through
			// InitialerWert.Wert, and a new WertDatenbank and Konvertierer pair is created for
			// each of them on every call, so two records never share a wrapper. Text members go
			// into VerschluesselungTextKonvertierer and the three date members into
			// VerschluesselungDatumKonvertierer. For example, a DBO with hvgeb_dat empty and
			// tod_dat set gives a record with hvgeb_dat null and tod_dat wrapped around
			// tod_dat.Value.
			return new QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diabetik
			{
				adr_notiz = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.adr_notiz)),
				adrzusatz = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.adrzusatz)),
				aktp_dat = dboBasis.aktp_dat,
				aktp_fuz = dboBasis.aktp_fuz,
				ba_id = dboBasis.ba_id,
				checksumme = dboBasis.checksumme,
				checkval = dboBasis.checkval,
				chronkrank = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.chronkrank)),
				coachkey = dboBasis.coachkey,
				dia_dat = dboBasis.dia_dat,
				diab_typ = dboBasis.diab_typ,
				diadatfuz = dboBasis.diadatfuz,
				dmp = dboBasis.dmp,
				dmp_dat = dboBasis.dmp_dat,
				dmp_num = dboBasis.dmp_num,
				dpass_ausg = dboBasis.dpass_ausg,
				dpvkey = dboBasis.dpvkey,
				email = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.email)),
				fqsdpatnr = dboBasis.fqsdpatnr,
				geb_dat = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungDatumKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<DateTime>(dboBasis.geb_dat.Value)),
				geb_gew = dboBasis.geb_gew,
				geb_lange = dboBasis.geb_lange,
				geb_name = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.geb_name)),
				geschl = dboBasis.geschl,
				grad_behin = dboBasis.grad_behin,
				gueltigvon = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.gueltigvon)),
				handy = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.handy)),
				hla_a_1 = dboBasis.hla_a_1,
				hla_a_2 = dboBasis.hla_a_2,
				hla_b_1 = dboBasis.hla_b_1,
				hla_b_2 = dboBasis.hla_b_2,
				hla_c_1 = dboBasis.hla_c_1,
				hla_c_2 = dboBasis.hla_c_2,
				hla_dq_1 = dboBasis.hla_dq_1,
				hla_dq_2 = dboBasis.hla_dq_2,
				hla_dr_1 = dboBasis.hla_dr_1,
				hla_dr_2 = dboBasis.hla_dr_2,
				hvgeb_dat = dboBasis.hvgeb_dat.HasValue ? new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungDatumKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<DateTime>(dboBasis.hvgeb_dat.Value)) : null,
				hvname = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.hvname)),
				hvvorname = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.hvvorname)),
				hypothyreo = dboBasis.hypothyreo,
				init_betr = dboBasis.init_betr,
				insdatfuz = dboBasis.insdatfuz,
				insul_dat = dboBasis.insul_dat,
				k_id = dboBasis.k_id,
				kgueltig = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.kgueltig)),
				kind_d = dboBasis.kind_d,
				kindseit = dboBasis.kindseit,
				kis_patid = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.kis_patid)),
				kkassenr = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.kkassenr)),
				konsilmitb = dboBasis.konsilmitb,
				kstatus1 = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.kstatus1)),
				kstatus2 = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.kstatus2)),
				kversnr = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.kversnr)),
				kvknr = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.kvknr)),
				land = dboBasis.land,
				landkind = dboBasis.landkind,
				landkurz = dboBasis.landkurz,
				landmutter = dboBasis.landmutter,
				landvater = dboBasis.landvater,
				lung_trans = dboBasis.lung_trans,
				lungtrfuzz = dboBasis.lungtrfuzz,
				mani_plz = dboBasis.mani_plz,
				men_alter = dboBasis.men_alter,
				mitglied = dboBasis.mitglied,
				mukogeno = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.mukogeno)),
				mutter_d = dboBasis.mutter_d,
				mutterseit = dboBasis.mutterseit,
				name = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.name)),
				nw_gelten = dboBasis.nw_gelten,
				oral_dat = dboBasis.oral_dat,
				oraldatfuz = dboBasis.oraldatfuz,
				ort = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.ort)),
				pat_nr = dboBasis.pat_nr,
				plz = dboBasis.plz,
				pumpe_dat = dboBasis.pumpe_dat,
				pumpefuz = dboBasis.pumpefuz,
				sens_dat = dboBasis.sens_dat,
				sens_fuz = dboBasis.sens_fuz,
				sgadiaki = dboBasis.sgadiaki,
				signatur = dboBasis.signatur,
				ss_dauer = dboBasis.ss_dauer,
				st1_dat = dboBasis.st1_dat,
				st1datfuz = dboBasis.st1datfuz,
				st2_dat = dboBasis.st2_dat,
				st2datfuz = dboBasis.st2datfuz,
				status = dboBasis.status,
				strasse = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.strasse)),
				tel = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.tel)),
				tgadiaki = dboBasis.tgadiaki,
				titel = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.titel)),
				tod_dat = dboBasis.tod_dat.HasValue ? new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungDatumKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<DateTime>(dboBasis.tod_dat.Value)) : null,
				vater_d = dboBasis.vater_d,
				vaterseit = dboBasis.vaterseit,
				vkbespers = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.vkbespers)),
				vkdmpkz = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.vkdmpkz)),
				vkversart = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.vkversart)),
				vorname = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.vorname)),
				vorsatzwor = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.vorsatzwor)),
				wop = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.wop)),
				zoliakie = dboBasis.zoliakie,
				zustellanw = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.zustellanw))
			};
		}

		/// <summary>
		/// Converts DBOs into database-side records in list order through
		/// UmwandlungDBODatenbankBasis, so the geb_dat rule stated there applies to every element.
		/// For example, in a list of five where the fourth has no geb_dat, the call throws
		/// InvalidOperationException on that element, and the three records already built are never
		/// returned.
		/// </summary>
		public List<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diabetik> UmwandlungListeDBODatenbankBasis(List<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO> listeDboBasis)
		{
			// ConvertAll is called on the argument itself, with no ToList copy first, so a null
			// list throws NullReferenceException rather than the ArgumentNullException the sibling
			// list methods get from ToList. The input list is only read, and the result is a new
			// List of the same length.
			return listeDboBasis.ConvertAll(new Converter<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diabetik>(x => UmwandlungDBODatenbankBasis(x)));
		}

		#endregion

		#region --- Datenumwandlung DBO <-> DTO ---

		/// <summary>
		/// Copies every DTO member into a new DBO by plain assignment, with no conversion and no
		/// null checks, so only a null dtoBasis throws. This step does not test geb_dat. If the
		/// value copied into it is empty, this method still succeeds, and the failure surfaces
		/// later when UmwandlungDBODatenbankBasis reads geb_dat.Value.
		/// </summary>
		public QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.diabetikDTO dtoBasis)
		{
			// The member list is the exact reverse of the one in UmwandlungDBODTO. A member that
			// should survive a round trip between DTO and DBO has to be added to both
			// initializers, and to the two database-side methods if it is to reach the stored
			// record.
			return new QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO
			{
				adr_notiz = dtoBasis.adr_notiz,
				adrzusatz = dtoBasis.adrzusatz,
				aktp_dat = dtoBasis.aktp_dat,
				aktp_fuz = dtoBasis.aktp_fuz,
				ba_id = dtoBasis.ba_id,
				checksumme = dtoBasis.checksumme,
				checkval = dtoBasis.checkval,
				chronkrank = dtoBasis.chronkrank,
				coachkey = dtoBasis.coachkey,
				dia_dat = dtoBasis.dia_dat,
				diab_typ = dtoBasis.diab_typ,
				diadatfuz = dtoBasis.diadatfuz,
				dmp = dtoBasis.dmp,
				dmp_dat = dtoBasis.dmp_dat,
				dmp_num = dtoBasis.dmp_num,
				dpass_ausg = dtoBasis.dpass_ausg,
				dpvkey = dtoBasis.dpvkey,
				email = dtoBasis.email,
				fqsdpatnr = dtoBasis.fqsdpatnr,
				geb_dat = dtoBasis.geb_dat,
				geb_gew = dtoBasis.geb_gew,
				geb_lange = dtoBasis.geb_lange,
				geb_name = dtoBasis.geb_name,
				geschl = dtoBasis.geschl,
				grad_behin = dtoBasis.grad_behin,
				gueltigvon = dtoBasis.gueltigvon,
				handy = dtoBasis.handy,
				hla_a_1 = dtoBasis.hla_a_1,
				hla_a_2 = dtoBasis.hla_a_2,
				hla_b_1 = dtoBasis.hla_b_1,
				hla_b_2 = dtoBasis.hla_b_2,
				hla_c_1 = dtoBasis.hla_c_1,
				hla_c_2 = dtoBasis.hla_c_2,
				hla_dq_1 = dtoBasis.hla_dq_1,
				hla_dq_2 = dtoBasis.hla_dq_2,
				hla_dr_1 = dtoBasis.hla_dr_1,
				hla_dr_2 = dtoBasis.hla_dr_2,
				hvgeb_dat = dtoBasis.hvgeb_dat,
				hvname = dtoBasis.hvname,
				hvvorname = dtoBasis.hvvorname,
				hypothyreo = dtoBasis.hypothyreo,
				init_betr = dtoBasis.init_betr,
				insdatfuz = dtoBasis.insdatfuz,
				insul_dat = dtoBasis.insul_dat,
				k_id = dtoBasis.k_id,
				kgueltig = dtoBasis.kgueltig,
				kind_d = dtoBasis.kind_d,
				kindseit = dtoBasis.kindseit,
				kis_patid = dtoBasis.kis_patid,
				kkassenr = dtoBasis.kkassenr,
				konsilmitb = dtoBasis.konsilmitb,
				kstatus1 = dtoBasis.kstatus1,
				kstatus2 = dtoBasis.kstatus2,
				kversnr = dtoBasis.kversnr,
				kvknr = dtoBasis.kvknr,
				land = dtoBasis.land,
				landkind = dtoBasis.landkind,
				landkurz = dtoBasis.landkurz,
				landmutter = dtoBasis.landmutter,
				landvater = dtoBasis.landvater,
				lung_trans = dtoBasis.lung_trans,
				lungtrfuzz = dtoBasis.lungtrfuzz,
				mani_plz = dtoBasis.mani_plz,
				men_alter = dtoBasis.men_alter,
				mitglied = dtoBasis.mitglied,
				mukogeno = dtoBasis.mukogeno,
				mutter_d = dtoBasis.mutter_d,
				mutterseit = dtoBasis.mutterseit,
				name = dtoBasis.name,
				nw_gelten = dtoBasis.nw_gelten,
				oral_dat = dtoBasis.oral_dat,
				oraldatfuz = dtoBasis.oraldatfuz,
				ort = dtoBasis.ort,
				pat_nr = dtoBasis.pat_nr,
				plz = dtoBasis.plz,
				pumpe_dat = dtoBasis.pumpe_dat,
				pumpefuz = dtoBasis.pumpefuz,
				sens_dat = dtoBasis.sens_dat,
				sens_fuz = dtoBasis.sens_fuz,
				sgadiaki = dtoBasis.sgadiaki,
				signatur = dtoBasis.signatur,
				ss_dauer = dtoBasis.ss_dauer,
				st1_dat = dtoBasis.st1_dat,
				st1datfuz = dtoBasis.st1datfuz,
				st2_dat = dtoBasis.st2_dat,
				st2datfuz = dtoBasis.st2datfuz,
				status = dtoBasis.status,
				strasse = dtoBasis.strasse,
				tel = dtoBasis.tel,
				tgadiaki = dtoBasis.tgadiaki,
				titel = dtoBasis.titel,
				tod_dat = dtoBasis.tod_dat,
				vater_d = dtoBasis.vater_d,
				vaterseit = dtoBasis.vaterseit,
				vkbespers = dtoBasis.vkbespers,
				vkdmpkz = dtoBasis.vkdmpkz,
				vkversart = dtoBasis.vkversart,
				vorname = dtoBasis.vorname,
				vorsatzwor = dtoBasis.vorsatzwor,
				wop = dtoBasis.wop,
				zoliakie = dtoBasis.zoliakie,
				zustellanw = dtoBasis.zustellanw
			};
		}

		/// <summary>
		/// Applies UmwandlungDTODBO to each DTO and returns the DBOs in input order. An empty list
		/// gives an empty list, and two DTOs give two DBOs.
		/// </summary>
		public List<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.diabetikDTO> listeDtoBasis)
		{
			// ToList copies the incoming list before ConvertAll runs, so the conversion works on
			// that copy rather than on the caller's list. A null list throws ArgumentNullException
			// from ToList, and a null element throws NullReferenceException in UmwandlungDTODBO at
			// its first member read.
			return listeDtoBasis.ToList().ConvertAll(new Converter<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.diabetikDTO, QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO>(x => UmwandlungDTODBO(x)));
		}

		/// <summary>
		/// Copies each DBO member into a new DTO by plain assignment and mirrors UmwandlungDTODBO
		/// member for member. The DTO never sees the database-side wrappers, because they are
		/// removed one hop earlier in UmwandlungDatenbankBasisDBO; by this point the DBO holds only
		/// unwrapped values.
		/// </summary>
		public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.diabetikDTO UmwandlungDBODTO(QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO dboBasis)
		{
			// No null checks are made, so a null dboBasis throws NullReferenceException at the
			// first member read. Date members that the DBO holds as nullable, such as hvgeb_dat
			// and tod_dat, pass through unchanged whether empty or set, since nothing here reads
			// their Value.
			return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.diabetikDTO
			{
				adr_notiz = dboBasis.adr_notiz,
				adrzusatz = dboBasis.adrzusatz,
				aktp_dat = dboBasis.aktp_dat,
				aktp_fuz = dboBasis.aktp_fuz,
				ba_id = dboBasis.ba_id,
				checksumme = dboBasis.checksumme,
				checkval = dboBasis.checkval,
				chronkrank = dboBasis.chronkrank,
				coachkey = dboBasis.coachkey,
				dia_dat = dboBasis.dia_dat,
				diab_typ = dboBasis.diab_typ,
				diadatfuz = dboBasis.diadatfuz,
				dmp = dboBasis.dmp,
				dmp_dat = dboBasis.dmp_dat,
				dmp_num = dboBasis.dmp_num,
				dpass_ausg = dboBasis.dpass_ausg,
				dpvkey = dboBasis.dpvkey,
				email = dboBasis.email,
				fqsdpatnr = dboBasis.fqsdpatnr,
				geb_dat = dboBasis.geb_dat,
				geb_gew = dboBasis.geb_gew,
				geb_lange = dboBasis.geb_lange,
				geb_name = dboBasis.geb_name,
				geschl = dboBasis.geschl,
				grad_behin = dboBasis.grad_behin,
				gueltigvon = dboBasis.gueltigvon,
				handy = dboBasis.handy,
				hla_a_1 = dboBasis.hla_a_1,
				hla_a_2 = dboBasis.hla_a_2,
				hla_b_1 = dboBasis.hla_b_1,
				hla_b_2 = dboBasis.hla_b_2,
				hla_c_1 = dboBasis.hla_c_1,
				hla_c_2 = dboBasis.hla_c_2,
				hla_dq_1 = dboBasis.hla_dq_1,
				hla_dq_2 = dboBasis.hla_dq_2,
				hla_dr_1 = dboBasis.hla_dr_1,
				hla_dr_2 = dboBasis.hla_dr_2,
				hvgeb_dat = dboBasis.hvgeb_dat,
				hvname = dboBasis.hvname,
				hvvorname = dboBasis.hvvorname,
				hypothyreo = dboBasis.hypothyreo,
				init_betr = dboBasis.init_betr,
				insdatfuz = dboBasis.insdatfuz,
				insul_dat = dboBasis.insul_dat,
				k_id = dboBasis.k_id,
				kgueltig = dboBasis.kgueltig,
				kind_d = dboBasis.kind_d,
				kindseit = dboBasis.kindseit,
				kis_patid = dboBasis.kis_patid,
				kkassenr = dboBasis.kkassenr,
				konsilmitb = dboBasis.konsilmitb,
				kstatus1 = dboBasis.kstatus1,
				kstatus2 = dboBasis.kstatus2,
				kversnr = dboBasis.kversnr,
				kvknr = dboBasis.kvknr,
				land = dboBasis.land,
				landkind = dboBasis.landkind,
				landkurz = dboBasis.landkurz,
				landmutter = dboBasis.landmutter,
				landvater = dboBasis.landvater,
				lung_trans = dboBasis.lung_trans,
				lungtrfuzz = dboBasis.lungtrfuzz,
				mani_plz = dboBasis.mani_plz,
				men_alter = dboBasis.men_alter,
				mitglied = dboBasis.mitglied,
				mukogeno = dboBasis.mukogeno,
				mutter_d = dboBasis.mutter_d,
				mutterseit = dboBasis.mutterseit,
				name = dboBasis.name,
				nw_gelten = dboBasis.nw_gelten,
				oral_dat = dboBasis.oral_dat,
				oraldatfuz = dboBasis.oraldatfuz,
				ort = dboBasis.ort,
				pat_nr = dboBasis.pat_nr,
				plz = dboBasis.plz,
				pumpe_dat = dboBasis.pumpe_dat,
				pumpefuz = dboBasis.pumpefuz,
				sens_dat = dboBasis.sens_dat,
				sens_fuz = dboBasis.sens_fuz,
				sgadiaki = dboBasis.sgadiaki,
				signatur = dboBasis.signatur,
				ss_dauer = dboBasis.ss_dauer,
				st1_dat = dboBasis.st1_dat,
				st1datfuz = dboBasis.st1datfuz,
				st2_dat = dboBasis.st2_dat,
				st2datfuz = dboBasis.st2datfuz,
				status = dboBasis.status,
				strasse = dboBasis.strasse,
				tel = dboBasis.tel,
				tgadiaki = dboBasis.tgadiaki,
				titel = dboBasis.titel,
				tod_dat = dboBasis.tod_dat,
				vater_d = dboBasis.vater_d,
				vaterseit = dboBasis.vaterseit,
				vkbespers = dboBasis.vkbespers,
				vkdmpkz = dboBasis.vkdmpkz,
				vkversart = dboBasis.vkversart,
				vorname = dboBasis.vorname,
				vorsatzwor = dboBasis.vorsatzwor,
				wop = dboBasis.wop,
				zoliakie = dboBasis.zoliakie,
				zustellanw = dboBasis.zustellanw
			};
		}

		/// <summary>
		/// Takes and returns IList, where UmwandlungListeDTODBO above takes and returns List. Each
		/// element still goes through UmwandlungDBODTO in input order, one DTO per DBO.
		/// </summary>
		public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.diabetikDTO> UmwandlungListeDBODTO(IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO> listeDboBasis)
		{
			// ToList is needed because ConvertAll is defined on List<T> and not on IList<T>; it
			// also copies the elements, so the caller's list is not touched. A null argument makes
			// ToList throw ArgumentNullException, and a null element fails in UmwandlungDBODTO.
			return listeDboBasis.ToList().ConvertAll(new Converter<QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten.diabetikDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.diabetikDTO>(x => UmwandlungDBODTO(x)));
		}

		#endregion
	}
}
