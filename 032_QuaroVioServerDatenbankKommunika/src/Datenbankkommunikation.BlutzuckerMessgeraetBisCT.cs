/*
 * Routes create, read, update and delete requests for five patient-data record kinds to one shared
 * access object, zugriffTabellenPatientendaten, through its generic methods. Each method selects
 * its record kind only through five type arguments in a fixed order: a DBO type, a
 * DatenbankTabelle type, a DTO type, a table type from Tabellen.Patientendaten and a
 * Datenumwandlung converter. Each method passes on the InformationenDatenbank of its request
 * object. Single-record loads add a predicate on auf_dat and pat_nr, and list loads pass nothing
 * else. Update, delete and create hand the record and a message over by reference, so whatever the
 * access layer writes to them reaches the caller.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.ServiceModel;
using System;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
	public partial class Datenbankkommunikation : IDatenbankKommunikation
	{
		/// <summary>
		/// Passes no predicate, so the result is whatever list LadeListeDatensaetze builds for the
		/// BlutdruckSelbstmessung table from InformationenDatenbank alone.
		/// </summary>
		public IList<patrrDTO> HoleListeBlutdruckSelbstmessung(AustauschPsqlBlutdruckSelbstmessung austauschPsql) 
        {
			return zugriffTabellenPatientendaten.LadeListeDatensaetze<patrrDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleBlutdruckSelbstmessung, patrrDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.patrr, DatenumwandlungServerBlutdruckSelbstmessung>(austauschPsql.InformationenDatenbank);
		}
		
		/// <summary>
		/// The Boolean comes straight from AktualisiereDatensatz. Because datensatz and message are
		/// ref, the access layer can replace the caller's record or set a text, and the caller sees
		/// both after the call returns.
		/// </summary>
		public Boolean AktualisiereBlutdruckSelbstmessung(AustauschPsqlBlutdruckSelbstmessung austauschPsql, ref patrrDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.AktualisiereDatensatz<patrrDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleBlutdruckSelbstmessung, patrrDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.patrr, DatenumwandlungServerBlutdruckSelbstmessung>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Uses the same five type arguments as the other BlutdruckSelbstmessung methods. Change
		/// them together, or delete would run against a different table or converter than list and
		/// update.
		/// </summary>
		public Boolean LoescheBlutdruckSelbstmessung(AustauschPsqlBlutdruckSelbstmessung austauschPsql, ref patrrDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LoescheDatensatz<patrrDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleBlutdruckSelbstmessung, patrrDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.patrr, DatenumwandlungServerBlutdruckSelbstmessung>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Returns Int32 rather than Boolean, and LegeDatensatzAn decides what that number means.
		/// Since datensatz is ref, any values the access layer fills in during creation are visible
		/// to the caller.
		/// </summary>
		public Int32 LegeDatensatzAnBlutdruckSelbstmessung(AustauschPsqlBlutdruckSelbstmessung austauschPsql, ref patrrDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LegeDatensatzAn<patrrDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleBlutdruckSelbstmessung, patrrDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.patrr, DatenumwandlungServerBlutdruckSelbstmessung>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Selects a record only when auf_dat equals Parameter1 and pat_nr equals Parameter2. For
		/// example, a row with the matching pat_nr but a different auf_dat is not chosen. The
		/// lambda captures austauschPsqlFilter itself, so its properties are read when the access
		/// layer evaluates the predicate, not when this method is entered.
		/// </summary>
		public patgeraetDTO HoleBlutzuckerMessgeraet(AustauschPsqlBlutzuckerMessgeraet austauschPsqlFilter) 
        {
			return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<patgeraetDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleBlutzuckerMessgeraet, patgeraetDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.patgeraet, DatenumwandlungServerBlutzuckerMessgeraet>(austauschPsqlFilter.InformationenDatenbank, null, x => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2));
		}
		
		/// <summary>
		/// Takes no predicate, unlike HoleBlutzuckerMessgeraet, so Parameter1 and Parameter2 play
		/// no part in which rows are listed.
		/// </summary>
		public IList<patgeraetDTO> HoleListeBlutzuckerMessgeraet(AustauschPsqlBlutzuckerMessgeraet austauschPsql) 
        {
			return zugriffTabellenPatientendaten.LadeListeDatensaetze<patgeraetDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleBlutzuckerMessgeraet, patgeraetDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.patgeraet, DatenumwandlungServerBlutzuckerMessgeraet>(austauschPsql.InformationenDatenbank);
		}
		
		/// <summary>
		/// The update outcome and any text in message come from AktualisiereDatensatz. This method
		/// adds no checks of its own.
		/// </summary>
		public Boolean AktualisiereBlutzuckerMessgeraet(AustauschPsqlBlutzuckerMessgeraet austauschPsql, ref patgeraetDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.AktualisiereDatensatz<patgeraetDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleBlutzuckerMessgeraet, patgeraetDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.patgeraet, DatenumwandlungServerBlutzuckerMessgeraet>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// The record to delete is handed over by ref, so the caller's variable may point to a
		/// different object after the call.
		/// </summary>
		public Boolean LoescheBlutzuckerMessgeraet(AustauschPsqlBlutzuckerMessgeraet austauschPsql, ref patgeraetDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LoescheDatensatz<patgeraetDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleBlutzuckerMessgeraet, patgeraetDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.patgeraet, DatenumwandlungServerBlutzuckerMessgeraet>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Uses the same type arguments as the other BlutzuckerMessgeraet methods. The Int32 result
		/// is passed through unchanged.
		/// </summary>
		public Int32 LegeDatensatzAnBlutzuckerMessgeraet(AustauschPsqlBlutzuckerMessgeraet austauschPsql, ref patgeraetDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LegeDatensatzAn<patgeraetDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleBlutzuckerMessgeraet, patgeraetDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.patgeraet, DatenumwandlungServerBlutzuckerMessgeraet>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Uses the same two-field predicate as HoleBlutzuckerMessgeraet. A null second argument is
		/// passed here, as in every single-record load in this file.
		/// </summary>
		public cgmsDTO HoleCGMS(AustauschPsqlCGMS austauschPsqlFilter) 
        {
			return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<cgmsDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCGMS, cgmsDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.cgms, DatenumwandlungServerCGMS>(austauschPsqlFilter.InformationenDatenbank, null, x => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2));
		}
		
		/// <summary>
		/// Lists CGMS records using InformationenDatenbank only.
		/// </summary>
		public IList<cgmsDTO> HoleListeCGMS(AustauschPsqlCGMS austauschPsql) 
        {
			return zugriffTabellenPatientendaten.LadeListeDatensaetze<cgmsDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCGMS, cgmsDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.cgms, DatenumwandlungServerCGMS>(austauschPsql.InformationenDatenbank);
		}
		
		/// <summary>
		/// Pairs cgmsDBO, cgmsDTO and the cgms table with DatenumwandlungServerCGMS. Changing any
		/// one of them here alone would break that pairing for update only.
		/// </summary>
		public Boolean AktualisiereCGMS(AustauschPsqlCGMS austauschPsql, ref cgmsDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.AktualisiereDatensatz<cgmsDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCGMS, cgmsDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.cgms, DatenumwandlungServerCGMS>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Returns the Boolean from LoescheDatensatz. Any reason it gives lands in message through
		/// the ref.
		/// </summary>
		public Boolean LoescheCGMS(AustauschPsqlCGMS austauschPsql, ref cgmsDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LoescheDatensatz<cgmsDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCGMS, cgmsDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.cgms, DatenumwandlungServerCGMS>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Creation for CGMS goes through LegeDatensatzAn. Values written into datensatz during
		/// creation come back to the caller by ref.
		/// </summary>
		public Int32 LegeDatensatzAnCGMS(AustauschPsqlCGMS austauschPsql, ref cgmsDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LegeDatensatzAn<cgmsDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCGMS, cgmsDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.cgms, DatenumwandlungServerCGMS>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Selects a Coping record only when both auf_dat matches Parameter1 and pat_nr matches
		/// Parameter2. If either differs, the row is not selected.
		/// </summary>
		public copingDTO HoleCoping(AustauschPsqlCoping austauschPsqlFilter) 
        {
			return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<copingDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCoping, copingDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.coping, DatenumwandlungServerCoping>(austauschPsqlFilter.InformationenDatenbank, null, x => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2));
		}
		
		/// <summary>
		/// Lists Coping records from InformationenDatenbank without a filter.
		/// </summary>
		public IList<copingDTO> HoleListeCoping(AustauschPsqlCoping austauschPsql) 
        {
			return zugriffTabellenPatientendaten.LadeListeDatensaetze<copingDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCoping, copingDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.coping, DatenumwandlungServerCoping>(austauschPsql.InformationenDatenbank);
		}
		
		/// <summary>
		/// Passes datensatz and message by ref, so the access layer's changes to them reach the
		/// caller.
		/// </summary>
		public Boolean AktualisiereCoping(AustauschPsqlCoping austauschPsql, ref copingDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.AktualisiereDatensatz<copingDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCoping, copingDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.coping, DatenumwandlungServerCoping>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// The delete result and message are passed through unchanged.
		/// </summary>
		public Boolean LoescheCoping(AustauschPsqlCoping austauschPsql, ref copingDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LoescheDatensatz<copingDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCoping, copingDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.coping, DatenumwandlungServerCoping>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// The Int32 from LegeDatensatzAn is returned as is.
		/// </summary>
		public Int32 LegeDatensatzAnCoping(AustauschPsqlCoping austauschPsql, ref copingDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LegeDatensatzAn<copingDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCoping, copingDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.coping, DatenumwandlungServerCoping>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Loads a single CT record with the auf_dat and pat_nr predicate. The lambda reads
		/// austauschPsqlFilter whenever the access layer evaluates it.
		/// </summary>
		public ctDTO HoleCT(AustauschPsqlCT austauschPsqlFilter) 
        {
			return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<ctDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCT, ctDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.ct, DatenumwandlungServerCT>(austauschPsqlFilter.InformationenDatenbank, null, x => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2));
		}
		
		/// <summary>
		/// Lists CT records without a predicate.
		/// </summary>
		public IList<ctDTO> HoleListeCT(AustauschPsqlCT austauschPsql) 
        {
			return zugriffTabellenPatientendaten.LadeListeDatensaetze<ctDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCT, ctDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.ct, DatenumwandlungServerCT>(austauschPsql.InformationenDatenbank);
		}
		
		/// <summary>
		/// Updates a CT record through AktualisiereDatensatz, with the record and message passed by
		/// ref.
		/// </summary>
		public Boolean AktualisiereCT(AustauschPsqlCT austauschPsql, ref ctDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.AktualisiereDatensatz<ctDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCT, ctDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.ct, DatenumwandlungServerCT>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// The delete outcome for CT comes from LoescheDatensatz, and its text is written to
		/// message.
		/// </summary>
		public Boolean LoescheCT(AustauschPsqlCT austauschPsql, ref ctDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LoescheDatensatz<ctDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCT, ctDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.ct, DatenumwandlungServerCT>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
		
		/// <summary>
		/// Creates a CT record. The five type arguments must match those of the other CT methods so
		/// that create uses the same table and converter.
		/// </summary>
		public Int32 LegeDatensatzAnCT(AustauschPsqlCT austauschPsql, ref ctDTO datensatz, ref String message) 
        {
			return zugriffTabellenPatientendaten.LegeDatensatzAn<ctDBO, Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleCT, ctDTO, Server.Daten.Datenbank.Tabellen.Patientendaten.ct, DatenumwandlungServerCT>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
		}
	}
}
