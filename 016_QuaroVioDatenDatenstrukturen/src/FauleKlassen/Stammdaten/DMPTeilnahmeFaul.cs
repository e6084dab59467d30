/*
 * Resolves a DMPTeilnahme option lazily. The base class gets a synchronous and an asynchronous
 * load function, a null default and the entry wbUnbekannt as _woerterbucheintragStandard. Each
 * query calls setzeWert before reading Wert, then either tests the participation kind or returns
 * its long label.
 */
using System;
using Threading = System.Threading;
using Tasks = System.Threading.Tasks;

using QuaroVio.Daten.AuswahlOptionen.Klassen;

using Aw = QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten
{
	/// <summary>
	/// Klasse für träge DMP-Teilnahrme-Enum 
	/// </summary>
	public class DMPTeilnahmeFaul : FauleAuswahlOption<DMPTeilnahme>
	{
		protected override Func<Threading::CancellationToken, string, Tasks::Task<DMPTeilnahme>> ladeFunktionAsynchron => DMPTeilnahme.LadeDMPTeilnahme;

		protected override Func<string, DMPTeilnahme> ladeFunktion => DMPTeilnahme.holeOption;

		protected override DMPTeilnahme _standardWert => null;

		protected override string _woerterbucheintragStandard => "wbUnbekannt";

		public DMPTeilnahmeFaul()
		{
		}

		public DMPTeilnahmeFaul( DMPTeilnahme wert )
		{
			Wert = wert;
		}

		public bool KeineDMPTeilnahme()
		{
			setzeWert();
			// True for exactly three kinds: Alter_passt_nicht, DMP_wird_derzeit_nicht_angeboten
			// and nein. Every other kind gives false.
			return Wert.dmpTeilnahmeArt == Aw::AuflistungenStammdaten.artDmpTeilnahme.Alter_passt_nicht
				|| Wert.dmpTeilnahmeArt == Aw::AuflistungenStammdaten.artDmpTeilnahme.DMP_wird_derzeit_nicht_angeboten
				|| Wert.dmpTeilnahmeArt == Aw::AuflistungenStammdaten.artDmpTeilnahme.nein;
		}

		public Aw::AuflistungenStammdaten.artDmpTeilnahme HoleDmpTeilnahmeArt()
		{
			setzeWert();
			return Wert.dmpTeilnahmeArt;
		}

		/// <summary>
		/// Erstellt den Text für den Word-Arzbtrief
		/// </summary>
		public override string erstelleTextWordArztbrief()
		{
			setzeWert();
			// The Word-Arztbrief shows the long label of the loaded option, not the stored string.
			return Wert.bezeichnungLang;
		}

		protected override void HinweisEigenschaftGeandertAbhaengigeWerte()
		{
		}
	}
}
