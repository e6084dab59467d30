/*
 * Entity for measured values, keyed jointly by recording date and patient number, with device,
 * scan, signature, value and timestamp columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using QuaroVio.Server.Allgemein.Basisklassen;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.Zusatz
{
    using System = global::System;
	/// <summary>
	/// Tabelle für Messwerte der cgms-Systeme
	/// </summary>
	public class cgmsmesswert : DatenbankBasis
	{
		/// <summary>
		/// System resolves to global::System through the alias above, since a sibling
		/// Tabellen.System namespace would otherwise shadow it; Order 0 puts this column first in
		/// the composite key.
		/// </summary>
		[Key]
		[Column(TypeName = "date", Order = 0)]
		public System.DateTime auf_dat { get; set; }

		[StringLength(10)]
		public string geraet { get; set; }

		[Key]
		[Column(Order = 1)]
		public decimal pat_nr { get; set; }

		public decimal scan { get; set; }

		[StringLength(5)]
		public string signatur { get; set; }

		public decimal wert { get; set; }

		public System.DateTime zeitpunkt { get; set; }
		/// <summary>
		/// Gibt den Primaerschlüssel dieser Tabelle zurück.
		/// </summary>
		public override int primaerschluessel
		{
			get
			{
				// Only pat_nr is returned, so all rows of one patient share this value; 42.7
				// becomes 42, and values outside int range throw OverflowException.
				return (int)this.pat_nr;
			}
		}
	}
}
