/*
 * Lets the user change the admission date of a patient's examination appointment, and for
 * inpatient stays also the discharge date. It then checks the change and carries it over to
 * dependent records. On save, speichereDaten first loads the lab values of the original stay and
 * then runs PruefeDatumsangaben, whose checks may ask the user through message boxes or a
 * selection window. Only if every check passes does PasseAn apply the change: it reclassifies lab
 * values, resizes the inpatient-day list and moves sub-mask records, and then dialogErgebnis is
 * set. The changed objects are exposed through the read-only list and Termin properties for the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using System.Reflection;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
	public class VmDatumAendern : VmDialogFensterEingabeBasis
	{
		#region Variablen

		/// <summary>
		/// Kind of examination; stationaer switches on discharge-date handling, inpatient days and
		/// lab-value conversion throughout the class.
		/// </summary>
		private readonly AuflistungenVerlauf.artUntersuchung _artUntersuchung;
		private readonly Signatur _signatur;
		/// <summary>
		/// The original dates are kept so the day differences can be computed and so the code can
		/// tell whether a date actually changed.
		/// </summary>
		private readonly DateTime _aufnahmedatumOriginal;
		private readonly DateTime _entlassdatumOriginal;
		private readonly struktStammdaten _strktStammdaten;
		private readonly Stamm _stamm;
		private readonly TerminListe _lstTermine;
		/// <summary>
		/// Filled by PruefeAnpassungDatumUntermasken from the selection window and later handed to
		/// passeDatumUntermaskeAn, so PasseAn relies on validation having run first.
		/// </summary>
		private BasisUntersuchungsdatenPatientListe _lstVomBenutzerMarkiert;
		private DateTime? _aufnahmedatum;
		private DateTime? _entlassdatum;
		/// <summary>
		/// Stays an empty list unless BereitePruefungVor replaces it for an inpatient stay, so
		/// outpatient checks against it see no entries.
		/// </summary>
		private VerlaufListe _lstLaborwerteVerlaufVorher = new VerlaufListe();
		/// <summary>
		/// Collects the lab entries whose art was switched to ambulant by PasseAn.
		/// </summary>
		private readonly VerlaufListe _lstArtAendern = new VerlaufListe();
		/// <summary>
		/// Loaded only for stationaer appointments and null otherwise;
		/// PruefeAnpassungStationaereTage checks for that null before using it.
		/// </summary>
		private readonly StationaereTageListe _lstStationaereTage;
		private readonly Termin _terminMitUntermasken;
		/// <summary>
		/// Receives the four training and meter records produced by PasseSchulungstabelleAn.
		/// </summary>
		private readonly BasisUntersuchungsdatenPatientListe _lstDatensaetzeZusatz = new BasisUntersuchungsdatenPatientListe();
		#endregion

		#region Eigenschaften
		public DateTime? Aufnahmedatum
		{
			get { return _aufnahmedatum; }
			set
			{
				_aufnahmedatum = value;
				HinweisEigenschaftGeaendert("Aufnahmedatum");
			}
		}
		public DateTime? Entlassdatum
		{
			get { return _entlassdatum; }
			set
			{
				_entlassdatum = value;
				HinweisEigenschaftGeaendert("Entlassdatum");
			}
		}
		public VerlaufListe ListeArtAendern { get { return _lstArtAendern; } }
		public StationaereTageListe ListeStationaereTage { get { return _lstStationaereTage; } }
		public Termin TerminUntermasken { get { return _terminMitUntermasken; } }
		public BasisUntersuchungsdatenPatientListe ListeDatensaetzeZusatz { get { return _lstDatensaetzeZusatz; } }
		/// <summary>
		/// The label text key switches between admission and plain date depending on the
		/// examination kind.
		/// </summary>
		public String BezeichnungDatum
		{ get { return SprachDateien.ladeZeichenKetten(_artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer ? "wbAufnahme" : "wbDatum"); } }
		public Visibility SichtbarkeitEntlassdatum
		{ get { return (_artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer) ? Visibility.Visible : Visibility.Collapsed; } }
		#endregion

		#region Konstruktoren
		public VmDatumAendern(DateTime aufnahmedatum, DateTime entlassdatum, AuflistungenVerlauf.artUntersuchung artUntersuchung, TerminListe lstTermine, Stamm stamm, Signatur signatur)
		{
			_aufnahmedatumOriginal = aufnahmedatum;
			Aufnahmedatum = aufnahmedatum;
			_entlassdatumOriginal = entlassdatum;
			Entlassdatum = entlassdatum;
			_artUntersuchung = artUntersuchung;
			_lstTermine = lstTermine;
			_signatur = signatur;
			_stamm = stamm;
			_strktStammdaten = stamm.erstelleStrukturStammdaten();
			// Loads the appointment with its sub-masks for the original admission date across all
			// examination kinds, not only the edited one.
			_terminMitUntermasken = Termin.holeZugehoerigeUntermasken(stamm.patnummer, aufnahmedatum, AuflistungenVerlauf.artUntersuchung.alle);
			if(artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer)
				_lstStationaereTage = StationaereTage.ladeStationaereTage(stamm, aufnahmedatum, signatur);
		}
		#endregion
		#region Methoden
		/// <summary>
		/// Any false result aborts saving without setting dialogErgebnis. The sub-mask check comes
		/// last because it opens a selection window, which then only appears once the date checks
		/// have passed.
		/// </summary>
		private Boolean PruefeDatumsangaben()
		{
			if(!Aufnahmedatum.HasValue)
				return false;
			if(_artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer)
			{
				if(!Entlassdatum.HasValue || !Verlauf.abgleichEntlassdatum(Aufnahmedatum, Entlassdatum))
					return false;
			}
			if(!ValidiereAufnahmedatum(_aufnahmedatumOriginal, Umrechner.datetimeNullableToDatetime(Aufnahmedatum)))
				return false;
			if (_artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer && !ValidiereEntlassdatum(_entlassdatumOriginal, Umrechner.datetimeNullableToDatetime(Entlassdatum)))
				return false;
			if (!PruefeAnpassungDatumUntermasken())
				return false;
			return true;
		}
		/// <summary>
		/// When the admission date is unchanged, no check runs and the result is true. Otherwise
		/// the checks run in order and the first failure returns false.
		/// </summary>
		private Boolean ValidiereAufnahmedatum(DateTime datumAufnahmeBisher, DateTime datumAufnahmeNeu)
		{
			if(datumAufnahmeBisher != datumAufnahmeNeu)
			{
				if(_lstTermine.datumWaehrendStationaer(datumAufnahmeBisher, datumAufnahmeNeu, _artUntersuchung))
					return false;
				if (!BasisUntersuchungsdaten.validiereUntersuchungsdatum(datumAufnahmeNeu, _lstTermine, _strktStammdaten, false))
					return false;
				if (_lstTermine.enthaeltUntersuchung(datumAufnahmeNeu))
				{
					MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumDoppeltPatient"), SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch"));
					return false;
				}
				if (_artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer)
				{
					// For an inpatient stay, the new range must not take in an earlier
					// appointment.
					if (_lstTermine.stationaerBeinhaltetVorherigenTermin(datumAufnahmeNeu, datumAufnahmeBisher, Entlassdatum))
						return false;
					// Runs only when the discharge date is unchanged. The discharge-side
					// counterpart in ValidiereEntlassdatum runs only when the admission date is
					// unchanged.
					if (_entlassdatumOriginal == Umrechner.datetimeNullableToDatetime(Entlassdatum) && !PruefeAnpassungStationaereTage(_aufnahmedatumOriginal, BerechneDifferenzAufnahmedatum(), "wbAufnahmedatum"))
						return false;
					// When the new admission date does not fit the existing lab entries of the
					// stay, the user must confirm; any answer other than Yes aborts.
					if(!_lstLaborwerteVerlaufVorher.PruefeDatumAelterGleichEintraege(datumAufnahmeNeu))
						if (!MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatumAenderungLaborwerte", SprachDateien.ladeZeichenKetten("wbAufnahmedatum"), datumAufnahmeNeu.ToShortDateString()), MessageBoxImage.Exclamation).Equals(MessageBoxResult.Yes))
							return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Validates the discharge date against the list returned by kopiereListe, after the entry
		/// at the original admission date is removed, so the edited appointment is not checked
		/// against itself.
		/// </summary>
		private Boolean ValidiereEntlassdatum(DateTime datumEntlassungBisher, DateTime datumEntlassungNeu)
		{
			TerminListe lstZeitraum = _lstTermine.kopiereListe();
			lstZeitraum.entferneElement(_aufnahmedatumOriginal);
			if (!BasisUntersuchungsdatenPatient.validiereEntlassdatum(datumEntlassungBisher, datumEntlassungNeu, Aufnahmedatum, lstZeitraum, _strktStammdaten, false))
				return false;
			// When the new discharge date does not fit the stay's lab entries, the user must
			// answer Yes to go on.
			if(!_lstLaborwerteVerlaufVorher.PruefeDatumAktuellerEintraege(datumEntlassungNeu))
				if (!MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatumAenderungLaborwerte", SprachDateien.ladeZeichenKetten("wbEntlassdatum"), datumEntlassungNeu.ToShortDateString()), MessageBoxImage.Exclamation)
					.Equals(MessageBoxResult.Yes))
					return false;
			if (_aufnahmedatumOriginal == Umrechner.datetimeNullableToDatetime(Aufnahmedatum) && !PruefeAnpassungStationaereTage(datumEntlassungBisher, BerechneDifferenzEntlassdatum(), "wbEntlassdatum"))
				return false;
			return true;
		}
		/// <summary>
		/// Returns true without asking when there are no inpatient days or the stay length is
		/// unchanged. For example, moving admission from 1 to 3 March with an unchanged discharge
		/// on 10 March gives differenzNeuAlt 2; the user is asked only if one of the last 2 days
		/// holds data.
		/// </summary>
		private Boolean PruefeAnpassungStationaereTage(DateTime? datumBisher, Int32 differenzNeuAlt, String wbDatum)
		{
			if (_lstStationaereTage == null)
				return true;
			if (BerechneDifferenzDauerAufenthalt() == 0)
				return true;
			if (differenzNeuAlt > 0 && PruefeDokumentationStationaereTage(differenzNeuAlt))
				if (!MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungLoeschenStationaereTage", differenzNeuAlt, SprachDateien.ladeZeichenKetten(wbDatum), Umrechner.datetimeNullableToDatetime(datumBisher).ToShortDateString()), SprachDateien.ladeZeichenKetten("wbLoeschenStationaereTage")).Equals(MessageBoxResult.Yes))
					return false;
			return true;
		}
		/// <summary>
		/// Scans the list from its end back over anzahlTage entries and returns true at the first
		/// day with entered data.
		/// </summary>
		private Boolean PruefeDokumentationStationaereTage(Int32 anzahlTage)
		{
			for (int i = _lstStationaereTage.Count - 1; i >= _lstStationaereTage.Count - anzahlTage; i--)
				if (_lstStationaereTage[i].pruefeObDatenEingetragen())
					return true;
			return false;
		}
		/// <summary>
		/// Prepares the sub-masks for the new admission date and lets the user mark which ones to
		/// move. For inpatient stays, saving is refused when records left unmarked fall inside the
		/// new admission–discharge range; their labels are then listed in a warning.
		/// </summary>
		private Boolean PruefeAnpassungDatumUntermasken()
		{
			_terminMitUntermasken.bereiteAnpassungDatumUntermaskenVor(Umrechner.datetimeNullableToDatetime(Aufnahmedatum));
			_lstVomBenutzerMarkiert = RufeFensterAuswahlMaskenAbhaengigBearbeitungAuf(_terminMitUntermasken.lstUntersuchungenUnabhaengig);
			if(_artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer && _terminMitUntermasken.ExistierenNichtMarkierteDatensaetze())
			{
				List<String> lstZeichenketten = new List<string>();
				foreach(BasisUntersuchungsdatenPatient o in _terminMitUntermasken.lstUntersuchungenUnabhaengig)
				{
					if (!_lstVomBenutzerMarkiert.enthaeltUntermaske(o.GetType()))
					{
						if (o.untersuchungsdatum >= Aufnahmedatum && o.untersuchungsdatum <= Entlassdatum)
							lstZeichenketten.Add(SprachDateien.HoleSchluesselBeschriftung(o.GetType()));
					}
				}
				if (lstZeichenketten.Count > 0)
				{
					MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumUntermaskenInnerhalbStationaerenAufenthalt") + "\r\n" + String.Join("\r\n - ", lstZeichenketten));
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// New admission minus original admission in days. Moving from 1 to 3 March gives 2, so a
		/// positive value means a later admission.
		/// </summary>
		private Int32 BerechneDifferenzAufnahmedatum()
		{
			return (Umrechner.datetimeNullableToDatetime(Aufnahmedatum) - _aufnahmedatumOriginal).Days;
		}
		/// <summary>
		/// Original discharge minus new discharge in days. Moving from 10 to 8 March gives 2, so a
		/// positive value means an earlier discharge.
		/// </summary>
		private Int32 BerechneDifferenzEntlassdatum()
		{
			return (_entlassdatumOriginal - Umrechner.datetimeNullableToDatetime(Entlassdatum)).Days;
		}
		/// <summary>
		/// Positive when the stay got shorter. For example, 1–10 March (9 days) changed to 3–10
		/// March (7 days) gives 2.
		/// </summary>
		private Int32 BerechneDifferenzDauerAufenthalt()
		{
			Int32 iAufenthaltBisher = (_entlassdatumOriginal - _aufnahmedatumOriginal).Days;
			Int32 iAufenthaltNeu = (Umrechner.datetimeNullableToDatetime(Entlassdatum) - Umrechner.datetimeNullableToDatetime(Aufnahmedatum)).Days;
			return iAufenthaltBisher - iAufenthaltNeu;
		}
		/// <summary>
		/// Both conversions read the lab list loaded before validation. Every remaining inpatient
		/// day then takes the new admission date as its untersuchungsdatum.
		/// </summary>
		private void PasseAn()
		{
			if(_artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer)
			{
				DateTime datumAufnahme = Umrechner.datetimeNullableToDatetime(Aufnahmedatum);
				DateTime datumEntlassung = Umrechner.datetimeNullableToDatetime(Entlassdatum);
				WandleLaborwerteInAmbulantUmEntlassung(datumEntlassung);
				WandleLaborwerteInAmbulantUmAufnahme(datumAufnahme);
				PasseStationaereTageAn();
				foreach (StationaereTage t in _lstStationaereTage)
					t.untersuchungsdatum = datumAufnahme;
			}
			PasseDatumUntermaskenAn();
		}
		/// <summary>
		/// A positive difference removes that many days through EntferneTage. A negative one adds
		/// the absolute number of new days, so −3 adds three; zero changes nothing.
		/// </summary>
		private void PasseStationaereTageAn()
		{
			Int32 iDifferenz = BerechneDifferenzDauerAufenthalt();
			if (iDifferenz > 0)
				_lstStationaereTage.EntferneTage(iDifferenz);
			else
			{
				DateTime datumAufnahme = Umrechner.datetimeNullableToDatetime(Aufnahmedatum);
				for (int i = 0; i < iDifferenz * -1; i++)
					_lstStationaereTage.fuegeNeuenTagHinzu(_stamm, datumAufnahme, _signatur);
			}
		}
		private void PasseDatumUntermaskenAn()
		{
			DateTime datumNachAenderung = Umrechner.datetimeNullableToDatetime(Aufnahmedatum);
			_terminMitUntermasken.passeDatumUntermaskeAn(_lstVomBenutzerMarkiert, datumNachAenderung);
			PasseSchulungstabelleAn(_aufnahmedatumOriginal, datumNachAenderung);
		}

		/// <summary>
		/// For a null or empty input, returns an empty list without opening a window. Otherwise the
		/// selection view model works on a new list holding the same items, the window is shown
		/// modally, and that list is returned as the view model left it.
		/// </summary>
		public BasisUntersuchungsdatenPatientListe RufeFensterAuswahlMaskenAbhaengigBearbeitungAuf(BasisUntersuchungsdatenPatientListe lst)
		{
			BasisUntersuchungsdatenPatientListe lstDaten = new BasisUntersuchungsdatenPatientListe();
			if (lst == null || lst.Count == 0)
				return lstDaten;
			lstDaten.AddRange(lst);
			VmAuswahlMaskenAbhaengigBasis vmAuswahl = new VmAuswahlMaskenAbhaengigBearbeiten(lstDaten);
			FnstrAuswahlMaskenAbhaengig fnstr = new FnstrAuswahlMaskenAbhaengig();
			fnstr.DataContext = vmAuswahl;
			fnstr.ShowDialog();
			return lstDaten;
		}
		/// <summary>
		/// Acts only when both training and blood glucose meter sub-masks exist and exactly one of
		/// them is marked. Old and new records of both types are loaded, the editable fields of the
		/// marked one are copied to its new record and cleared on the old one, and all four records
		/// are queued in _lstDatensaetzeZusatz.
		/// </summary>
		private void PasseSchulungstabelleAn(DateTime datumVorAenderung, DateTime datumNachAenderung)
		{
			if (_terminMitUntermasken.lstUntersuchungenUnabhaengig == null)
				return;
			if (_terminMitUntermasken.lstUntersuchungenUnabhaengig.enthaeltUntermaske(typeof(Schulung)) && _terminMitUntermasken.lstUntersuchungenUnabhaengig.enthaeltUntermaske(typeof(BlutzuckerMessgeraet)))
			{
				Boolean existierteListeSchulungVorher = _terminMitUntermasken.lstDatenMarkiert.enthaeltUntermaske(typeof(Schulung));
				Boolean existierteListeBlutzuckermessgeraetVorher = _terminMitUntermasken.lstDatenMarkiert.enthaeltUntermaske(typeof(BlutzuckerMessgeraet));
				if (existierteListeSchulungVorher != existierteListeBlutzuckermessgeraetVorher)
				{
					Schulung s = LadeDatenZuUntersuchungsdatumTermin<Schulung>(datumVorAenderung, _signatur);
					BlutzuckerMessgeraet blutzuckerMessgeraet = LadeDatenZuUntersuchungsdatumTermin<BlutzuckerMessgeraet>(datumVorAenderung, _signatur);
					Schulung sNeu = LadeDatenZuUntersuchungsdatumTermin<Schulung>(datumNachAenderung, _terminMitUntermasken.signatur);
					BlutzuckerMessgeraet blutzuckerMessgeraetNeu = LadeDatenZuUntersuchungsdatumTermin<BlutzuckerMessgeraet>(datumNachAenderung, _signatur);
					// Both new records take the new training record's date as datumOriginal.
					sNeu.datumOriginal = sNeu.untersuchungsdatum;
					blutzuckerMessgeraetNeu.datumOriginal = sNeu.untersuchungsdatum;
					if (existierteListeSchulungVorher)
					{
						BasisEingabe.kopiereAenderbareFelder<Schulung>(s, sNeu);
						s.leereAenderbareFelder();
					}
					if(existierteListeBlutzuckermessgeraetVorher)
					{
						BasisEingabe.kopiereAenderbareFelder<BlutzuckerMessgeraet>(blutzuckerMessgeraet, blutzuckerMessgeraetNeu);
						blutzuckerMessgeraet.leereAenderbareFelder();
					}
					_lstDatensaetzeZusatz.Add(s);
					_lstDatensaetzeZusatz.Add(blutzuckerMessgeraet);
					_lstDatensaetzeZusatz.Add(sNeu);
					_lstDatensaetzeZusatz.Add(blutzuckerMessgeraetNeu);
				}
			}
		}
		/// <summary>
		/// T must have a public static ladeDatensatz(Stamm, DateTime, Signatur), called through
		/// reflection. A loaded record with an empty signature gets the signature passed in.
		/// </summary>
		public T LadeDatenZuUntersuchungsdatumTermin<T>(DateTime datum, Signatur signatur) where T: BasisUntersuchungsdatenPatient
		{
			T o = (T)typeof(T).GetMethod("ladeDatensatz", new[] { typeof(Stamm), typeof(DateTime), typeof(Signatur) }).Invoke(null, new object[] {_stamm, datum, signatur });
			if (o != null && Signatur.IsNullOrEmpty(o.signatur))
				o.signatur = signatur;
			return o;
		}
		/// <summary>
		/// Goes through every insulin therapy kind except keine, unbekannt and sonstige. The data
		/// type is resolved from the enum attribute within the QuaroVio.Daten.Datenstrukturen
		/// assembly, and a record for the original admission date is loaded. A failure for one kind
		/// is reported and the loop goes on with the next.
		/// </summary>
		private BasisInsulinTherapieListe LadeInsulintherapien()
		{
			BasisInsulinTherapieListe lst = new BasisInsulinTherapieListe();
			foreach (AuflistungenInsulinTherapie.artInsulinTherapie art in Enum.GetValues(typeof(AuflistungenInsulinTherapie.artInsulinTherapie)))
			{
				try
				{
					switch (art)
					{
						case AuflistungenInsulinTherapie.artInsulinTherapie.keine:
						case AuflistungenInsulinTherapie.artInsulinTherapie.unbekannt:
						case AuflistungenInsulinTherapie.artInsulinTherapie.sonstige:
							break;
						default:
							DatentypAttribute att = SprachDateien.ladeAttribut<AuflistungenInsulinTherapie.artInsulinTherapie, DatentypAttribute>(art);
							if (att != null)
							{
								String strTyp = "QuaroVio.Daten.Datenstrukturen.Patientendaten." + att.BezeichnungDatentyp;
								Assembly assembly = Assembly.Load("QuaroVio.Daten.Datenstrukturen");
								Type typ = assembly.GetType(strTyp, true, true);
								BasisInsulinTherapie o = LadeInsulintherapie(art, typ, _aufnahmedatumOriginal);
								if (o != null)
									lst.Add(o);
							}
							break;
					}
				}
				catch(Exception e)
				{
					Fehlermeldungen.meldungNormal(e);
				}
			}
			return lst;
		}
		/// <summary>
		/// The type's static istDatensatzVorhanden(patnummer, datum) must return true before
		/// ladeDatensatz is called; otherwise the result is null.
		/// </summary>
		private BasisInsulinTherapie LadeInsulintherapie(AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapie, Type typInsulintherapie, DateTime datum)
		{
			BasisInsulinTherapie o = null;
			if ((Boolean)typInsulintherapie.GetMethod("istDatensatzVorhanden").Invoke(null, new object[] { _stamm.patnummer, datum }))
			{
				o = (BasisInsulinTherapie)typInsulintherapie.GetMethod("ladeDatensatz", new[] { typeof(Stamm), typeof(DateTime), typeof(Signatur) }).Invoke(null, new object[] { _stamm, datum, _signatur });
				if (o != null)
					o.artInsulintherapie = artInsulintherapie;
			}
			return o;
		}
		/// <summary>
		/// Lab entries dated before the new admission are set to ambulant and recorded in
		/// _lstArtAendern.
		/// </summary>
		private void WandleLaborwerteInAmbulantUmAufnahme(DateTime datum)
		{
			foreach (Verlauf v in _lstLaborwerteVerlaufVorher.HoleEintraegeVorDatum(datum))
			{
				v.art = AuflistungenVerlauf.artUntersuchung.ambulant;
				_lstArtAendern.Add(v);
			}
		}
		/// <summary>
		/// Lab entries dated after the new discharge are set to ambulant and recorded in
		/// _lstArtAendern.
		/// </summary>
		private void WandleLaborwerteInAmbulantUmEntlassung(DateTime datum)
		{
			foreach (Verlauf v in _lstLaborwerteVerlaufVorher.HoleEintraegeNachDatum(datum))
			{
				v.art = AuflistungenVerlauf.artUntersuchung.ambulant;
				_lstArtAendern.Add(v);
			}
		}
		/// <summary>
		/// Only for inpatient stays: loads all appointments of the patient and keeps the lab values
		/// that fall within the original admission–discharge range.
		/// </summary>
		private void BereitePruefungVor()
		{
			if (_artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer)
			{
				VerlaufListe lstTermine = Verlauf.ladeAlleTermine(_stamm.patnummer);
				_lstLaborwerteVerlaufVorher = lstTermine.HoleLaborwerteWaehrendStationaeremAufenthalt(_aufnahmedatumOriginal, _entlassdatumOriginal);
			}
		}
		#endregion
		#region Überschriebene Methoden
		/// <summary>
		/// Saving needs an admission date, and for inpatient stays a discharge date as well.
		/// </summary>
		protected override Boolean istSpeichernDatenErlaubt()
		{
			if (Aufnahmedatum != null)
			{
				if (_artUntersuchung == AuflistungenVerlauf.artUntersuchung.stationaer)
					return Entlassdatum != null;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Preparation must come before validation, because the lab checks read the list it loads.
		/// </summary>
		protected override void speichereDaten()
		{
			BereitePruefungVor();
			if (PruefeDatumsangaben())
			{
				PasseAn();
				dialogErgebnis = true;
			}
		}
		#endregion
	}
}
