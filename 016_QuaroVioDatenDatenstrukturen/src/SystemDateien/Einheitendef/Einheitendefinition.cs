namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef
{
	using QuaroVio.Allgemein.AttributKlassen;
	using QuaroVio.Allgemein.AttributKlassen.Einheitendefinition;
	using QuaroVio.Allgemein.Auflistungen;
	using QuaroVio.Allgemein.BasisKlassen.Strukturen;
	using QuaroVio.Allgemein.Funktionen;
	using QuaroVio.Allgemein.Funktionen.Meldungen;
	using QuaroVio.Allgemein.Funktionen.Zeichenketten;
	using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
	using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
	using QuaroVio.Daten.Allgemein.BasisKlassen;
	using QuaroVio.Daten.Datenstrukturen;
	using QuaroVio.Daten.Datenzugriff;
	using QuaroVio.Daten.Funktionen.Kopierer;
	using QuaroVio.Konstanten;
	using System;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Windows;

	/// <summary>
	///   Enthaelt die Einheiten in welchen die Messergebnisse zur Verfuegung stehen.
	///   Jede Einheitendefinition gilt ab dem Datum, die unter datum angegeben ist,
	///   bis zur naechsten Einheitendefinition.
	/// </summary>
	public class Einheitendefinition : BasisEingabeDatum, QuaroVio.Daten.Allgemein.BasisKlassen.IDatumAuswahlSonstige
	{
		/// <summary>
		/// Das Datum bzw. Zeitpunkt der Einheitendefinitionen
		/// </summary>
		#region datum

		/// <summary>
		/// Signatur der Einheitendefinitionen
		/// </summary>
		private Signatur _signatur;

		/// <summary>
		/// Signatur der Einheitendefinitionen
		/// </summary>
		[DataMemberAttribute(Name = "signatur")]
		public Signatur signatur
		{
			// The signature is stored as given. Like the other setters, it raises a change notice
			// on every set, even when the value is unchanged.
			get { return this._signatur; }
			set
			{
				this._signatur = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// Datum der Einheitendefinitionen
		/// </summary>
		#region datumEinheitendefinition

		/// <summary>
		/// Datum der Einheitendefinitionen
		/// Nullable zum Setzen in XmlDatenvertrag
		/// </summary>
		private Nullable<DateTime> _datumEinheitendefinition;

		/// <summary>
		/// Gibt bzw. setzt das Datum der Einheitendefinitionen
		/// </summary>
		[DataMemberAttribute(Name = "datum")]
		[KopierenNichtErlaubt]
		public DateTime datumEinheitendefinition
		{
			// A missing date is read as DateTime.MinValue, never as null. Code that needs to tell
			// "not set" apart from a real date must use datumNullable instead.
			get { return this._datumEinheitendefinition ?? DateTime.MinValue; }
			set
			{
				this._datumEinheitendefinition = value;
				HinweisEigenschaftGeaendert();
			}
		}
		#endregion datumEinheitendefinition

		#endregion datum

		/// <summary>
		/// Gibt bzw. setzt das Datum der Einheitendefinitionen
		/// </summary>
		#region datumNullable

		/// <summary>
		/// Gibt bzw. setzt das Datum der Einheitendefinitionen
		/// </summary>
		[KopierenNichtErlaubt]
		public Nullable<DateTime> datumNullable
		{
			get
			{
				#region rueckgabe

				return this._datumEinheitendefinition;

				#endregion rueckgabe
			}
			set
			{
				#region beruecksichtigung unbekanntes datum

				// The standard definition's date is locked. If the current date equals
				// Sonstige.DATUMSTANDARDEINHEIT, any other value is refused with a warning and the
				// setter returns before validation. The stored date stays unchanged and no change
				// notice is raised. Setting the same standard date again passes through to the
				// normal validation below.
				if (Umrechner.datetimeNullableToDatetime(this._datumEinheitendefinition).Equals(Sonstige.DATUMSTANDARDEINHEIT))
				{
					// das datum der standard-einheitendefinition darf nicht geaendert werden
					if (!Umrechner.datetimeNullableToDatetime(value).Equals(Sonstige.DATUMSTANDARDEINHEIT))
					{
						MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungEinheitendefinitionDatum"));
						return;
					}
				}

				#endregion beruecksichtigung unbekanntes datum

				// This runs only after the lock check. validiereDatum shows its own message on
				// failure. In that case the field keeps its old value and no change notice is
				// raised, so a bound control may still show the rejected input.
				if (this.validiereDatum(this._datumEinheitendefinition, value))
				{
					this._datumEinheitendefinition = value;
					HinweisEigenschaftGeaendert();
				}
			}
		}
		#endregion datumNullable
		#region parameter

		/// <summary>
		/// Die Referenz der hba1c-Messung
		/// </summary>
		#region hba1c

		/// <summary>
		/// Die Referenz der hba1c-Messung
		/// </summary>
		private EinheitParameter _hba1c;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der hba1c-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.HbA1c, "hba1c")]
		[EinheitNurObergrenze]
		public EinheitParameter hba1cParameter
		{
			get { return this._hba1c; }
			set
			{
				this._hba1c = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit des a1c-Wertes
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.HbA1c)]
		public Einheit hba1c
		{
			// The unit is looked up from a resource key plus the stored unit value of the
			// parameter. Several measurements share a key, for example "Einheiten.Einheit_chol"
			// for cholesterin, HDL and LDL, and "Einheiten.Einheit_ua_konz" for three
			// urine-albumin entries.
			get { return Einheit.ladeEinheit("Einheiten.Einheit_hba1c", EinheitParameter.holeEinheit(hba1cParameter)); }
			set { this.setzeEinheitParameter(hba1cParameter, value); }
		}
		#endregion hba1c

		/// <summary>
		/// Die Referenz der blutzucker-Messung
		/// </summary>
		#region blutzucker

		/// <summary>
		/// Die Referenz der blutzucker-Messung
		/// </summary>
		private EinheitParameter _blutzucker;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der blutzucker-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Blutzucker, "bz")]
		public EinheitParameter blutzuckerParameter
		{
			get { return this._blutzucker; }
			set
			{
				this._blutzucker = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der blutzucker-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Blutzucker)]
		public Einheit blutzucker
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_bz", EinheitParameter.holeEinheit(blutzuckerParameter)); }
			set { this.setzeEinheitParameter(blutzuckerParameter, value); }
		}
		#endregion blutzucker

		/// <summary>
		/// Die Referenz der urinzucker-Messung
		/// </summary>
		#region urinzucker

		/// <summary>
		/// Die Referenz der urinzucker-Messung
		/// </summary>
		private EinheitParameter _urinzucker;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der urinzucker-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Urinzucker, "uz")]
		[EinheitNurObergrenze]
		public EinheitParameter urinzuckerParameter
		{
			get { return this._urinzucker; }
			set
			{
				this._urinzucker = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der urinzucker-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Urinzucker)]
		public Einheit urinzucker
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_uz", EinheitParameter.holeEinheit(urinzuckerParameter)); }
			set { this.setzeEinheitParameter(urinzuckerParameter, value); }
		}
		#endregion urinzucker

		/// <summary>
		/// Die Referenz der bikarbonat-Messung im blut
		/// </summary>
		#region bikarbonat

		/// <summary>
		/// Die Referenz der bikarbonat-Messung
		/// </summary>
		private EinheitParameter _bikarbonatParameter;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der bikarbonat-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Bikarbonat, "bikarb_blu")]
		public EinheitParameter bikarbonatParameter
		{
			get { return this._bikarbonatParameter; }
			set
			{
				this._bikarbonatParameter = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der bikarbonat-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Bikarbonat)]
		public Einheit bikarbonat
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_bikarb_blu", EinheitParameter.holeEinheit(bikarbonatParameter)); }
			set { this.setzeEinheitParameter(bikarbonatParameter, value); }
		}
		#endregion bikarbonat

		/// <summary>
		/// Die Referenz der beta-ohydroxybuttersaeure-Messung
		/// </summary>
		#region betaOhButyrat

		/// <summary>
		/// Die Referenz der beta-ohydroxybuttersaeure-Messung
		/// </summary>
		private EinheitParameter _betaOhButyratParameter;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der beta-ohydroxybuttersaeure-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.BetaOhButyrat, "hydrbut")]
		public EinheitParameter betaOhButyratParameter
		{
			get { return this._betaOhButyratParameter; }
			set
			{
				this._betaOhButyratParameter = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der beta-ohydroxybuttersaeure-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.BetaOhButyrat)]
		public Einheit betaOhButyrat
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_hydrbut", EinheitParameter.holeEinheit(betaOhButyratParameter)); }
			set { this.setzeEinheitParameter(betaOhButyratParameter, value); }
		}
		#endregion betaOhButyrat

		/// <summary>
		/// Die Referenz der fructosamin-Messung
		/// </summary>
		#region fructosamin

		/// <summary>
		/// Die Referenz der fructosamin-Messung
		/// </summary>
		private EinheitParameter _fructosamin;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der fructosamin-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Fructosamin, "fructo")]
		public EinheitParameter fructosaminParameter
		{
			get { return this._fructosamin; }
			set
			{
				this._fructosamin = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der fructosamin-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Fructosamin)]
		public Einheit fructosamin
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_fructo", EinheitParameter.holeEinheit(fructosaminParameter)); }
			set { this.setzeEinheitParameter(fructosaminParameter, value); }
		}
		#endregion fructosamin

		/// <summary>
		/// Die Referenz der cPeptid-Messung
		/// </summary>
		#region cPeptid

		/// <summary>
		/// Die Referenz der cPeptid-Messung
		/// </summary>
		private EinheitParameter _cPeptid;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der cPeptid-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.CPeptid, "c_pep")]
		public EinheitParameter cPeptidParameter
		{
			get { return this._cPeptid; }
			set
			{
				this._cPeptid = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der cPeptid-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.CPeptid)]
		public Einheit cPeptid
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_c_pep", EinheitParameter.holeEinheit(cPeptidParameter)); }
			set { this.setzeEinheitParameter(cPeptidParameter, value); }
		}
		#endregion cPeptid

		/// <summary>
		/// Die Referenz der Insulin-Messung
		/// </summary>
		#region insulin

		/// <summary>
		/// Die Referenz der insulin-Messung
		/// </summary>
		private EinheitParameter _insulin;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der insulin-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Insulin, "insulin")]
		public EinheitParameter InsulinParameter
		{
			get { return this._insulin; }
			set
			{
				this._insulin = value;
				HinweisEigenschaftGeaendert();
			}
		}

		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Insulin)]
		public Einheit Insulin
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_insulin", EinheitParameter.holeEinheit(InsulinParameter)); }
			set { this.setzeEinheitParameter(InsulinParameter, value); }
		}
		#endregion insulin

		/// <summary>
		/// Die Referenz der kalium-Messung
		/// </summary>
		#region kalium

		/// <summary>
		/// Die Referenz der kalium-Messung
		/// </summary>
		private EinheitParameter _kalium;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der kalium-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Kalium, "kalium")]
		public EinheitParameter kaliumParameter
		{
			get { return this._kalium; }
			set
			{
				this._kalium = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der kalium-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Kalium)]
		public Einheit kalium
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_kalium", EinheitParameter.holeEinheit(kaliumParameter)); }
			set { this.setzeEinheitParameter(kaliumParameter, value); }
		}
		#endregion kalium

		/// <summary>
		/// Die Referenz der natrium-Messung
		/// </summary>
		#region natrium

		/// <summary>
		/// Die Referenz der natrium-Messung
		/// </summary>
		private EinheitParameter _natrium;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der natrium-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Natrium, "natrium")]
		public EinheitParameter natriumParameter
		{
			get { return this._natrium; }
			set
			{
				this._natrium = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der natrium-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Natrium)]
		public Einheit natrium
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_natrium", EinheitParameter.holeEinheit(natriumParameter)); }
			set { this.setzeEinheitParameter(natriumParameter, value); }
		}
		#endregion natrium

		/// <summary>
		/// Die Referenz der lipide-Messung
		/// SystemVariable 
		/// </summary>
		#region lipide

		/// <summary>
		/// Die Referenz der lipide-Messung
		/// SystemVariable 
		/// </summary>
		private EinheitParameter _lipide;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der lipide-Messung
		/// SystemVariable 
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Lipide, "chol")]
		public EinheitParameter lipideParameter
		{
			get { return this._lipide; }
			set
			{
				this._lipide = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der lipide-Messung
		/// SystemVariable sie wird nicht angezeigt
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Lipide)]
		public Einheit lipide
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_chol", EinheitParameter.holeEinheit(lipideParameter)); }
			set
			{
				// Setting the lipid unit sets the same unit on lipide, cholesterin, HDL, LDL and
				// triglycerides. Each target that is null is skipped.
				this.setzeEinheitParameter(lipideParameter, value);
				// If lipideParameter and cholesterinParameter are already the same object (see
				// setzeStellenWeitereLipidWerte), this line sets it a second time to the same
				// unit.
				this.setzeEinheitParameter(cholesterinParameter, value);
				this.setzeEinheitParameter(hdlParameter, value);
				this.setzeEinheitParameter(ldlParameter, value);
				this.setzeEinheitParameter(triglycerideParameter, value);
			}
		}
		#endregion lipide

		/// <summary>
		/// Die Referenz der cholesterin-Messung
		/// </summary>
		#region cholesterin

		/// <summary>
		/// Die Referenz der cholesterin-Messung
		/// </summary>
		private EinheitParameter _cholesterin;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der cholesterin-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Cholesterin, "chol")]
		public EinheitParameter cholesterinParameter
		{
			get { return this._cholesterin; }
			set
			{
				this._cholesterin = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der cholesterin-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Cholesterin)]
		public Einheit cholesterin
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_chol", EinheitParameter.holeEinheit(cholesterinParameter)); }
			set { this.setzeEinheitParameter(cholesterinParameter, value); }
		}
		#endregion cholesterin

		/// <summary>
		/// Die Referenz der hdl-Messung
		/// </summary>
		#region hdl

		/// <summary>
		/// Die Referenz der hdl-Messung
		/// </summary>
		private EinheitParameter _hdl;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der hdl-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.HDL, "chol_hdl")]
		public EinheitParameter hdlParameter
		{
			get { return this._hdl; }
			set
			{
				this._hdl = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der hdl-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.HDL)]
		public Einheit hdl
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_chol", EinheitParameter.holeEinheit(hdlParameter)); }
			set { this.setzeEinheitParameter(hdlParameter, value); }
		}
		#endregion hdl

		/// <summary>
		/// Die Referenz der ldl-Messung
		/// </summary>
		#region ldl

		/// <summary>
		/// Die Referenz der ldl-Messung
		/// </summary>
		private EinheitParameter _ldl;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der ldl-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.LDL, "chol_ldl")]
		public EinheitParameter ldlParameter
		{
			get { return this._ldl; }
			set
			{
				this._ldl = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der ldl-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.LDL)]
		public Einheit ldl
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_chol", EinheitParameter.holeEinheit(ldlParameter)); }
			set { this.setzeEinheitParameter(ldlParameter, value); }
		}
		#endregion ldl

		/// <summary>
		/// Die Referenz der triglyceride-Messung
		/// </summary>
		#region triglyceride

		/// <summary>
		/// Die Referenz der triglyceride-Messung
		/// </summary>
		private EinheitParameter _triglyceride;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der triglyceride-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Triglyceride, "tg")]
		public EinheitParameter triglycerideParameter
		{
			get { return this._triglyceride; }
			set
			{
				this._triglyceride = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der triglyceride-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Triglyceride)]
		public Einheit triglyceride
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_tg", EinheitParameter.holeEinheit(triglycerideParameter)); }
			set { this.setzeEinheitParameter(triglycerideParameter, value); }
		}
		#endregion triglyceride

		/// <summary>
		/// Die Referenz der lpa-Messung
		/// </summary>
		#region lpa

		/// <summary>
		/// Die Referenz der lpa-Messung
		/// </summary>
		private EinheitParameter _lpa;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der lpa-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Lpa, "lpa")]
		public EinheitParameter lpaParameter
		{
			get { return this._lpa; }
			set
			{
				this._lpa = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der lpa-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Lpa)]
		public Einheit lpa
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_lpa", EinheitParameter.holeEinheit(lpaParameter)); }
			set { this.setzeEinheitParameter(lpaParameter, value); }
		}
		#endregion lpa

		/// <summary>
		/// Die Referenz der apoB-Messung
		/// </summary>
		#region apoB

		/// <summary>
		/// Die Referenz der apoB-Messung
		/// </summary>
		private EinheitParameter _apoB;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der apoB-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.ApoB, "apob")]
		public EinheitParameter apoBParameter
		{
			get { return this._apoB; }
			set
			{
				this._apoB = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der apoB-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.ApoB)]
		public Einheit apoB
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_apob", EinheitParameter.holeEinheit(apoBParameter)); }
			set { this.setzeEinheitParameter(apoBParameter, value); }
		}
		#endregion apoB

		/// <summary>
		/// Die Referenz der Standardeinheit t4
		/// </summary>
		#region t4

		/// <summary>
		/// Die Referenz der Standardeinheit t4
		/// </summary>
		private EinheitParameter _t4;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der Standardeinheit t4
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDT4, "sd_t4")]
		public EinheitParameter t4Parameter
		{
			get { return this._t4; }
			set
			{
				this._t4 = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der t4
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDT4)]
		public Einheit t4
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_sd_t4", EinheitParameter.holeEinheit(t4Parameter)); }
			set { this.setzeEinheitParameter(t4Parameter, value); }
		}
		#endregion t4

		/// <summary>
		/// Die Referenz der Standardeinheit t3
		/// </summary>
		#region t3

		/// <summary>
		/// Die Referenz der Standardeinheit t3
		/// </summary>
		private EinheitParameter _t3;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der Standardeinheit t3
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDT3, "sd_t3")]
		public EinheitParameter t3Parameter
		{
			get { return this._t3; }
			set
			{
				this._t3 = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der t3
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDT3)]
		public Einheit t3
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_sd_t3", EinheitParameter.holeEinheit(t3Parameter)); }
			set { this.setzeEinheitParameter(t3Parameter, value); }
		}
		#endregion t3

		/// <summary>
		/// Die Referenz der Standardeinheit ft3
		/// </summary>
		#region fT3

		/// <summary>
		/// Die Referenz der Standardeinheit ft3
		/// </summary>
		private EinheitParameter _fT3;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der Standardeinheit fT3
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDFT3, "sd_ft3")]
		public EinheitParameter fT3Parameter
		{
			get { return this._fT3; }
			set
			{
				this._fT3 = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der fT3
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDFT3)]
		public Einheit fT3
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_sd_ft3", EinheitParameter.holeEinheit(fT3Parameter)); }
			set { this.setzeEinheitParameter(fT3Parameter, value); }
		}
		#endregion fT3

		/// <summary>
		/// Die Referenz der Standardeinheit fT4
		/// </summary>
		#region fT4

		/// <summary>
		/// Die Referenz der Standardeinheit fT4
		/// </summary>
		private EinheitParameter _fT4;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der Standardeinheit fT4
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDFT4, "sd_fte")]
		public EinheitParameter fT4Parameter
		{
			get { return this._fT4; }
			set
			{
				this._fT4 = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der fT4
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDFT4)]
		public Einheit fT4
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_sd_fte", EinheitParameter.holeEinheit(fT4Parameter)); }
			set { this.setzeEinheitParameter(fT4Parameter, value); }
		}
		#endregion fT4

		/// <summary>
		/// Die Referenz der Standardeinheit tsh
		/// </summary>
		#region tsh

		/// <summary>
		/// Die Referenz der Standardeinheit tsh
		/// </summary>
		private EinheitParameter _tsh;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der Standardeinheit tsh
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDTSH, "sd_tsh")]
		public EinheitParameter tshParameter
		{
			get { return this._tsh; }
			set
			{
				this._tsh = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der tsh
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.SDTSH)]
		public Einheit tsh
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_sd_tsh", EinheitParameter.holeEinheit(tshParameter)); }
			set { this.setzeEinheitParameter(tshParameter, value); }
		}

		#endregion tsh

		/// <summary>
		/// Die Referenz der urinalbumin-Messung
		/// SystemVariable, nicht verwendet
		/// </summary>
		#region urinalbumin

		/// <summary>
		/// Die Referenz der urinalbumin-Messung
		/// SystemVariable, nicht verwendet
		/// </summary>
		private EinheitParameter _urinalbumin;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der urinalbumin-Messung
		/// SystemVariable, nicht verwendet
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Urinalbumin, "urin_album")]
		public EinheitParameter urinalbuminParameter
		{
			get { return this._urinalbumin; }
			set
			{
				this._urinalbumin = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der urinalbumin-Messung
		/// SystemVariable, nicht angezeigt
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Urinalbumin)]
		public Einheit urinalbumin
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ua_konz", EinheitParameter.holeEinheit(urinalbuminParameter)); }
			set { this.setzeEinheitParameter(urinalbuminParameter, value); }
		}
		#endregion urinalbumin

		/// <summary>
		/// Die Referenz der urinalbuminKonzentration-Messung
		/// </summary>
		#region urinalbuminKonzentrationsmessung

		/// <summary>
		/// Die Referenz der urinalbuminKonzentration-Messung
		/// </summary>
		private EinheitParameter _urinalbuminKonzentrationsmessung;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der urinalbumin-Konzentrationsmessung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminKonzentration, "ua_konz")]
		public EinheitParameter urinalbuminKonzentrationsmessungParameter
		{
			get { return this._urinalbuminKonzentrationsmessung; }
			set
			{
				this._urinalbuminKonzentrationsmessung = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der urinalbumin-Konzentrationsmessung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminKonzentration)]
		public Einheit urinalbuminKonzentrationsmessung
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ua_konz", EinheitParameter.holeEinheit(urinalbuminKonzentrationsmessungParameter)); }
			set { this.setzeEinheitParameter(urinalbuminKonzentrationsmessungParameter, value); }
		}
		#endregion urinalbuminKonzentrationsmessung

		/// <summary>
		/// Die Referenz der urinalbumin-Sammelmessung
		/// </summary>
		#region urinalbuminSammelmessung

		/// <summary>
		/// Die Referenz der urinalbumin-Sammelmessung
		/// </summary>
		private EinheitParameter _urinalbuminSammelmessung;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der urinalbumin-Sammelmessung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminSammelmessung, "ua_samm")]
		public EinheitParameter urinalbuminSammelmessungParameter
		{
			get { return this._urinalbuminSammelmessung; }
			set
			{
				this._urinalbuminSammelmessung = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der urinalbumin-Sammelmessung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminSammelmessung)]
		public Einheit urinalbuminSammelmessung
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ua_samm", EinheitParameter.holeEinheit(urinalbuminSammelmessungParameter)); }
			set { this.setzeEinheitParameter(urinalbuminSammelmessungParameter, value); }
		}
		#endregion urinalbuminSammelmessung

		/// <summary>
		/// Die Referenz der urinalbumin-Albumin-Kreatinin-Messung
		/// </summary>
		#region urinalbuminAlbuminCreatininRatio

		/// <summary>
		/// Die Referenz der urinalbumin-Albumin-Kreatinin-Messung
		/// </summary>
		private EinheitParameter _urinalbuminAlbuminCreatininRatio;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der urinalbumin-Albumin-Kreatinin-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminACR, "ua_acr")]
		public EinheitParameter urinalbuminAlbuminCreatininRatioParameter
		{
			get { return this._urinalbuminAlbuminCreatininRatio; }
			set
			{
				this._urinalbuminAlbuminCreatininRatio = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der urinalbumin-Albumin-Kreatinin-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminACR)]
		public Einheit urinalbuminAlbuminCreatininRatio
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ua_acr", EinheitParameter.holeEinheit(urinalbuminAlbuminCreatininRatioParameter)); }
			set { this.setzeEinheitParameter(urinalbuminAlbuminCreatininRatioParameter, value); }
		}
		#endregion urinalbuminAlbuminCreatininRatio

		/// <summary>
		/// Die Referenz der kreatinin-Messung
		/// </summary>
		#region kreatinin

		/// <summary>
		/// Die Referenz der kreatinin-Messung
		/// </summary>
		private EinheitParameter _kreatinin;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der kreatinin-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Kreatinin, "krea")]
		public EinheitParameter kreatininParameter
		{
			get { return this._kreatinin; }
			set
			{
				this._kreatinin = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der kreatinin-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Kreatinin)]
		public Einheit kreatinin
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_krea", EinheitParameter.holeEinheit(kreatininParameter)); }
			set { this.setzeEinheitParameter(kreatininParameter, value); }
		}
		#endregion kreatinin

		/// <summary>
		/// Die Referenz der gGFR-Messung
		/// </summary>
		#region gGFR

		/// <summary>
		/// Die Referenz der gGFR-Messung
		/// </summary>
		private EinheitParameter _gGFR;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der gGFR-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.GFRGemessen, "ecc")]
		public EinheitParameter gGFRParameter
		{
			get { return this._gGFR; }
			set
			{
				this._gGFR = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der gGFR-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.GFRGemessen)]
		public Einheit gGFR
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ecc", EinheitParameter.holeEinheit(gGFRParameter)); }
			set { this.setzeEinheitParameter(gGFRParameter, value); }
		}
		#endregion gGFR

		/// <summary>
		/// Die Referenz der eGFR-Messung
		/// </summary>
		#region eGFR

		/// <summary>
		/// Die Referenz der eGFR-Messung
		/// </summary>
		private EinheitParameter _eGFR;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der eGFR-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.GFRErrechnet, "gfr")]
		public EinheitParameter eGFRParameter
		{
			get { return this._eGFR; }
			set
			{
				this._eGFR = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der eGFR-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.GFRErrechnet)]
		public Einheit eGFR
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_gfr", EinheitParameter.holeEinheit(eGFRParameter)); }
			set { this.setzeEinheitParameter(eGFRParameter, value); }
		}
		#endregion eGFR

		/// <summary>
		/// Die Referenz der niereFrei-Messung
		/// Relevanter Refernz Bereich
		/// </summary>
		#region niereFrei

		/// <summary>
		/// Die Referenz der niereFrei-Messung
		/// Relevanter Refernz Bereich
		/// </summary>
		private EinheitParameter _niereFrei;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der niereFrei-Messung
		/// Relevanter Refernz Bereich
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.NiereFrei, "nierefrei")]
		public EinheitParameter niereFreiParameter
		{
			get { return this._niereFrei; }
			set
			{
				this._niereFrei = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der niereFrei-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.NiereFrei)]
		public Einheit niereFrei
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ua_konz", EinheitParameter.holeEinheit(niereFreiParameter)); }
			set { this.setzeEinheitParameter(niereFreiParameter, value); }
		}
		#endregion niereFrei

		/// <summary>
		/// Die Referenz der urinalbuminFrei-Messung
		/// Relevanter Refernz Bereich
		/// </summary>
		#region urinalbuminFrei

		/// <summary>
		/// Die Referenz der urinalbuminFrei-Messung
		/// Relevanter Refernz Bereich
		/// </summary>
		private EinheitParameter _urinalbuminFrei;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der urinalbuminFrei-Messung
		/// Relevanter Refernz Bereich
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminFrei, "ualfrei")]
		public EinheitParameter urinalbuminFreiParameter
		{
			get { return this._urinalbuminFrei; }
			set
			{
				this._urinalbuminFrei = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der urinalbuminFrei-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminFrei)]
		public Einheit urinalbuminFrei
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ua_konz", EinheitParameter.holeEinheit(urinalbuminFreiParameter)); }
			set { this.setzeEinheitParameter(urinalbuminFreiParameter, value); }
		}
		#endregion urinalbuminFrei

		/// <summary>
		/// Die Referenz der cystatinC-Messung
		/// </summary>
		#region cystatinC

		/// <summary>
		/// Die Referenz der cystatinC-Messung
		/// </summary>
		private EinheitParameter _cystatinC;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der cystatinC-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.CystatinC, "cys_c")]
		public EinheitParameter cystatinCParameter
		{
			get { return this._cystatinC; }
			set
			{
				this._cystatinC = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der cystatinC-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.CystatinC)]
		public Einheit cystatinC
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_cysc", EinheitParameter.holeEinheit(cystatinCParameter)); }
			set { this.setzeEinheitParameter(cystatinCParameter, value); }
		}
		#endregion cystatinC

		/// <summary>
		/// Die Referenz der gpt-Messung
		/// </summary>
		#region gpt

		/// <summary>
		/// Die Referenz der gpt-Messung
		/// </summary>
		private EinheitParameter _gpt;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der gpt-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.GPT, "gpt")]
		public EinheitParameter gptParameter
		{
			get { return this._gpt; }
			set
			{
				this._gpt = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der gpt-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.GPT)]
		public Einheit gpt
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_gpt", EinheitParameter.holeEinheit(gptParameter)); }
			set { this.setzeEinheitParameter(gptParameter, value); }
		}
		#endregion gpt

		/// <summary>
		/// Die Referenz der got-Messung
		/// </summary>
		#region got

		/// <summary>
		/// Die Referenz der got-Messung
		/// </summary>
		private EinheitParameter _got;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der got-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.GOT, "got")]
		public EinheitParameter gotParameter
		{
			get { return this._got; }
			set
			{
				this._got = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der got-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.GOT)]
		public Einheit got
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_got", EinheitParameter.holeEinheit(gotParameter)); }
			set { this.setzeEinheitParameter(gotParameter, value); }
		}
		#endregion got

		/// <summary>
		/// Die Referenz der gGT-Messung
		/// </summary>
		#region gGT

		/// <summary>
		/// Die Referenz der gGT-Messung
		/// </summary>
		private EinheitParameter _gGT;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der gGT-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.GGT, "ggt")]
		public EinheitParameter gGTParameter
		{
			get { return this._gGT; }
			set
			{
				this._gGT = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der gGT-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.GGT)]
		public Einheit gGT
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ggt", EinheitParameter.holeEinheit(gGTParameter)); }
			set { this.setzeEinheitParameter(gGTParameter, value); }
		}
		#endregion gGT

		/// <summary>
		/// Die Referenz der haemoglobin-Messung
		/// </summary>
		#region haemoglobin

		/// <summary>
		/// Die Referenz der haemoglobin-Messung
		/// </summary>
		private EinheitParameter _haemoglobin;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der haemoglobin-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Haemoglobin, "hb")]
		public EinheitParameter haemoglobinParameter
		{
			get { return this._haemoglobin; }
			set
			{
				this._haemoglobin = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der haemoglobin-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Haemoglobin)]
		public Einheit haemoglobin
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_hb", EinheitParameter.holeEinheit(haemoglobinParameter)); }
			set { this.setzeEinheitParameter(haemoglobinParameter, value); }
		}
		#endregion haemoglobin

		/// <summary>
		/// Die Referenz der haematokrit-Messung
		/// </summary>
		#region haematokrit

		/// <summary>
		/// Die Referenz der haematokrit-Messung
		/// </summary>
		private EinheitParameter _haematokrit;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der haematokrit-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Haematokrit, "hk")]
		public EinheitParameter haematokritParameter
		{
			get { return this._haematokrit; }
			set
			{
				this._haematokrit = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der haematokrit-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Haematokrit)]
		public Einheit haematokrit
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_hk", EinheitParameter.holeEinheit(haematokritParameter)); }
			set { this.setzeEinheitParameter(haematokritParameter, value); }
		}
		#endregion haematokrit

		/// <summary>
		/// Die Referenz der erythrozyten-Messung
		/// </summary>
		#region erythrozyten

		/// <summary>
		/// Die Referenz der erythrozyten-Messung
		/// </summary>
		private EinheitParameter _erythrozyten;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der erythrozyten-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Erythrozyten, "ery")]
		public EinheitParameter erythrozytenParameter
		{
			get { return this._erythrozyten; }
			set
			{
				this._erythrozyten = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der erythrozyten-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Erythrozyten)]
		public Einheit erythrozyten
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ery", EinheitParameter.holeEinheit(erythrozytenParameter)); }
			set { this.setzeEinheitParameter(erythrozytenParameter, value); }
		}
		#endregion erythrozyten

		/// <summary>
		/// Die Referenz der leukozyten-Messung
		/// </summary>
		#region leukozyten

		/// <summary>
		/// Die Referenz der leukozyten-Messung
		/// </summary>
		private EinheitParameter _leukozyten;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der leukozyten-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Leukozyten, "leuko")]
		public EinheitParameter leukozytenParameter
		{
			get { return this._leukozyten; }
			set
			{
				this._leukozyten = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der leukozyten-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Leukozyten)]
		public Einheit leukozyten
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_leuko", EinheitParameter.holeEinheit(leukozytenParameter)); }
			set { this.setzeEinheitParameter(leukozytenParameter, value); }
		}
		#endregion leukozyten

		/// <summary>
		/// Die Referenz der thrombozyten-Messung
		/// </summary>
		#region thrombozyten

		/// <summary>
		/// Die Referenz der thrombozyten-Messung
		/// </summary>
		private EinheitParameter _thrombozyten;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der thrombozyten-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Thrombozyten, "thrombo")]
		public EinheitParameter thrombozytenParameter
		{
			get { return this._thrombozyten; }
			set
			{
				this._thrombozyten = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der thrombozyten-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Thrombozyten)]
		public Einheit thrombozyten
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_thrombo", EinheitParameter.holeEinheit(thrombozytenParameter)); }
			set { this.setzeEinheitParameter(thrombozytenParameter, value); }
		}
		#endregion thrombozyten

		/// <summary>
		/// Die Referenz der eisen-Messung
		/// </summary>
		#region eisen

		/// <summary>
		/// Die Referenz der eisen-Messung
		/// </summary>
		private EinheitParameter _eisen;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der eisen-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Eisen, "eisen")]
		public EinheitParameter eisenParameter
		{
			get { return this._eisen; }
			set
			{
				this._eisen = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der eisen-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Eisen)]
		public Einheit eisen
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_eisen", EinheitParameter.holeEinheit(eisenParameter)); }
			set { this.setzeEinheitParameter(eisenParameter, value); }
		}
		#endregion eisen

		/// <summary>
		/// Die Referenz der ferritin-Messung
		/// </summary>
		#region ferritin

		/// <summary>
		/// Die Referenz der ferritin-Messung
		/// </summary>
		private EinheitParameter _ferritin;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der ferritin-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Ferritin, "ferritin")]
		public EinheitParameter ferritinParameter
		{
			get { return this._ferritin; }
			set
			{
				this._ferritin = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der ferritin-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Ferritin)]
		public Einheit ferritin
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ferritin", EinheitParameter.holeEinheit(ferritinParameter)); }
			set { this.setzeEinheitParameter(ferritinParameter, value); }
		}
		#endregion ferritin

		/// <summary>
		/// Die Referenz der transferrin-Messung
		/// </summary>
		#region transferrin

		/// <summary>
		/// Die Referenz der transferrin-Messung
		/// </summary>
		private EinheitParameter _transferrin;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der transferrin-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Transferrin, "transferrn")]
		public EinheitParameter transferrinParameter
		{
			get { return this._transferrin; }
			set
			{
				this._transferrin = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der transferrin-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Transferrin)]
		public Einheit transferrin
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_transferrin", EinheitParameter.holeEinheit(transferrinParameter)); }
			set { this.setzeEinheitParameter(transferrinParameter, value); }
		}
		#endregion transferrin

		/// <summary>
		/// Die Referenz der crp-Messung
		/// </summary>
		#region crp

		/// <summary>
		/// Die Referenz der crp-Messung
		/// </summary>
		private EinheitParameter _crp;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der crp-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.CRP, "crp")]
		public EinheitParameter crpParameter
		{
			get { return this._crp; }
			set
			{
				this._crp = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der crp-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.CRP)]
		public Einheit crp
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_crp", EinheitParameter.holeEinheit(crpParameter)); }
			set { this.setzeEinheitParameter(crpParameter, value); }
		}
		#endregion crp

		/// <summary>
		/// Die Referenz der hcy-Messung
		/// </summary>
		#region hcy

		/// <summary>
		/// Die Referenz der hcy-Messung
		/// </summary>
		private EinheitParameter _homocystein;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der hcy-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Homocystein, "hcy")]
		public EinheitParameter homocysteinParameter
		{
			get { return this._homocystein; }
			set
			{
				this._homocystein = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der hcy-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Homocystein)]
		public Einheit homocystein
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_homocystein", EinheitParameter.holeEinheit(homocysteinParameter)); }
			set { this.setzeEinheitParameter(homocysteinParameter, value); }
		}
		#endregion hcy

		/// <summary>
		/// Die Referenz der harnsaeure-Messung
		/// </summary>
		#region harnsaeure

		/// <summary>
		/// Die Referenz der harnsaeure-Messung
		/// </summary>
		private EinheitParameter _harnsaeure;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der harnsaeure-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Harnsaeure, "harnsaeur")]
		public EinheitParameter harnsaeureParameter
		{
			get { return this._harnsaeure; }
			set
			{
				this._harnsaeure = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der harnsaeure-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Harnsaeure)]
		public Einheit harnsaeure
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_harnsaeure", EinheitParameter.holeEinheit(harnsaeureParameter)); }
			set { this.setzeEinheitParameter(harnsaeureParameter, value); }
		}
		#endregion harnsaeure

		/// <summary>
		/// Die Referenz der vitaminB12-Messung
		/// </summary>
		#region vitaminB12

		/// <summary>
		/// Die Referenz der vitaminB12-Messung
		/// </summary>
		private EinheitParameter _vitaminB12;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der vitaminB12-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.VitaminB12, "vit_b12")]
		public EinheitParameter vitaminB12Parameter
		{
			get { return this._vitaminB12; }
			set
			{
				this._vitaminB12 = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der vitaminB12-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.VitaminB12)]
		public Einheit vitaminB12
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_vitaminb12", EinheitParameter.holeEinheit(vitaminB12Parameter)); }
			set { this.setzeEinheitParameter(vitaminB12Parameter, value); }
		}
		#endregion vitaminB12

		/// <summary>
		/// Die Referenz der vitaminD-Messung
		/// </summary>
		#region vitaminD

		/// <summary>
		/// Die Referenz der vitaminD-Messung
		/// </summary>
		private EinheitParameter _vitaminD;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der vitaminD-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.VitaminD, "vit_d")]
		public EinheitParameter vitaminDParameter
		{
			get { return this._vitaminD; }
			set
			{
				this._vitaminD = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der vitaminD-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.VitaminD)]
		public Einheit vitaminD
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_vitamind", EinheitParameter.holeEinheit(vitaminDParameter)); }
			set { this.setzeEinheitParameter(vitaminDParameter, value); }
		}
		#endregion vitaminD

		/// <summary>
		/// Die Referenz der creatinKinase-Messung
		/// </summary>
		#region creatinKinase

		/// <summary>
		/// Die Referenz der creatinKinase-Messung
		/// </summary>
		private EinheitParameter _creatinKinase;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der creatinKinase-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.CreatinKinase, "ck")]
		public EinheitParameter creatinKinaseParameter
		{
			get { return this._creatinKinase; }
			set
			{
				this._creatinKinase = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der creatinKinase-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.CreatinKinase)]
		public Einheit creatinKinase
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ck", EinheitParameter.holeEinheit(creatinKinaseParameter)); }
			set { this.setzeEinheitParameter(creatinKinaseParameter, value); }
		}
		#endregion creatinKinase

		/// <summary>
		/// Die Referenz der amylase-Messung
		/// </summary>
		#region amylase

		/// <summary>
		/// Die Referenz der amylase-Messung
		/// </summary>
		private EinheitParameter _amylase;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der amylase-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Amylase, "amylase")]
		public EinheitParameter amylaseParameter
		{
			get { return this._amylase; }
			set
			{
				this._amylase = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der amylase-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Amylase)]
		public Einheit amylase
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_amylase", EinheitParameter.holeEinheit(amylaseParameter)); }
			set { this.setzeEinheitParameter(amylaseParameter, value); }
		}
		#endregion amylase

		/// <summary>
		/// Die Referenz der lipase-Messung
		/// </summary>
		#region lipase

		/// <summary>
		/// Die Referenz der lipase-Messung
		/// </summary>
		private EinheitParameter _lipase;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der lipase-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Lipase, "lipase")]
		public EinheitParameter lipaseParameter
		{
			get { return this._lipase; }
			set
			{
				this._lipase = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der lipase-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Lipase)]
		public Einheit lipase
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_lipase", EinheitParameter.holeEinheit(lipaseParameter)); }
			set { this.setzeEinheitParameter(lipaseParameter, value); }
		}
		#endregion lipase

		// Antikoerper
		/// <summary>
		/// Die Referenz der icaAK-Messung
		/// </summary>
		#region immunologieICA

		/// <summary>
		/// Die Referenz der immunologieICA-Messung
		/// </summary>
		private EinheitParameter _immunologieICA;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der icaAK-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.ICA, "ak_ica")]
		[IstAntikoerper]
		public EinheitParameter immunologieICAParameter
		{
			get { return this._immunologieICA; }
			set
			{
				this._immunologieICA = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieICAAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.ICA)]
		public Einheit immunologieICA
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_ica", EinheitParameter.holeEinheit(immunologieICAParameter)); }
			set { this.setzeEinheitParameter(immunologieICAParameter, value); }
		}
		#endregion immunologieICA

		/// <summary>
		/// Die Referenz der immunologieIAA-Messung
		/// </summary>
		#region immunologieIAA

		/// <summary>
		/// Die Referenz der immunologieIAA-Messung
		/// </summary>
		private EinheitParameter _immunologieIAA;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieIAA-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.IAA, "ak_insulin")]
		[IstAntikoerper]
		public EinheitParameter immunologieIAAParameter
		{
			get { return this._immunologieIAA; }
			set
			{
				this._immunologieIAA = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieIAAAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.IAA)]
		public Einheit immunologieIAA
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_insulin", EinheitParameter.holeEinheit(immunologieIAAParameter)); }
			set { this.setzeEinheitParameter(immunologieIAAParameter, value); }
		}
		#endregion immunologieIAA

		/// <summary>
		/// Die Referenz der immunologieGAD-Messung
		/// </summary>
		#region immunologieGAD

		/// <summary>
		/// Die Referenz der immunologieGAD-Messung
		/// </summary>
		private EinheitParameter _immunologieGAD;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieGAD-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.GAD, "ak_gad")]
		[IstAntikoerper]
		public EinheitParameter immunologieGADParameter
		{
			get { return this._immunologieGAD; }
			set
			{
				this._immunologieGAD = value;
				HinweisEigenschaftGeaendert();
			}
		}

		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.GAD)]
		public Einheit immunologieGAD
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_gad", EinheitParameter.holeEinheit(immunologieGADParameter)); }
			set { this.setzeEinheitParameter(immunologieGADParameter, value); }
		}
		#endregion immunologieGAD

		/// <summary>
		/// Die Referenz der immunologieIA2-Messung
		/// </summary>
		#region immunologieIA2

		/// <summary>
		/// Die Referenz der immunologieIA2-Messung
		/// </summary>
		private EinheitParameter _immunologieIA2;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieIA2-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.IA2, "ak_ia2")]
		[IstAntikoerper]
		public EinheitParameter immunologieIA2Parameter
		{
			get { return this._immunologieIA2; }
			set
			{
				this._immunologieIA2 = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieIA2AK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.IA2)]
		public Einheit immunologieIA2
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_ia2", EinheitParameter.holeEinheit(immunologieIA2Parameter)); }
			set { this.setzeEinheitParameter(immunologieIA2Parameter, value); }
		}
		#endregion immunologieIA2

		/// <summary>
		/// Die Referenz der immunologieNNR-Messung
		/// </summary>
		#region immunologieNNR

		/// <summary>
		/// Die Referenz der immunologieNNR-Messung
		/// </summary>
		private EinheitParameter _immunologieNNR;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieNNR-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.NNR, "ak_nnr")]
		[IstAntikoerper]
		public EinheitParameter immunologieNNRParameter
		{
			get { return this._immunologieNNR; }
			set
			{
				this._immunologieNNR = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieNNRAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.NNR)]
		public Einheit immunologieNNR
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_nnr", EinheitParameter.holeEinheit(immunologieNNRParameter)); }
			set { this.setzeEinheitParameter(immunologieNNRParameter, value); }
		}
		#endregion immunologieNNR

		/// <summary>
		/// Die Referenz der immunologieTPO-Messung
		/// </summary>
		#region immunologieTPO

		/// <summary>
		/// Die Referenz der immunologieTPO-Messung
		/// </summary>
		private EinheitParameter _immunologieTPO;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieTPO-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.MAK, "ak_sd_mak")]
		[IstAntikoerper]
		public EinheitParameter immunologieTPOParameter
		{
			get { return this._immunologieTPO; }
			set
			{
				this._immunologieTPO = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieTPOAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.MAK)]
		public Einheit immunologieTPO
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_sd_mak", EinheitParameter.holeEinheit(immunologieTPOParameter)); }
			set { this.setzeEinheitParameter(immunologieTPOParameter, value); }
		}
		#endregion immunologieTPO

		/// <summary>
		/// Die Referenz der immunologieTAK-Messung
		/// </summary>
		#region immunologieTAK

		/// <summary>
		/// Die Referenz der immunologieTAK-Messung
		/// </summary>
		private EinheitParameter _immunologieTAK;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieTAK-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.TAK, "ak_sd_tak")]
		[IstAntikoerper]
		public EinheitParameter immunologieTAKParameter
		{
			get { return this._immunologieTAK; }
			set
			{
				this._immunologieTAK = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieTAKAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.TAK)]
		public Einheit immunologieTAK
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_sd_tak", EinheitParameter.holeEinheit(immunologieTAKParameter)); }
			set { this.setzeEinheitParameter(immunologieTAKParameter, value); }
		}
		#endregion immunologieTAK

		/// <summary>
		/// Die Referenz der immunologieTRAK-Messung
		/// </summary>
		#region immunologieTRAK

		/// <summary>
		/// Die Referenz der immunologieTRAK-Messung
		/// </summary>
		private EinheitParameter _immunologieTRAK;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieTRAK-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.TRAK, "ak_sd_tra")]
		[IstAntikoerper]
		public EinheitParameter immunologieTRAKParameter
		{
			get { return this._immunologieTRAK; }
			set
			{
				this._immunologieTRAK = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieTRAKAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.TRAK)]
		public Einheit immunologieTRAK
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_sd_tra", EinheitParameter.holeEinheit(immunologieTRAKParameter)); }
			set { this.setzeEinheitParameter(immunologieTRAKParameter, value); }
		}
		#endregion immunologieTRAK

		// Gliadin

		/// <summary>
		/// Die Referenz der immunologieIgG-Messung
		/// </summary>
		#region immunologieIgG

		/// <summary>
		/// Die Referenz der immunologieIgG-Messung
		/// </summary>
		private EinheitParameter _immunologieIgG;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieIgG-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.IgG, "ak_glia_g")]
		[IstAntikoerper]
		public EinheitParameter immunologieIgGParameter
		{
			get { return this._immunologieIgG; }
			set
			{
				this._immunologieIgG = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieIgGAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.IgG)]
		public Einheit immunologieIgG
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_glia_g", EinheitParameter.holeEinheit(immunologieIgGParameter)); }
			set { this.setzeEinheitParameter(immunologieIgGParameter, value); }
		}
		#endregion immunologieIgG

		/// <summary>
		/// Die Referenz der immunologieIgA-Messung
		/// </summary>
		#region immunologieIgA

		/// <summary>
		/// Die Referenz der immunologieIgA-Messung
		/// </summary>
		private EinheitParameter _immunologieIgA;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieIgA-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.IgA, "ak_glia_a")]
		[IstAntikoerper]
		public EinheitParameter immunologieIgAParameter
		{
			get { return this._immunologieIgA; }
			set
			{
				this._immunologieIgA = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der ImmunologieIgAAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.IgA)]
		public Einheit immunologieIgA
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_glia_a", EinheitParameter.holeEinheit(immunologieIgAParameter)); }
			set { this.setzeEinheitParameter(immunologieIgAParameter, value); }
		}
		#endregion immunologieIgA

		/// <summary>
		/// Die Referenz der immunologieTGAIgA-Messung
		/// </summary>
		#region immunologieTGAIgA

		/// <summary>
		/// Die Referenz der immunologieTGAIgA-Messung
		/// </summary>
		private EinheitParameter _immunologieTGAIgA;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieTGAIgA-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.TGAIgA, "ak_ttga")]
		[IstAntikoerper]
		public EinheitParameter immunologieTGAIgAParameter
		{
			get { return this._immunologieTGAIgA; }
			set
			{
				this._immunologieTGAIgA = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieTGAIgAAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.TGAIgA)]
		public Einheit immunologieTGAIgA
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_ttga", EinheitParameter.holeEinheit(immunologieTGAIgAParameter)); }
			set { this.setzeEinheitParameter(immunologieTGAIgAParameter, value); }
		}
		#endregion immunologieTGAIgA

		/// <summary>
		/// Die Referenz der immunologieTGAIgG-Messung
		/// </summary>
		#region immunologieTGAIgG

		/// <summary>
		/// Die Referenz der immunologieTGAIgG-Messung
		/// </summary>
		private EinheitParameter _immunologieTGAIgG;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieTGAIgG-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.TGAIgG, "ak_tgaigg")]
		[IstAntikoerper]
		public EinheitParameter immunologieTGAIgGParameter
		{
			get { return this._immunologieTGAIgG; }
			set
			{
				this._immunologieTGAIgG = value;
				HinweisEigenschaftGeaendert();
			}
		}

		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.TGAIgG)]
		public Einheit immunologieTGAIgG
		{
			// The resource key here is "Einheiten.Einheit_ak_tga_igg", while the field name in the
			// attribute is "ak_tgaigg".
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_tga_igg", EinheitParameter.holeEinheit(immunologieTGAIgGParameter)); }
			set { this.setzeEinheitParameter(immunologieTGAIgGParameter, value); }
		}
		#endregion immunologieTGAIgG

		/// <summary>
		/// Die Referenz der immunologieIgAGesamt-Messung
		/// </summary>
		#region immunologieIgAGesamt

		/// <summary>
		/// Die Referenz der immunologieIgAGesamt-Messung
		/// </summary>
		private EinheitParameter _immunologieIgAGesamt;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieIgAGesamt-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.IgAGesamt, "ak_igages")]
		[IstAntikoerper]
		public EinheitParameter immunologieIgAGesamtParameter
		{
			get { return this._immunologieIgAGesamt; }
			set
			{
				this._immunologieIgAGesamt = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieIgAGesamtAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.IgAGesamt)]
		public Einheit immunologieIgAGesamt
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_igages", EinheitParameter.holeEinheit(immunologieIgAGesamtParameter)); }
			set { this.setzeEinheitParameter(immunologieIgAGesamtParameter, value); }
		}
		#endregion immunologieIgAGesamt

		/// <summary>
		/// Die Referenz der immunologieKuhmilch-Messung
		/// </summary>
		#region immunologieKuhmilch

		/// <summary>
		/// Die Referenz der immunologieKuhmilch-Messung
		/// </summary>
		private EinheitParameter _immunologieKuhmilch;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieKuhmilch-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.KuhmilchAK, "ak_kuhmilc")]
		[IstAntikoerper]
		public EinheitParameter immunologieKuhmilchParameter
		{
			get { return this._immunologieKuhmilch; }
			set
			{
				this._immunologieKuhmilch = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieKuhmilchAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.KuhmilchAK)]
		public Einheit immunologieKuhmilch
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_kuhmilc", EinheitParameter.holeEinheit(immunologieKuhmilchParameter)); }
			set { this.setzeEinheitParameter(immunologieKuhmilchParameter, value); }
		}
		#endregion immunologieKuhmilch

		/// <summary>
		/// Die Referenz der immunologieBelegzellen-Messung
		/// </summary>
		#region immunologieBelegzellen

		/// <summary>
		/// Die Referenz der immunologieBelegzellen-Messung
		/// </summary>
		private EinheitParameter _immunologieBelegzellen;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieBelegzellen-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.BelegzellenAK, "ak_beleg")]
		[IstAntikoerper]
		public EinheitParameter immunologieBelegzellenParameter
		{
			get { return this._immunologieBelegzellen; }
			set
			{
				this._immunologieBelegzellen = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieBelegzellenAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.BelegzellenAK)]
		public Einheit immunologieBelegzellen
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_beleg", EinheitParameter.holeEinheit(immunologieBelegzellenParameter)); }
			set { this.setzeEinheitParameter(immunologieBelegzellenParameter, value); }
		}
		#endregion immunologieBelegzellen

		/// <summary>
		/// Die Referenz der immunologieZnT8-Messung
		/// </summary>
		#region immunologieZnT8

		/// <summary>
		/// Die Referenz der immunologieZnT8-Messung
		/// </summary>
		private EinheitParameter _immunologieZnT8;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieZnT8-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.ZnT8, "ak_znt8")]
		[IstAntikoerper]
		public EinheitParameter immunologieZnT8Parameter
		{
			get { return this._immunologieZnT8; }
			set
			{
				this._immunologieZnT8 = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieZnT8AK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.ZnT8)]
		public Einheit immunologieZnT8
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_znt8", EinheitParameter.holeEinheit(immunologieZnT8Parameter)); }
			set { this.setzeEinheitParameter(immunologieZnT8Parameter, value); }
		}
		#endregion immunologieZnT8

		/// <summary>
		/// Die Referenz der immunologieEndomysium-Messung
		/// </summary>
		#region immunologieEndomysium

		/// <summary>
		/// Die Referenz der immunologieEndomysium-Messung
		/// </summary>
		private EinheitParameter _immunologieEndomysium;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieEndomysium-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Endomysium, "ak_endom")]
		[IstAntikoerper]
		public EinheitParameter immunologieEndomysiumParameter
		{
			get { return this._immunologieEndomysium; }
			set
			{
				this._immunologieEndomysium = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieEndomysiumAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Endomysium)]
		public Einheit immunologieEndomysium
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_endom", EinheitParameter.holeEinheit(immunologieEndomysiumParameter)); }
			set { this.setzeEinheitParameter(immunologieEndomysiumParameter, value); }
		}
		#endregion immunologieEndomysium

		/// <summary>
		/// Die Referenz der immunologieFreiDefinierbar-Messung
		/// </summary>
		#region immunologieFreiDefinierbar

		/// <summary>
		/// Die Referenz der immunologieFreiDefinierbar-Messung
		/// </summary>
		private EinheitParameter _immunologieFreiDefinierbar;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der immunologieFreiDefinierbar-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.ImmunologieFrei, "ak_frei")]
		[IstAntikoerper]
		public EinheitParameter immunologieFreiDefinierbarParameter
		{
			get { return this._immunologieFreiDefinierbar; }
			set
			{
				this._immunologieFreiDefinierbar = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der immunologieFreiDefinierbarAK-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.ImmunologieFrei)]
		public Einheit immunologieFreiDefinierbar
		{
			// This reads the unit with the same resource key as ZnT8
			// ("Einheiten.Einheit_ak_znt8").
			get { return Einheit.ladeEinheit("Einheiten.Einheit_ak_znt8", EinheitParameter.holeEinheit(immunologieFreiDefinierbarParameter)); }
			set { this.setzeEinheitParameter(immunologieFreiDefinierbarParameter, value); }
		}
		#endregion immunologieFreiDefinierbar
		/// <summary>
		/// Die Referenz der kohlenhydrate-Messung
		/// </summary>
		#region kohlenhydrate

		/// <summary>
		/// Die Referenz der kohlenhydrate-Messung
		/// </summary>
		private EinheitParameter _kohlenhydrate;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der kohlenhydrate-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Kohlenhydrate, "be")]
		public EinheitParameter kohlenhydrateParameter
		{
			get { return this._kohlenhydrate; }
			set
			{
				this._kohlenhydrate = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der kohlenhydrate-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Kohlenhydrate)]
		public Einheit kohlenhydrate
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_be", EinheitParameter.holeEinheit(kohlenhydrateParameter)); }
			set { this.setzeEinheitParameter(kohlenhydrateParameter, value); }
		}
		#endregion kohlenhydrate

		/// <summary>
		/// Die Referenz der sport-Messung
		/// Ist keine Messung aber die einzige Moeglichkeit dieses Datum auf jeder Sonstige-Seite ausgewertet zu bekommen
		/// </summary>
		#region sport

		/// <summary>
		/// Die Referenz der sport-Messung
		/// </summary>
		private EinheitParameter _sport;

		/// <summary>
		/// Gibt bzw. setzt die Parameter der sport-Messung
		/// </summary>
		[EinheitendefinitionParameter(AuflistungenEinheitendefinition.einheitendefinitionParameter.Sport, "sport_woch")]
		public EinheitParameter sportParameter
		{
			get { return this._sport; }
			set
			{
				this._sport = value;
				HinweisEigenschaftGeaendert();
			}
		}
		/// <summary>
		/// Gibt bzw. setzt die eingelesene Einheit der sport-Messung
		/// </summary>
		[EinheitendefinitionEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter.Sport)]
		public Einheit sport
		{
			get { return Einheit.ladeEinheit("Einheiten.Einheit_sport_woch", EinheitParameter.holeEinheit(sportParameter)); }
			set { this.setzeEinheitParameter(sportParameter, value); }
		}
		#endregion sport
		#region nicht in VFP-Programm
		// wird in Einheitendefinitionen nicht abgelegt

		/// <summary>
		/// Die Referenz der phWert-Messung, hat keine Einheit
		/// </summary>
		#region phWert

		/// <summary>
		/// Die Referenz der phWert-Messung, hat keine Einheit
		/// </summary>
		private readonly EinheitParameter _phWertParameter = new EinheitParameter
		{
			untergrenze = UNTERGRENZEPHWERT,
			obergrenze = OBERGRENZEPHWERT,
			formatEingabe = EINGABEFORMATPHWERT,
		};

		/// <summary>
		/// Gibt die Parameter der phWert-Messung zurueck
		/// </summary>
		[KopierenNichtErlaubt]
		public EinheitParameter phWertParameter
		{
			// There is no setter and the object is readonly. Its limits (7.35 to 7.45) and its
			// format come only from the constants, and the copier skips it.
			get { return this._phWertParameter; }
		}
		#endregion phWert

		/// <summary>
		/// Die Referenz der Proteinurie-Messung, hat keine Einheit
		/// </summary>
		#region proteinurie

		/// <summary>
		/// Die Referenz der Proteinurie-Messung, hat keine Einheit
		/// </summary>
		private readonly EinheitParameter _proteinurieParameter = new EinheitParameter
		{
			formatEingabe = EINGABEFORMATPROTEINURIE,
		};

		/// <summary>
		/// Gibt die Parameter der Proteinurie-Messung zurueck
		/// </summary>
		[KopierenNichtErlaubt]
		public EinheitParameter proteinurieParameter
		{
			// Only the input format is preset; no limits are set.
			get { return this._proteinurieParameter; }
		}
		#endregion proteinurie
		#endregion nicht in VFP-Programm
		#endregion parameter
		#region konstante

		#region bezeichnung

		/// <summary>
		/// The table name is read from the language resources once, when the type is first used.
		/// Changing the language afterwards does not update it.
		/// </summary>
		public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemEinheit");
		#endregion bezeichnung

		#region einheit

		/// <summary>
		/// Some values repeat, for example "mg/dl" and "U/l". These constants cannot serve together
		/// as case labels in one switch.
		/// </summary>
		public const string EINHEITHBA1CPROZENT = "%";
		public const string EINHEITHBA1CMMOLMOLHB = "mmol/mol Hb";
		public const string EINHEITBLUTZUCKERMMOLL = "mmol/l";
		public const string EINHEITBLUTZUCKERMGDL = "mg/dl";
		public const string EINHEITINSULINMIKROUNITSML = "µU/ml";
		public const string EINHEITKREATININMGDL = "mg/dl";
		public const string EINHEITKREATININMIKROMOLL = "µmol/l";
		public const string EINHEITGFRMLSEK = "ml/sek";
		public const string EINHEITGOTUNITSPROLITER = "U/l";
		public const string EINHEITGPTUNITSPROLITER = "U/l";
		public const string EINHEITTHROMBOZYTENGIGAPROLITERPOTENZ = "10^9/l";
		#endregion einheit

		#region beschriftung

		/// <summary>
		/// Bezeichnung des XMLVertragsIndikators fuer Einheiten
		/// </summary>
		private const string BEZEICHNUNGXMLALIAS = "vfpeinheitdef";

		/// <summary>
		/// Bezeichnung des Datums als Feld-Name in DBF-Datei
		/// </summary>
		private const string BEZEICHNUNGFELDIDDATUM = "datum";
		#endregion beschriftung
		#region grenzen

		/// <summary>
		/// Feste Grundeinstellung akzeptierter Untergrenze Ph-Wert
		/// </summary>
		private const double UNTERGRENZEPHWERT = 7.35;

		/// <summary>
		/// Feste Grundeinstellung akzeptierter Obergrenze Ph-Wert
		/// </summary>
		private const double OBERGRENZEPHWERT = 7.45;
		#endregion grenzen
		#region formattierung

		/// <summary>
		/// Feste Grundeinstellung Eingabeformat Ph-Wert
		/// </summary>
		private const string EINGABEFORMATPHWERT = "9.99";

		/// <summary>
		/// Feste Grundeinstellung Eingabeformat Proteinurie
		/// </summary>
		private const string EINGABEFORMATPROTEINURIE = "9999.99";
		#endregion formattierung
		#endregion konstante
		#region eigenschaft

		#region datumAuswahl

		/// <summary>
		/// Gibt das Datum zurueck
		/// Das Auswahlverfahren in AuswahlDatum soll nach diesem Wert suchen
		/// </summary>
		[KopierenNichtErlaubt]
		public DateTime datumAuswahl
		{
			// This is the date the date selection searches by. A missing date reads as
			// DateTime.MinValue.
			get { return this.datumEinheitendefinition; }
		}
		#endregion datumAuswahl
		#endregion eigenschaft
		#region methode

		#region validierung

		#region pruefeDoppeltesDatum

		/// <summary>
		/// Prueft ob das Datum bereits in den Einheitendefinitionen vorhanden ist
		/// </summary>
		/// <param name="datum">zu pruefendes Datum</param>
		/// <param name="datumBisher">bisheriges Datum</param>
		/// <returns>ergebnis der pruefung</returns>
		private bool pruefeDoppeltesDatum(Nullable<DateTime> datum, Nullable<DateTime> datumBisher)
		{
			#region pruefung datum

			// The duplicate check only runs when there was an earlier date. A definition whose
			// date was null before is not checked against the list.
			if (datumBisher != null)
			{
				// This needs the application-wide list to be stored under EinheitendefinitionVFP
				// before any date is changed. The cast fails if a different type is stored there.
				// The check compares dates only, via enthaeltDatum, so the definition's own old
				// date does not count: the caller has already ruled out equal dates.
				EinheitendefinitionListe einheitendefinitions = (EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];
				if (einheitendefinitions.enthaeltDatum(Umrechner.datetimeNullableToDatetime(datum)))
				{
					// A stop message is shown with the duplicate date in short date format. The
					// caller then leaves the date unchanged.
					MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEinheitendefinitionDatumDoppelt", Umrechner.datetimeNullableToDatetime(datum).ToShortDateString()), SprachDateien.ladeZeichenKetten("wbMeldungDatumFalsch"));
					return false;
				}
			}

			#endregion pruefung datum

			return true;
		}
		#endregion pruefeDoppeltesDatum

		/// <summary>
		/// validiert das uebergebene datum
		/// </summary>
		/// <param name="datumDavor">datum vor der pruefung</param>
		/// <param name="datum">datum nach der pruefung</param>
		/// <returns>bestimmt ob das datum formaessig richtig ist</returns>
		private bool validiereDatum(Nullable<DateTime> datumDavor, Nullable<DateTime> datum)
		{
			// falls das datum gleich bleibt
			if (datumDavor.Equals(datum))
			{
				// An unchanged date, including null to null, is accepted without any check.
				// Without this, re-setting a definition's own date would fail the duplicate check,
				// because the list already holds that date.
				return true;
			}
			// falls das datum leer ist
			if (BasisUntersuchungsdaten.istDatumLeer(datum))
			{
				// An empty date is refused silently. No message is shown here, unlike the checks
				// that follow.
				return false;
			}
			// The checks run in this order: duplicate, then future date, then not earlier than the
			// standard date. Only the first failure's message is shown to the user.
			if (!pruefeDoppeltesDatum(datum, datumDavor))
			{
				return false;
			}
			if (!BasisEingabeDatum.validierungDatumZukunft(datum, SprachDateien.ladeZeichenKetten("wbDatum")))
			{
				return false;
			}
			// datum darf nicht aelter als das DATUMSTANDARDEINHEIT sein		
			if (!vergleicheDatum(Sonstige.DATUMSTANDARDEINHEIT, datum,
					"wbMeldungDatumVorDatum", SprachDateien.ladeZeichenKetten("wbDatum"), Umrechner.dateTimeToString(Sonstige.DATUMSTANDARDEINHEIT)))
			{
				return false;
			}
			return true;
		}
		#endregion validierung

		#region laden und holen
		#region Bezeichnung

		/// <summary>
		/// Gibt die Kurzbezeichnung der Einheit eines Feldes zurueck
		/// </summary>
		/// <param name="nameEinheit">Feldname</param>
		/// <returns>ermittelte Einheit in der eingestellten Sprache</returns>
		public string ladeEinheit(string nameEinheit)
		{
			// This is the short display text of the unit for the name given. For the null cases of
			// ladeEinheitenObjekt, the result depends on holeAuswahlOptionKurz.
			return AuswahlOption.holeAuswahlOptionKurz(this.ladeEinheitenObjekt(nameEinheit));
		}

		/// <summary>
		/// Liefert die Einheit als Objekt
		/// </summary>
		/// <param name="nameEinheit">Feldname</param>
		/// <returns>ermittelte Einheit als Objekt</returns>
		public Einheit ladeEinheitenObjekt(string nameEinheit)
		{
			#region rueckgabe ohne feldname

			// A null or empty name returns null and does no reflection.
			if (string.IsNullOrEmpty(nameEinheit))
			{
				return null;
			}
			#endregion rueckgabe ohne feldname
			#region Einheit

			// The lookup is by exact, case-sensitive property name. An unknown name gives null. A
			// name that belongs to a non-Einheit property fails at the cast below.
			PropertyInfo eigenschaft = this.GetType().GetProperty(nameEinheit);
			if (eigenschaft != null)
			{
				return (Einheit)eigenschaft.GetValue(this, null);
			}
			#endregion Einheit
			return null;
		}

		/// <summary>
		/// holt die Einheit zum angegebenen Parameter
		/// </summary>
		/// <param name="einheit">gesuchter Parameter</param>
		/// <returns>Einheit</returns>
		public Einheit holeEinheit(AuflistungenEinheitendefinition.einheitendefinitionParameter einheit)
		{
			Einheit einheitFuerRueckgabe = null;
			// Only Einheit properties are matched here; the EinheitParameter properties are left
			// out. Properties that also carry a Stellen, Obergrenze or Untergrenze attribute are
			// excluded as well. If several properties match, the loop keeps the last one. If none
			// match, the result is null.
			foreach (PropertyInfo eigenschaft in this.GetType().GetProperties().Where(eig =>
				Attribute.IsDefined(eig, typeof(EinheitendefinitionEinheitAttribute)) &&
				!Attribute.IsDefined(eig, typeof(EinheitendefinitionStellenAttribute)) &&
				!Attribute.IsDefined(eig, typeof(EinheitendefinitionObergrenzeAttribute)) &&
				!Attribute.IsDefined(eig, typeof(EinheitendefinitionUntergrenzeAttribute)) &&
				((EinheitendefinitionEinheitAttribute)Attribute.GetCustomAttribute(eig, typeof(EinheitendefinitionEinheitAttribute))).parameter.Equals(einheit)))
			{
				einheitFuerRueckgabe = (Einheit)eigenschaft.GetValue(this, null);
			}
			return einheitFuerRueckgabe;
		}

		/// <summary>
		/// holt den tabellenfeldnamen der angegebenen Einheit
		/// </summary>
		/// <param name="einheit">gesuchter Parameter</param>
		/// <returns>Tabellenfeldname</returns>
		public string holeEinheitTabellenfeld(AuflistungenEinheitendefinition.einheitendefinitionParameter einheit)
		{
			string stringFuerRueckgabe = string.Empty;
			// Unbekannt returns an empty string. Any other value with no matching property returns
			// null from FirstOrDefault, so callers must handle both empty and null.
			if (einheit == AuflistungenEinheitendefinition.einheitendefinitionParameter.unbekannt)
			{
				return stringFuerRueckgabe;
			}

			// The table field name is the bezeichnung in the EinheitendefinitionParameter
			// attribute. lipideParameter and cholesterinParameter both carry "chol", but they
			// differ in parameter value, so each lookup finds one.
			stringFuerRueckgabe = this.GetType().GetProperties().Where(eig =>
				Attribute.IsDefined(eig, typeof(EinheitendefinitionParameterAttribute)) &&
				((EinheitendefinitionParameterAttribute)Attribute.GetCustomAttribute(eig, typeof(EinheitendefinitionParameterAttribute))).parameter.Equals(einheit)
				).Select(eigenschaft => ((EinheitendefinitionParameterAttribute)Attribute.GetCustomAttribute(eigenschaft, typeof(EinheitendefinitionParameterAttribute))).bezeichnung).FirstOrDefault();

			return stringFuerRueckgabe;
		}
		#endregion Bezeichnung
		#region Wertbereich

		/// <summary>
		/// Liefert den Referenzwert in Wert-Bereich
		/// </summary>
		/// <param name="nameEinheit">Name der Einheit</param>
		/// <returns>Referenzberich in klammer als <b>[10.6-12.3]</b></returns>
		public string ladeReferenzbereich(string nameEinheit)
		{
			double untergrenze;
			double obergrenze;
			string zeichenkette = "";
			// nameEinheit must be the exact name of an einheitendefinitionParameter member, and
			// Enum.Parse is case-sensitive here. An unknown name throws, and so does a member
			// without a property carrying a matching EinheitendefinitionParameter attribute,
			// because eigenschaft is then null. When several properties share a parameter value,
			// the first declared one is used.
			AuflistungenEinheitendefinition.einheitendefinitionParameter artEinheit = (AuflistungenEinheitendefinition.einheitendefinitionParameter)Enum.Parse(typeof(AuflistungenEinheitendefinition.einheitendefinitionParameter), nameEinheit);
			PropertyInfo eigenschaft = this.GetType().GetProperties().Where(eig =>
				Attribute.IsDefined(eig, typeof(EinheitendefinitionParameterAttribute)) &&
				((EinheitendefinitionParameterAttribute)Attribute.GetCustomAttribute(eig, typeof(EinheitendefinitionParameterAttribute))).parameter.Equals(artEinheit)).FirstOrDefault();
			// The upper limit is read first because both branches need it. The lower limit is only
			// read where it is shown.
			obergrenze = EinheitParameter.holeObergrenze((EinheitParameter)eigenschaft.GetValue(this, null));
			zeichenkette += "[";
			// Properties marked EinheitNurObergrenze show only the upper limit. With an upper
			// limit of 6.5 the result is "[<6.5]". A limit of 0 or below counts as "not set" and
			// shows a blank, giving "[< ]".
			if (eigenschaft.GetCustomAttribute<EinheitNurObergrenzeAttribute>() != null)
			{
				zeichenkette += "<" + (obergrenze > 0 ? obergrenze.ToString() : " ");
			}
			else
			{
				untergrenze = EinheitParameter.holeUntergrenze((EinheitParameter)eigenschaft.GetValue(this, null));
				// Both limits are shown, with blanks for limits of 0 or less. Lower 3.5 and upper
				// 5.2 give "[3.5-5.2]". Lower 0 and upper 5.2 give "[ -5.2]". Nothing set gives "[
				// - ]". The numbers use the current culture's ToString, so the decimal separator
				// may be a comma.
				zeichenkette += (untergrenze > 0 ? untergrenze.ToString() : " ") + "-" + (obergrenze > 0 ? obergrenze.ToString() : " ");
			}
			zeichenkette += "]";
			return zeichenkette;
		}
		#endregion Wertbereich
		#endregion laden und holen

		#region setze
		#region Einheit

		/// <summary>
		/// setzt die einheiten informationen
		/// </summary>
		/// <param name="einheitParameter">Einheitenparameter</param>
		/// <param name="einheit">Wert der Einheit</param>
		private void setzeEinheitParameter(EinheitParameter einheitParameter, Einheit einheit)
		{
			// A null parameter object is skipped. Setting a unit before the parameters are loaded
			// therefore does nothing, and no error is raised.
			if (einheitParameter != null)
			{
				// The stored unit is always replaced. The input format, however, is rewritten from
				// the unit only while validierungErlaubt is set. Otherwise it is filled only when
				// it is blank, so formats loaded from storage survive the unit being set during
				// loading.
				einheitParameter.einheit = AuswahlOption.holeAuswahlSpeicherWert(einheit);
				if (this.validierungErlaubt)
				{
					einheitParameter.formatEingabe = Einheit.holeStellen(einheit);
				}
				else if (string.IsNullOrWhiteSpace(einheitParameter.formatEingabe))
				{
					einheitParameter.formatEingabe = Einheit.holeStellen(einheit);
				}
			}
		}

		/// <summary>
		/// setzt im Einheitparameter die formateingabe aus dem anderen rein
		/// </summary>
		/// <param name="einheitParameterZuSetzen">Einheitparameter der gesetzt wird</param>
		/// <param name="einheitParameterHolen">Einheitparameter von  der die formateingabe geholt wird</param>
		private void uebertrageFormatEingabe(EinheitParameter einheitParameterZuSetzen, EinheitParameter einheitParameterHolen)
		{
			// Only the input format is copied. Unit and limits of the target stay as they are, and
			// nothing happens if either side is null.
			if (einheitParameterZuSetzen != null && einheitParameterHolen != null)
			{
				einheitParameterZuSetzen.formatEingabe = einheitParameterHolen.formatEingabe;
			}
		}

		/// <summary>
		/// setzt die parameter in die eigenschaft
		/// </summary>
		/// <param name="einheitParameter">einheitenparameter</param>
		private void setzeEinheit(EinheitParameter einheitParameter)
		{
			// The stored parameter is matched to properties by its field name (bezeichnung), not
			// by enum value. A "chol" row is therefore written into both lipideParameter and
			// cholesterinParameter. A row whose name matches no property is dropped without
			// notice.
			foreach (PropertyInfo eigenschaft in this.GetType().GetProperties().Where(eig =>
				Attribute.IsDefined(eig, typeof(EinheitendefinitionParameterAttribute)) &&
				((EinheitendefinitionParameterAttribute)Attribute.GetCustomAttribute(eig, typeof(EinheitendefinitionParameterAttribute))).bezeichnung.Equals(EinheitParameter.holeParameter(einheitParameter))))
			{
				// Each property gets its own copy. Two properties filled from one row, and
				// definitions built from the same data, must not share one instance and change
				// together.
				eigenschaft.SetValue(this, BasisDatenKopierer.erstelleKopie<EinheitParameter>(einheitParameter));
			}
		}

		/// <summary>
		/// setzt an allen Antikoerper-Einheitenparametern und am Urinzucker das Eingabeformat ignorieren
		/// </summary>
		private void setzeEingabeFormatIgnorieren()
		{
			// Antibody parameters are found by the IstAntikoerper attribute. Adding that attribute
			// to a new parameter is enough to have its input format ignored.
			foreach (PropertyInfo eigenschaft in this.GetType().GetProperties().Where(x => x.GetCustomAttribute<IstAntikoerperAttribute>() != null).ToList())
			{
				EinheitParameter einheitParameter = eigenschaft.GetValue(this) as EinheitParameter;
				if (einheitParameter != null)
				{
					einheitParameter.eingabgeformatIgnorieren = true;
					// Writing the same instance back through the setter raises the change notice.
					// Changing only the flag on the object would not.
					eigenschaft.SetValue(this, einheitParameter);
				}
			}
			// Urine sugar has no IstAntikoerper attribute but still ignores the input format, so
			// it is handled separately. Here there is no change notice.
			if (this.urinzuckerParameter != null)
			{
				this.urinzuckerParameter.eingabgeformatIgnorieren = true;
			}
		}

		/// <summary>
		/// uebernimmt das Cholesterin fuer die Lipide und uebertraegt deren Eingabeformat auf die weiteren Lipidwerte
		/// </summary>
		private void setzeStellenWeitereLipidWerte()
		{
			// After this, lipideParameter and cholesterinParameter are the same object. Any change
			// to one also shows in the other, and the lipide row is saved with cholesterin's
			// values.
			this.lipideParameter = this.cholesterinParameter;
			// HDL, LDL and triglycerides take the cholesterin input format, but keep their own
			// unit and limits.
			this.uebertrageFormatEingabe(this.hdlParameter, this.lipideParameter);
			this.uebertrageFormatEingabe(this.ldlParameter, this.lipideParameter);
			this.uebertrageFormatEingabe(this.triglycerideParameter, this.lipideParameter);
		}
		#endregion Einheit
		#endregion setze
		#region static

		/// <summary>
		/// liefert eine Liste an Einheitendefinition
		/// </summary>
		/// <returns>Liste an Einheitendefinition</returns>
		public static EinheitendefinitionListe ladeEinheitendefinitionen()
		{
			EinheitendefinitionListe listeEinheitendefinitionen = new EinheitendefinitionListe();
			EinheitParameterListe listeEinheitparameter = EinheitParameter.ladeEinheitParameter();
			// A missing or empty parameter list gives an empty definition list, never null.
			if (listeEinheitparameter == null || listeEinheitparameter.Count == 0)
			{
				return listeEinheitendefinitionen;
			}
			// The rows must be sorted by date, because the loop below groups only consecutive rows
			// with the same date. For example, rows dated A, A, B, B, B give two definitions, with
			// two and three rows.
			listeEinheitparameter.sortiereDatum();
			Einheitendefinition einheitendefinition;
			DateTime datum;
			// The first row starts the first group. The list is known here to have at least one
			// entry.
			datum = listeEinheitparameter[0].datumEinheit;
			einheitendefinition = new Einheitendefinition { datumEinheitendefinition = listeEinheitparameter[0].datumEinheit };
			// datumOriginal records the date as loaded. Saving uses it to find the stored rows
			// even after the date has been changed.
			einheitendefinition.datumOriginal = einheitendefinition.datumEinheitendefinition;
			foreach (EinheitParameter einheitParameter in listeEinheitparameter)
			{
				// A new date closes the current definition and starts the next one. The last group
				// is added after the loop.
				if (einheitParameter.datumEinheit != datum)
				{
					listeEinheitendefinitionen.Add(einheitendefinition);
					datum = einheitParameter.datumEinheit;
					einheitendefinition = new Einheitendefinition { datumEinheitendefinition = einheitParameter.datumEinheit };
					einheitendefinition.datumOriginal = einheitendefinition.datumEinheitendefinition;
				}
				einheitendefinition.setzeEinheit(einheitParameter);
			}
			listeEinheitendefinitionen.Add(einheitendefinition);
			// This sorts again, now by definition date, so the list order does not depend on how
			// the parameter list was sorted.
			listeEinheitendefinitionen.sortiereDatum();
			foreach (Einheitendefinition eins in listeEinheitendefinitionen)
			{
				// These steps run after all rows are in place. Ignoring the input format and
				// copying the lipid formats need every parameter to be filled.
				eins.setzeEingabeFormatIgnorieren();
				eins.setzeStellenWeitereLipidWerte();
			}
			return listeEinheitendefinitionen;
		}
		/// <summary>
		/// Liefert eine Einheitendefinition
		/// </summary>
		/// <param name="datum">bestimmt das datum nach welchem geladen wird</param>
		/// <param name="einheitendefinitionGesperrt">Gesetzt wenn das Datum bereits belegt ist</param>
		/// <returns>Einheitendefinition</returns>
		public static Einheitendefinition ladeEinheitendefinition(DateTime datum, out bool einheitendefinitionGesperrt)
		{
			// The flag is always returned as false here.
			einheitendefinitionGesperrt = false;
			EinheitParameterListe einheitParameter = EinheitParameter.ladeEinheitParameter(datum);
			Einheitendefinition einheitendefinition = new Einheitendefinition();
			// If nothing is stored for the date, the definition gets the current time as its date
			// and stays empty. The caller cannot tell this from the result's parameters alone,
			// only from the date.
			if (einheitParameter == null)
			{
				einheitendefinition.datumEinheitendefinition = DateTime.Now;
			}
			else
			{
				einheitendefinition.datumEinheitendefinition = datum;
			}
			einheitendefinition.datumOriginal = einheitendefinition.datumEinheitendefinition;
			if (einheitParameter != null)
			{
				foreach (EinheitParameter eintraegeEinheit in einheitParameter)
				{
					einheitendefinition.setzeEinheit(eintraegeEinheit);
				}
			}
			// Fixing the format flags and lipid values also runs on an empty definition. Its null
			// parameters are skipped.
			einheitendefinition.setzeEingabeFormatIgnorieren();
			einheitendefinition.setzeStellenWeitereLipidWerte();
			return einheitendefinition;
		}

		/// <summary>
		/// erstellt eine neue Einheitendefinition
		/// </summary>
		/// <param name="aktuellstesDatum">bestimmt das datum - das Anzugeben ist da noch kein Sammler geladen wurde</param>
		/// <returns>gibt eine neue initialisierte Einheitendefinition zurueck</returns>
		public static Einheitendefinition erstelleNeueEinheitendefinition(DateTime aktuellstesDatum)
		{
			// The definition in force at aktuellstesDatum is taken from the application-wide list,
			// which must already be loaded under EinheitendefinitionVFP. The date is passed in by
			// the caller instead of being read from loaded data.
			Einheitendefinition bisherigeEinheitendefinition = ((EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).holeEinheitendefinition(aktuellstesDatum);
			// The new definition is dated now. Its date properties are marked
			// KopierenNichtErlaubt, and the copy below fills the other values from the earlier
			// definition.
			Einheitendefinition neueEinheitendefinition = new Einheitendefinition { datumEinheitendefinition = DateTime.Now };
			BasisDatenKopierer.erstelleKopie<Einheitendefinition>(bisherigeEinheitendefinition, neueEinheitendefinition);
			// The new definition has no stored rows yet, so its original date is set to its own
			// date.
			neueEinheitendefinition.datumOriginal = neueEinheitendefinition.datumEinheitendefinition;
			// The formats are fixed after copying, so the copied parameters get the antibody and
			// urine-sugar flags and the lipid format sharing.
			neueEinheitendefinition.setzeEingabeFormatIgnorieren();
			neueEinheitendefinition.setzeStellenWeitereLipidWerte();
			return neueEinheitendefinition;
		}

		/// <summary>
		/// speichert eine Einheitendefinition
		/// </summary>
		/// <param name="einheitendefinition">Einheitendefinition</param>
		public static void speichereEinheitendefinition(Einheitendefinition einheitendefinition)
		{
			// The lipid values are synced before collecting the rows, so the lipide row always
			// matches cholesterin when saved.
			einheitendefinition.setzeStellenWeitereLipidWerte();
			EinheitParameterListe einheitParameter = new EinheitParameterListe();
			// Only properties with an EinheitendefinitionParameter attribute are saved. The fixed
			// pH and proteinuria parameters have none and are never stored.
			foreach (PropertyInfo eigenschaft in einheitendefinition.GetType().GetProperties().Where(eig =>
				Attribute.IsDefined(eig, typeof(EinheitendefinitionParameterAttribute))))
			{
				EinheitParameter parameter;
				parameter = (EinheitParameter)eigenschaft.GetValue(einheitendefinition, null);
				// Every saved parameter is stamped with the definition's current date. This
				// changes the live objects held by the definition. A property that is still null
				// fails here.
				parameter.datumEinheit = einheitendefinition.datumEinheitendefinition;
				einheitParameter.Add(parameter);
			}
			// The original date is passed along so the stored rows can be found under the date
			// they had before a date change.
			EinheitParameter.speichereEinheitParameter(einheitParameter, einheitendefinition.datumOriginal);
		}

		/// <summary>
		/// loescht einen Einheitendefinitions-Datensatz
		/// </summary>
		/// <param name="einheitendefinition">Einheitendefinitionsdatensatz</param>
		public static void loescheEinheitendefinition(Einheitendefinition einheitendefinition)
		{
			new QuaroVio.Daten.Datenzugriff.DatenbehaelterDBF<EinheitendefinitionListe, Einheitendefinition>
			{
				// The row to delete is found by its date, in the field named by
				// BEZEICHNUNGFELDIDDATUM. The date it was loaded with (datumOriginal) is used, so a
				// date changed but not yet saved still points at the stored row.
				vfpFunktion = "loeschedatensatz",
				xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
				tabelle = _bezeichnungTabelle,
				termin = einheitendefinition.datumOriginal,
				bezeichnungDatum = BEZEICHNUNGFELDIDDATUM,
			}.loescheDatensatz();
		}

		/// <summary>
		/// Holt die Einheit umkehrung der Hba1c
		/// </summary>
		/// <param name="einheitHbA1cBisher">Auswahloption</param>
		/// <returns>neue einheit da nicht jedes land die gleiche einheit hat</returns>
		public static string holeEinheitUmrechnungHbA1c(Einheit einheitHbA1cBisher)
		{
			string einheitHba1c = string.Empty;
			// This toggles between the two HbA1c units: "%" becomes "mmol/mol Hb" and the other
			// way round. Any other stored value gives an empty string.
			switch (AuswahlOption.holeAuswahlSpeicherWert(einheitHbA1cBisher))
			{
				case EINHEITHBA1CPROZENT:
					einheitHba1c = Einheitendefinition.EINHEITHBA1CMMOLMOLHB;
					break;
				case Einheitendefinition.EINHEITHBA1CMMOLMOLHB:
					einheitHba1c = EINHEITHBA1CPROZENT;
					break;
			}
			return einheitHba1c;
		}
		#endregion static
		#endregion methode
	}
}
