/*
 * Describes a changed time span for a patient group: optional from and to dates, a month count,
 * the kind of span selection, and the abfrageDagewesen flag. Nullable dates allow either end to
 * stay open. Constructor parameters come as von, bis, monate, zeitraum, dagewesen.
 */
using AuflistungenPatientengruppe = QuaroVio.Allgemein.Auflistungen.AuflistungenPatientengruppeFreiWaehlbar;
using System;

namespace QuaroVio.Allgemein.EreignisArgumente
{
	public class PatientengruppeZeitraumGeaendertEventArgs : EventArgs
	{
		public DateTime? datumVon { get; set; }

		public DateTime? datumBis { get; set; }

		public AuflistungenPatientengruppe.artAuswahlZeitraum artZeitraum { get; set; }

		public int anzahlMonate { get; set; }

		public bool abfrageDagewesen { get; set; }

		public PatientengruppeZeitraumGeaendertEventArgs(DateTime? von, DateTime? bis, int monate,
														 AuflistungenPatientengruppe.artAuswahlZeitraum zeitraum, bool dagewesen)
		{
			datumBis = bis;
			datumVon = von;
			artZeitraum = zeitraum;
			anzahlMonate = monate;
			abfrageDagewesen = dagewesen;
		}
	}
}
