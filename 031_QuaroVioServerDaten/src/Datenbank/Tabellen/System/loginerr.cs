/*
 * Maps dpv_system.loginerr rows keyed by le_id. Each row has a timestamp and three text columns
 * typed as VerschluesselungTextKonvertierer rather than string.
 */
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table("dpv_system.loginerr")]
public class loginerr:DatenbankSystemBasis
{
	/// <summary>
	/// These columns are bounded by VerschluesselungZeichenkettenlaengeAttribute instead of
	/// StringLength, with limits of 100, 200 and 100.
	/// </summary>
	[VerschluesselungZeichenkettenlaengeAttribute(100)]
	public VerschluesselungTextKonvertierer dpv_ben { get; set; }

	[Key]
	public int le_id { get; set; }

	[VerschluesselungZeichenkettenlaengeAttribute(200)]
	public VerschluesselungTextKonvertierer pc_name { get; set; }

	[VerschluesselungZeichenkettenlaengeAttribute(100)]
	public VerschluesselungTextKonvertierer win_ben { get; set; }

	/// <summary>
	/// This column has no "date" TypeName, so unlike the date-typed columns elsewhere the time of
	/// day is kept.
	/// </summary>
	public DateTime? zeitpnkt { get; set; }

	public override int primaerschluessel => le_id;
}
