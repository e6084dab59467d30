/*
 * Offers create, read, update and delete operations for five system tables, and each one is a
 * single forwarding call to a generic method of zugriffTabellenSystem. Every table group passes
 * the same five type arguments in the same order: the DBO type, the DatenbankTabelle type, the DTO
 * handed back to callers, the entity type and that table's DatenumwandlungServer converter. The
 * exchange object supplies InformationenDatenbank to every call, but its Parameter1 and Parameter2
 * are read only by the single-record loads. The methods here keep no state of their own and use
 * only the shared zugriffTabellenSystem field.
 */
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;
using System.Collections.Generic;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
	public partial class Datenbankkommunikation : IDatenbankKommunikation
	{
		/// <summary>
		/// Loads one control-element record. InformationenDatenbank is passed first, null is passed
		/// as the second argument, and the lambda keeps a row only when its eme_id equals
		/// Parameter1. Whatever LadeDatensatzDatenbank returns, including a missing match, goes
		/// back to the caller unchanged. A null exchange object throws NullReferenceException as
		/// soon as InformationenDatenbank is read.
		/// </summary>
		public em_elementDTO HoleEigeneMaskeSteuerelement(AustauschPsqlEigeneMaskeSteuerelement austauschPsqlFilter) => zugriffTabellenSystem.LadeDatensatzDatenbank<em_elementDBO, DatenbankTabelleEigeneMaskeSteuerelement, em_elementDTO, em_element, DatenumwandlungServerEigeneMaskeSteuerelement>(austauschPsqlFilter.InformationenDatenbank, null, x => (x.eme_id == austauschPsqlFilter.Parameter1));
		/// <summary>
		/// The list load passes only InformationenDatenbank, so no filter from this class reaches
		/// LadeListeDatensaetze and a Parameter1 set on the exchange object has no effect here.
		/// </summary>
		public IList<em_elementDTO> HoleListeEigeneMaskeSteuerelement(AustauschPsqlEigeneMaskeSteuerelement austauschPsql) => zugriffTabellenSystem.LadeListeDatensaetze<em_elementDBO, DatenbankTabelleEigeneMaskeSteuerelement, em_elementDTO, em_element, DatenumwandlungServerEigeneMaskeSteuerelement>(austauschPsql.InformationenDatenbank);
		/// <summary>
		/// datensatz and message are passed by ref, so AktualisiereDatensatz can replace the
		/// caller's record object and set message. Its bool result is returned as is.
		/// </summary>
		public bool AktualisiereEigeneMaskeSteuerelement(AustauschPsqlEigeneMaskeSteuerelement austauschPsql, ref em_elementDTO datensatz, ref string message) => zugriffTabellenSystem.AktualisiereDatensatz<em_elementDBO, DatenbankTabelleEigeneMaskeSteuerelement, em_elementDTO, em_element, DatenumwandlungServerEigeneMaskeSteuerelement>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		/// <summary>
		/// Deletion uses the same ref pattern as the update above. LoescheDatensatz receives the
		/// record object itself rather than a key taken from Parameter1.
		/// </summary>
		public bool LoescheEigeneMaskeSteuerelement(AustauschPsqlEigeneMaskeSteuerelement austauschPsql, ref em_elementDTO datensatz, ref string message) => zugriffTabellenSystem.LoescheDatensatz<em_elementDBO, DatenbankTabelleEigeneMaskeSteuerelement, em_elementDTO, em_element, DatenumwandlungServerEigeneMaskeSteuerelement>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		/// <summary>
		/// Creation returns an int rather than a bool, and this method forwards that value without
		/// looking at it. The caller's datensatz and message may both come back changed through the
		/// ref parameters.
		/// </summary>
		public int LegeDatensatzAnEigeneMaskeSteuerelement(AustauschPsqlEigeneMaskeSteuerelement austauschPsql, ref em_elementDTO datensatz, ref string message) => zugriffTabellenSystem.LegeDatensatzAn<em_elementDBO, DatenbankTabelleEigeneMaskeSteuerelement, em_elementDTO, em_element, DatenumwandlungServerEigeneMaskeSteuerelement>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		/// <summary>
		/// Unit definitions follow the same pattern. The single load selects a row whose def_id
		/// equals Parameter1, and no second key is compared.
		/// </summary>
		public einheitendefinitionDTO HoleEinheitendefinition(AustauschPsqlEinheitendefinition austauschPsqlFilter) => zugriffTabellenSystem.LadeDatensatzDatenbank<einheitendefinitionDBO, DatenbankTabelleEinheitendefinition, einheitendefinitionDTO, einheitendefinition, DatenumwandlungServerEinheitendefinition>(austauschPsqlFilter.InformationenDatenbank, null, x => (x.def_id == austauschPsqlFilter.Parameter1));
		public IList<einheitendefinitionDTO> HoleListeEinheitendefinition(AustauschPsqlEinheitendefinition austauschPsql) => zugriffTabellenSystem.LadeListeDatensaetze<einheitendefinitionDBO, DatenbankTabelleEinheitendefinition, einheitendefinitionDTO, einheitendefinition, DatenumwandlungServerEinheitendefinition>(austauschPsql.InformationenDatenbank);
		public bool AktualisiereEinheitendefinition(AustauschPsqlEinheitendefinition austauschPsql, ref einheitendefinitionDTO datensatz, ref string message) => zugriffTabellenSystem.AktualisiereDatensatz<einheitendefinitionDBO, DatenbankTabelleEinheitendefinition, einheitendefinitionDTO, einheitendefinition, DatenumwandlungServerEinheitendefinition>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		public bool LoescheEinheitendefinition(AustauschPsqlEinheitendefinition austauschPsql, ref einheitendefinitionDTO datensatz, ref string message) => zugriffTabellenSystem.LoescheDatensatz<einheitendefinitionDBO, DatenbankTabelleEinheitendefinition, einheitendefinitionDTO, einheitendefinition, DatenumwandlungServerEinheitendefinition>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		public int LegeDatensatzAnEinheitendefinition(AustauschPsqlEinheitendefinition austauschPsql, ref einheitendefinitionDTO datensatz, ref string message) => zugriffTabellenSystem.LegeDatensatzAn<einheitendefinitionDBO, DatenbankTabelleEinheitendefinition, einheitendefinitionDTO, einheitendefinition, DatenumwandlungServerEinheitendefinition>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		/// <summary>
		/// Unit parameters need a two-part key: a row matches only when def_id equals Parameter1
		/// and param also equals Parameter2. For example, with Parameter1 = 5, a row with def_id 5
		/// is still skipped if its param differs from Parameter2, so both parameters must be set
		/// before the call.
		/// </summary>
		public einheitdefDTO HoleEinheitParameter(AustauschPsqlEinheitParameter austauschPsqlFilter) => zugriffTabellenSystem.LadeDatensatzDatenbank<einheitdefDBO, DatenbankTabelleEinheitParameter, einheitdefDTO, einheitdef, DatenumwandlungServerEinheitParameter>(austauschPsqlFilter.InformationenDatenbank, null, x => (x.def_id == austauschPsqlFilter.Parameter1 && x.param == austauschPsqlFilter.Parameter2));
		/// <summary>
		/// Unlike the single load above, this call forwards neither key parameter.
		/// </summary>
		public IList<einheitdefDTO> HoleListeEinheitParameter(AustauschPsqlEinheitParameter austauschPsql) => zugriffTabellenSystem.LadeListeDatensaetze<einheitdefDBO, DatenbankTabelleEinheitParameter, einheitdefDTO, einheitdef, DatenumwandlungServerEinheitParameter>(austauschPsql.InformationenDatenbank);
		public bool AktualisiereEinheitParameter(AustauschPsqlEinheitParameter austauschPsql, ref einheitdefDTO datensatz, ref string message) => zugriffTabellenSystem.AktualisiereDatensatz<einheitdefDBO, DatenbankTabelleEinheitParameter, einheitdefDTO, einheitdef, DatenumwandlungServerEinheitParameter>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		public bool LoescheEinheitParameter(AustauschPsqlEinheitParameter austauschPsql, ref einheitdefDTO datensatz, ref string message) => zugriffTabellenSystem.LoescheDatensatz<einheitdefDBO, DatenbankTabelleEinheitParameter, einheitdefDTO, einheitdef, DatenumwandlungServerEinheitParameter>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		public int LegeDatensatzAnEinheitParameter(AustauschPsqlEinheitParameter austauschPsql, ref einheitdefDTO datensatz, ref string message) => zugriffTabellenSystem.LegeDatensatzAn<einheitdefDBO, DatenbankTabelleEinheitParameter, einheitdefDTO, einheitdef, DatenumwandlungServerEinheitParameter>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		/// <summary>
		/// Graphics parameters also use a two-part match: id must equal Parameter1 and id_templat
		/// must equal Parameter2. A row with the right id but another id_templat does not match.
		/// </summary>
		public gr_profile_grafDTO HoleGrafikParameter(AustauschPsqlGrafikParameter austauschPsqlFilter) => zugriffTabellenSystem.LadeDatensatzDatenbank<gr_profile_grafDBO, DatenbankTabelleGrafikParameter, gr_profile_grafDTO, gr_profile_graf, DatenumwandlungServerGrafikParameter>(austauschPsqlFilter.InformationenDatenbank, null, x => (x.id == austauschPsqlFilter.Parameter1 && x.id_templat == austauschPsqlFilter.Parameter2));
		public IList<gr_profile_grafDTO> HoleListeGrafikParameter(AustauschPsqlGrafikParameter austauschPsql) => zugriffTabellenSystem.LadeListeDatensaetze<gr_profile_grafDBO, DatenbankTabelleGrafikParameter, gr_profile_grafDTO, gr_profile_graf, DatenumwandlungServerGrafikParameter>(austauschPsql.InformationenDatenbank);
		public bool AktualisiereGrafikParameter(AustauschPsqlGrafikParameter austauschPsql, ref gr_profile_grafDTO datensatz, ref string message) => zugriffTabellenSystem.AktualisiereDatensatz<gr_profile_grafDBO, DatenbankTabelleGrafikParameter, gr_profile_grafDTO, gr_profile_graf, DatenumwandlungServerGrafikParameter>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		public bool LoescheGrafikParameter(AustauschPsqlGrafikParameter austauschPsql, ref gr_profile_grafDTO datensatz, ref string message) => zugriffTabellenSystem.LoescheDatensatz<gr_profile_grafDBO, DatenbankTabelleGrafikParameter, gr_profile_grafDTO, gr_profile_graf, DatenumwandlungServerGrafikParameter>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		public int LegeDatensatzAnGrafikParameter(AustauschPsqlGrafikParameter austauschPsql, ref gr_profile_grafDTO datensatz, ref string message) => zugriffTabellenSystem.LegeDatensatzAn<gr_profile_grafDBO, DatenbankTabelleGrafikParameter, gr_profile_grafDTO, gr_profile_graf, DatenumwandlungServerGrafikParameter>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		/// <summary>
		/// Graphics profiles are keyed by id alone, compared with Parameter1, unlike the graphics
		/// parameters above.
		/// </summary>
		public gr_profileDTO HoleGrafikProfil(AustauschPsqlGrafikProfil austauschPsqlFilter) => zugriffTabellenSystem.LadeDatensatzDatenbank<gr_profileDBO, DatenbankTabelleGrafikProfil, gr_profileDTO, gr_profile, DatenumwandlungServerGrafikProfil>(austauschPsqlFilter.InformationenDatenbank, null, x => (x.id == austauschPsqlFilter.Parameter1));
		public IList<gr_profileDTO> HoleListeGrafikProfil(AustauschPsqlGrafikProfil austauschPsql) => zugriffTabellenSystem.LadeListeDatensaetze<gr_profileDBO, DatenbankTabelleGrafikProfil, gr_profileDTO, gr_profile, DatenumwandlungServerGrafikProfil>(austauschPsql.InformationenDatenbank);
		public bool AktualisiereGrafikProfil(AustauschPsqlGrafikProfil austauschPsql, ref gr_profileDTO datensatz, ref string message) => zugriffTabellenSystem.AktualisiereDatensatz<gr_profileDBO, DatenbankTabelleGrafikProfil, gr_profileDTO, gr_profile, DatenumwandlungServerGrafikProfil>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		public bool LoescheGrafikProfil(AustauschPsqlGrafikProfil austauschPsql, ref gr_profileDTO datensatz, ref string message) => zugriffTabellenSystem.LoescheDatensatz<gr_profileDBO, DatenbankTabelleGrafikProfil, gr_profileDTO, gr_profile, DatenumwandlungServerGrafikProfil>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		/// <summary>
		/// As in the other creation methods, the int from LegeDatensatzAn is passed straight back,
		/// and datensatz and message may return altered through their ref parameters.
		/// </summary>
		public int LegeDatensatzAnGrafikProfil(AustauschPsqlGrafikProfil austauschPsql, ref gr_profileDTO datensatz, ref string message) => zugriffTabellenSystem.LegeDatensatzAn<gr_profileDBO, DatenbankTabelleGrafikProfil, gr_profileDTO, gr_profile, DatenumwandlungServerGrafikProfil>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
	}
}
