/*
 * Stores a patient's rehabilitation details for an examination date: the admission reason, a
 * secondary indication and an accompanying person. Each detail is held as a selection option
 * object. A matching int property with a DataMember name carries that option's numeric stored
 * value for serialization. Setting the int resolves the option again from its string form. Static
 * methods hand loading, saving and date changes to DatenbehaelterUntersuchungsdaten with
 * RehaListe.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Reha;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
	[DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
	[DatenVonPatient]
	[KlassenListe(typeof(RehaListe))]
	[Vektor("vktHaus")]
	[Woerterbucheintrag("wbRehabilitation")]
	public class Reha : BasisUntersuchungsdatenPatient
	{
		public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblReha");

		public static string ProzedurDatenLaden = "datenzugriff";

		private RehaGrund _einweisungsgrund;
		private RehaGrund _nebenindikation;
		private RehaBegleitperson _begleitperson;

		/// <summary>
		/// The persisted form of einweisungsgrund. The getter reads the option's numeric stored
		/// value. The setter converts the number to a string and resolves it through
		/// RehaGrund.holeOption, so no int is kept.
		/// </summary>
		[DataMember(Name = "ein_grund")]
		public int einweisungsgrundSrl
		{
			get	{ return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(einweisungsgrund);  }
			set { einweisungsgrund = RehaGrund.holeOption(value.ToString()); }
		}

		/// <summary>
		/// Not serialized. Persistence goes through einweisungsgrundSrl.
		/// </summary>
		public RehaGrund einweisungsgrund
		{
			get	{ return _einweisungsgrund; }
			set	{ _einweisungsgrund = value; }
		}

		/// <summary>
		/// Same round trip as einweisungsgrundSrl. It also uses RehaGrund, so both reasons come
		/// from the same option set.
		/// </summary>
		[DataMember(Name = "neb_grund")]
		public int nebenindikationSrl
		{
			get	{ return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(nebenindikation);	}
			set	{ nebenindikation = RehaGrund.holeOption(value.ToString());	}
		}

		public RehaGrund nebenindikation
		{
			get	{ return _nebenindikation;	}
			set	{ _nebenindikation = value;	}
		}

		/// <summary>
		/// Same round trip, but it resolves through RehaBegleitperson.
		/// </summary>
		[DataMember(Name = "begleitper")]
		public int begleitpersonSrl
		{
			get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(begleitperson);	}
			set { begleitperson = RehaBegleitperson.holeOption(value.ToString());	}
		}

		public RehaBegleitperson begleitperson
		{
			get { return _begleitperson; }
			set { _begleitperson = value; }
		}

		[KopierenNichtErlaubt]
		public override bool istVonVerlaufAbhaenging
		{
			get { return false;	}
        }

		[KopierenNichtErlaubt]
		public override string xmlAlias
		{
			get	{ return BEZEICHNUNGXMLALIAS; }
		}
		
		[KopierenNichtErlaubt]
		public override string bezeichnungTabelle
		{
			get { return _bezeichnungTabelle; }
		}

		public Reha()
		{}

		/// <summary>
		/// Sets the patient number and examination date, which identify the record for loading and
		/// saving.
		/// </summary>
		public Reha(int patNum, DateTime untersdat)
		{
			this.patnummer			= patNum;
			this.untersuchungsdatum = untersdat;
		}

		protected override void setzeStandardwerte()
		{}

		#region Methoden
		/// <summary>
		/// Loads the record for the patient in stamm on the given date, passing the signature
		/// along.
		/// </summary>
		public static Reha ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
		{
			return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<RehaListe, Reha>(stamm, datum, signatur);
		}

		public static void speichereDatensatz(Reha datensatz)
		{
			DatenbehaelterUntersuchungsdaten.speichereDatensatz<RehaListe, Reha>(datensatz);
		}

		/// <summary>
		/// Passes the record to the data container so its stored examination date is changed.
		/// </summary>
		public static void aendereUntersuchungsdatum(Reha datensatz)
		{
			DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<RehaListe, Reha>(datensatz);
		}
		#endregion Methoden
	}
}
