/*
 * Holds one patient's neuropathy examination record: yes/no/unknown findings, tuning-fork strings
 * and the NSS, NDS, SAS and IIEF5 questionnaires, and keeps their derived scores current. Most
 * DataMember string properties parse their text into option objects and assign typed properties.
 * The typed setters call HinweisEigenschaftGeaendert, recompute scores by scanning properties for
 * NeuropathieFragebogen or NeuropathieSAS attributes through reflection, and compare yes/no
 * findings with NDS or IIEF5 results, showing an information message on conflict. NDS answers also
 * fill yes/no findings that are still unknown. The arztbrief methods rebuild texts and totals from
 * stored strings, and the static methods hand loading and saving to
 * DatenbehaelterUntersuchungsdaten.
 */
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten {
	using System;
	using System.Collections.Generic;
    using System.Linq;
	using System.Reflection;
	using System.Runtime.Serialization;

	using QuaroVio.Allgemein.AttributKlassen;
	using QuaroVio.Allgemein.Auflistungen;
	using QuaroVio.Allgemein.BasisKlassen.Strukturen;
	using QuaroVio.Allgemein.Funktionen;
	using QuaroVio.Allgemein.Funktionen.Datentyp;
	using QuaroVio.Allgemein.Funktionen.Zeichenketten;
	using QuaroVio.Allgemein.Funktionen.Meldungen;
	using QuaroVio.Allgemein.Funktionen.XMLProtokoll;
	using QuaroVio.Daten.Allgemein;
	using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
	using QuaroVio.Daten.AuswahlOptionen.Klassen;
	using QuaroVio.Daten.AuswahlOptionen.Klassen.Neuropathie;
	using QuaroVio.Daten.AuswahlOptionen.Funktionen;
	using QuaroVio.Daten.BasisDatenzugriff;
	using QuaroVio.Daten.Datenstrukturen.FauleKlassen;
	using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
    using QuaroVio.Daten.Datenstrukturen.SystemDateien;
	using QuaroVio.Daten.Datenzugriff;
	using QuaroVio.Daten.Service;
    using QuaroVio.Daten.Service.Ausgabe;
	using Klassen = QuaroVio.Daten.AuswahlOptionen.Klassen;

	using static QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.NeuropathieListe;

	/// <summary>
	/// Examination record type. The DataContract name with an empty namespace fixes the element
	/// name the serializer reads and writes, so changing it would stop existing serialized records
	/// from matching. The remaining attributes link the type to NeuropathieListe, the
	/// vktNeuropathie vector and the Neuropathie dictionary entry.
	/// </summary>
	[DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
	[DatenVonPatient]
	[KlassenListe(typeof(NeuropathieListe))]
	[Vektor("vktNeuropathie")]
	[Woerterbucheintrag(WoerterbuecherKrankheit.Neuropathie)]
	// ReSharper disable once ClassCanBeSealed.Global
	public class Neuropathie : BasisUntersuchungsdatenPatient {
		#region private Felder

		/// <summary>
		/// Backing fields for the typed properties. The property setters write these and then run
		/// side effects such as score recalculation and conflict checks, so assigning a field
		/// directly inside the class skips all of them.
		/// </summary>
		private JaNeinUnbekannt _pathologischesVibrationsempfindenRechts;
		private JaNeinUnbekannt _pathologischesVibrationsempfindenLinks;
		private JaNeinUnbekannt _pathologischesSchmerzempfindenRechts;
		private JaNeinUnbekannt _pathologischesSchmerzempfindenLinks;
		private JaNeinUnbekannt _sensibilitaetsstoerungRechts;
		private JaNeinUnbekannt _sensibilitaetsstoerungLinks;
		/// <summary>
		/// Tuning-fork results are kept as raw strings. Their property setters do no parsing.
		/// </summary>
		private string _stimmgabeltestRechts;
		private string _stimmgabeltestLinks;
		private JaNeinUnbekannt _pathologischeBeinreflexeRechts;
		private JaNeinUnbekannt _pathologischeBeinreflexeLinks;
		private JaNeinUnbekannt _weitereSymptome;
		private JaNeinUnbekannt _symptomeOrthostase;
		private JaNeinUnbekannt _gastroparese;
		/// <summary>
		/// Option objects with their own option types. They are parsed with
		/// Herzfrequenzvarianzanalyse.holeOption and Neuropad.holeOption instead of
		/// JaNeinUnbekannt.
		/// </summary>
		private Herzfrequenzvarianzanalyse _herzfrequenzvarianzanalyse;
		private JaNeinUnbekannt _erektileDysfunktion;
		private Neuropad _neuropad;
		/// <summary>
		/// NSS items Brennen, Taubheitsgefuehl and Paraesthesien. Their attributes tag them
		/// NSSPunkte.Symptomatik2, so their points collect in _nssSymptomatikPunkte1.
		/// </summary>
		private NSSSymptomatik1 _nssSymptomatikBrennen;
		private NSSSymptomatik1 _nssSymptomatikTaubheitsgefuehl;
		private NSSSymptomatik1 _nssSymptomatikParaesthesien;
		/// <summary>
		/// Computed sum for the block tagged Symptomatik2, capped at NSSWERTUNGSYMPTOMATIKGRUPPE1.
		/// It is written by setzePunkteNSS through the NSSSymptomatikPunkte1 setter.
		/// </summary>
		private int _nssSymptomatikPunkte1;
		/// <summary>
		/// NSS items Schwaechegefuehl, Kraempfe and Schmerzen. They are tagged
		/// NSSPunkte.Symptomatik1 and collect in _nssSymptomatikPunkte2.
		/// </summary>
		private NSSSymptomatik2 _nssSymptomatikSchwaechegefuehl;
		private NSSSymptomatik2 _nssSymptomatikKraempfe;
		private NSSSymptomatik2 _nssSymptomatikSchmerzen;
		private int _nssSymptomatikPunkte2;
		/// <summary>
		/// Serialized location text with no typed counterpart. No score calculation in this class
		/// reads it.
		/// </summary>
		private string _nssLokalisation;
		/// <summary>
		/// Location flags. Each flag carries its own point value in its NeuropathieFragebogen
		/// attribute, and the block total lands in _nssLokalisationPunkte.
		/// </summary>
		private bool _nssLokalisationFuesse;
		private bool _nssLokalisationUnterschenkel;
		private bool _nssLokalisationWoanders;
		private int _nssLokalisationPunkte;
		private NSSExazerbation _nssExazerbation;
		private bool _nssExazerbationGeweckt;
		private int _nssExazerbationPunkte;
		private NSSBesserung _nssBesserung;
		private int _nssBesserungPunkte;
		/// <summary>
		/// Sum of the five NSS block point fields. setzeGesamtscoreNSS maintains it.
		/// </summary>
		private int _nssGesamtscore;
		/// <summary>
		/// NDS items: the Achilles reflex and three sensation measures, one of each per side. Their
		/// holeWertBerechnung values sum into _ndsGesamtscore.
		/// </summary>
		private NDSAchillessehnenreflex _ndsAchillessehnenreflexRechts;
		private NDSAchillessehnenreflex _ndsAchillessehnenreflexLinks;
		private NDSEmpfindung _ndsVibrationsempfindungRechts;
		private NDSEmpfindung _ndsVibrationsempfindungLinks;
		private NDSEmpfindung _ndsSchmerzempfindungRechts;
		private NDSEmpfindung _ndsSchmerzempfindungLinks;
		private NDSEmpfindung _ndsTemperaturempfindungRechts;
		private NDSEmpfindung _ndsTemperaturempfindungLinks;
		private int _ndsGesamtscore;
		/// <summary>
		/// SAS answers as pairs per question. The a field counts toward _sasAnzahlSymptome and the
		/// b field toward _sasGesamtscore. b is cleared whenever a is set to a value other than
		/// yes.
		/// </summary>
		private SASJaNein _sasFrage1a;
		private SASFrageB _sasFrage1b;
		private SASJaNein _sasFrage2a;
		private SASFrageB _sasFrage2b;
		private SASJaNein _sasFrage3a;
		private SASFrageB _sasFrage3b;
		private SASJaNein _sasFrage4a;
		private SASFrageB _sasFrage4b;
		private SASJaNein _sasFrage5a;
		private SASFrageB _sasFrage5b;
		private SASJaNein _sasFrage6a;
		private SASFrageB _sasFrage6b;
		private SASJaNein _sasFrage7a;
		private SASFrageB _sasFrage7b;
		private SASJaNein _sasFrage8a;
		private SASFrageB _sasFrage8b;
		private SASJaNein _sasFrage9a;
		private SASFrageB _sasFrage9b;
		private SASJaNein _sasFrage10a;
		private SASFrageB _sasFrage10b;
		private SASJaNein _sasFrage11a;
		private SASFrageB _sasFrage11b;
		private SASJaNein _sasFrage12a;
		private SASFrageB _sasFrage12b;
		private int _sasAnzahlSymptome;
		private int _sasGesamtscore;
		/// <summary>
		/// IIEF5 items. Once all five are answered, their summed value decides the derived
		/// erektileDysfunktion through IIEF5CUTOFFEREKTILEDYSFUNKTION.
		/// </summary>
		private IIEF5Frage1 _iief5Frage1;
		private IIEF5 _iief5Frage2;
		private IIEF5 _iief5Frage3;
		private IIEF5Frage4 _iief5Frage4;
		private IIEF5 _iief5Frage5;
		private int _iief5Gesamtscore;

		/// <summary>
		/// Value that setzeKeinPathologischerBefund and setzeKeinPathologischerBefundPeripher write
		/// into both tuning-fork properties, read from their AuspraegungNichtPathologisch
		/// attributes.
		/// </summary>
		private const string STIMMGABELTESTNICHTPATHOLOGISCH = "8";

		/// <summary>
		/// Caps for the two NSS symptom blocks, used in berechnePunkteNSS and
		/// berechneNSSSymptomatik. The Brennen/Taubheitsgefuehl/Paraesthesien block stops at 2 and
		/// the Schwaechegefuehl/Kraempfe/Schmerzen block at 1.
		/// </summary>
		private const int NSSWERTUNGSYMPTOMATIKGRUPPE1 = 2;
		private const int NSSWERTUNGSYMPTOMATIKGRUPPE2 = 1;
		/// <summary>
		/// Cap for the location block. It applies however many locations are ticked.
		/// </summary>
		private const int NSSWERTUNGLOKALISATION = 2;
		/// <summary>
		/// Points per ticked location, passed to the bool properties through their
		/// NeuropathieFragebogen attributes. berechneNSSLokalisation uses the same 2/1/0 values as
		/// literals, so changing one place alone makes the live score and the letter score differ.
		/// </summary>
		private const int NSSWERTUNGLOKALISATIONFUESSE = 2;
		private const int NSSWERTUNGLOKALISATIONUNTERSCHENKEL = 1;
		private const int NSSWERTUNGLOKALISATIONWOANDERS = 0;

		/// <summary>
		/// Number of '|'-separated parts that arztbriefNDSScore requires. This matches the four NDS
		/// measures times two sides shown in this class.
		/// </summary>
		private const int NDSANZAHLITEMS = 8;

		/// <summary>
		/// Totals up to and including this value derive erektileDysfunktion as yes, and higher
		/// totals derive no. For example, 21 gives yes and 22 gives no.
		/// </summary>
		private const int IIEF5CUTOFFEREKTILEDYSFUNKTION = 21;

		#endregion

		#region Eigenschaften

		/// <summary>
		/// Serialized form of the finding. The getter returns the option's storage value. The
		/// setter parses the text with holeOption and assigns the typed property, so deserializing
		/// also runs its setter and conflict check. AuspraegungNichtPathologisch and NeuropathieArt
		/// sit on this string property so the reflective reset methods find it and can assign a
		/// plain string.
		/// </summary>
		[DataMember(Name = "pth_vib_r")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.VibrationsempfindenPathologisch, AuflistungenAllgemein.rechtsLinks.rechts)]
		public string pathologischesVibrationsempfindenRechtsSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(pathologischesVibrationsempfindenRechts); }
			set { pathologischesVibrationsempfindenRechts = JaNeinUnbekannt.holeOption(value); }
		}

		/// <summary>
		/// Typed finding edited by the user. After storing the value, the setter compares it with
		/// NDSVibrationsempfindungRechts and may show a conflict message.
		/// </summary>
		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.VibrationsempfindenPathologisch, AuflistungenAllgemein.rechtsLinks.rechts)]
		public JaNeinUnbekannt pathologischesVibrationsempfindenRechts {
			get => _pathologischesVibrationsempfindenRechts;

			set {
				_pathologischesVibrationsempfindenRechts = value;
				HinweisEigenschaftGeaendert();

				// Called with istEingabeNDS at its default false. The check is skipped only when
				// the NDS answer maps to unknown; it is not skipped when this field itself is
				// unknown.
				pruefeUndErstelleMeldungInkonsistenzVibrationsempfinden(value,
					NDSVibrationsempfindungRechts, AuflistungenAllgemein.rechtsLinks.rechts);
			}
		}

		[DataMember(Name = "pth_vib_l")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.VibrationsempfindenPathologisch, AuflistungenAllgemein.rechtsLinks.links)]
		public string pathologischesVibrationsempfindenLinksSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(pathologischesVibrationsempfindenLinks); }
			set { pathologischesVibrationsempfindenLinks = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.VibrationsempfindenPathologisch, AuflistungenAllgemein.rechtsLinks.links)]
		public JaNeinUnbekannt pathologischesVibrationsempfindenLinks {
			get => _pathologischesVibrationsempfindenLinks;

			set {
				_pathologischesVibrationsempfindenLinks = value;
				HinweisEigenschaftGeaendert();

				pruefeUndErstelleMeldungInkonsistenzVibrationsempfinden(value,
					NDSVibrationsempfindungLinks, AuflistungenAllgemein.rechtsLinks.links);
			}
		}

		/// <summary>
		/// Paired with NDSSchmerzempfindungRechts in both directions: this setter checks against
		/// it, and the NDS setter checks back and may fill this field.
		/// </summary>
		[DataMember(Name = "pth_schm_r")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.SchmerzempfindenPathologisch, AuflistungenAllgemein.rechtsLinks.rechts)]
		public string pathologischesSchmerzempfindenRechtsSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(pathologischesSchmerzempfindenRechts); }
			set { pathologischesSchmerzempfindenRechts = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.SchmerzempfindenPathologisch, AuflistungenAllgemein.rechtsLinks.rechts)]
		public JaNeinUnbekannt pathologischesSchmerzempfindenRechts {
			get => _pathologischesSchmerzempfindenRechts;

			set {
				_pathologischesSchmerzempfindenRechts = value;
				HinweisEigenschaftGeaendert();

				pruefeUndErstelleMeldungInkonsistenzSchmerzempfindung(value,
					NDSSchmerzempfindungRechts, AuflistungenAllgemein.rechtsLinks.rechts);
			}
		}

		[DataMember(Name = "pth_schm_l")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.SchmerzempfindenPathologisch, AuflistungenAllgemein.rechtsLinks.links)]
		public string pathologischesSchmerzempfindenLinksSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(pathologischesSchmerzempfindenLinks); }
			set { pathologischesSchmerzempfindenLinks = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.SchmerzempfindenPathologisch, AuflistungenAllgemein.rechtsLinks.links)]
		public JaNeinUnbekannt pathologischesSchmerzempfindenLinks {
			get => _pathologischesSchmerzempfindenLinks;

			set {
				_pathologischesSchmerzempfindenLinks = value;
				HinweisEigenschaftGeaendert();

				pruefeUndErstelleMeldungInkonsistenzSchmerzempfindung(value,
					NDSSchmerzempfindungLinks, AuflistungenAllgemein.rechtsLinks.links);
			}
		}

		/// <summary>
		/// Sensibilitaetsstoerung is paired with the NDS temperature sensation of the same side,
		/// not with a separate sensibility item.
		/// </summary>
		[DataMember(Name = "pth_sens_r")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Sensibilitaetsstoerung, AuflistungenAllgemein.rechtsLinks.rechts)]
		public string sensibilitaetsstoerungRechtsSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(sensibilitaetsstoerungRechts); }
			set { sensibilitaetsstoerungRechts = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Sensibilitaetsstoerung, AuflistungenAllgemein.rechtsLinks.rechts)]
		public JaNeinUnbekannt sensibilitaetsstoerungRechts {
			get => _sensibilitaetsstoerungRechts;

			set {
				_sensibilitaetsstoerungRechts = value;
				HinweisEigenschaftGeaendert();

				// Uses the temperature check so the conflict message names Sensibilitaetsstoerung
				// as the finding.
				pruefeUndErstelleMeldungInkonsistenzTemperaturempfindung(value,
					NDSTemperaturempfindungRechts, AuflistungenAllgemein.rechtsLinks.rechts);
			}
		}

		[DataMember(Name = "pth_sens_l")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Sensibilitaetsstoerung, AuflistungenAllgemein.rechtsLinks.links)]
		public string sensibilitaetsstoerungLinksSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(sensibilitaetsstoerungLinks); }
			set { sensibilitaetsstoerungLinks = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Sensibilitaetsstoerung, AuflistungenAllgemein.rechtsLinks.links)]
		public JaNeinUnbekannt sensibilitaetsstoerungLinks {
			get => _sensibilitaetsstoerungLinks;

			set {
				_sensibilitaetsstoerungLinks = value;
				HinweisEigenschaftGeaendert();

				pruefeUndErstelleMeldungInkonsistenzTemperaturempfindung(value,
					NDSTemperaturempfindungLinks, AuflistungenAllgemein.rechtsLinks.links);
			}
		}

		// Bearbeitung als String, um auch Kleinbuchstaben abzudecken
		[DataMember(Name = "stiga_re")]
		[VomBenutzerAenderbar]
		[AuspraegungNichtPathologisch(STIMMGABELTESTNICHTPATHOLOGISCH)]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Stimmgabeltest)]
		public string stimmgabeltestRechts {
			// Stores any string as given, including null or mixed case. Nothing here reacts to the
			// value beyond HinweisEigenschaftGeaendert.
			get => _stimmgabeltestRechts;

			set {
				_stimmgabeltestRechts = value;
				HinweisEigenschaftGeaendert();
			}
		}

		// Bearbeitung als String, um auch Kleinbuchstaben abzudecken
		[DataMember(Name = "stiga_li")]
		[VomBenutzerAenderbar]
		[AuspraegungNichtPathologisch(STIMMGABELTESTNICHTPATHOLOGISCH)]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Stimmgabeltest)]
		public string stimmgabeltestLinks {
			get => _stimmgabeltestLinks;

			set {
				_stimmgabeltestLinks = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// Paired with NDSAchillessehnenreflexRechts. The check goes through
		/// pruefeUndErstelleMeldungInkonsistenzReflexe because the NDS reflex answer has its own
		/// option type.
		/// </summary>
		[DataMember(Name = "pth_bein_r")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.BeinreflexePathologisch, AuflistungenAllgemein.rechtsLinks.rechts)]
		public string pathologischeBeinreflexeRechtsSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(pathologischeBeinreflexeRechts); }
			set { pathologischeBeinreflexeRechts = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.BeinreflexePathologisch, AuflistungenAllgemein.rechtsLinks.rechts)]
		public JaNeinUnbekannt pathologischeBeinreflexeRechts {
			get => _pathologischeBeinreflexeRechts;

			set {
				_pathologischeBeinreflexeRechts = value;
				HinweisEigenschaftGeaendert();

				pruefeUndErstelleMeldungInkonsistenzReflexe(value,
					NDSAchillessehnenreflexRechts, AuflistungenAllgemein.rechtsLinks.rechts);
			}
		}

		[DataMember(Name = "pth_bein_l")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.BeinreflexePathologisch, AuflistungenAllgemein.rechtsLinks.links)]
		public string pathologischeBeinreflexeLinksSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(pathologischeBeinreflexeLinks); }
			set { pathologischeBeinreflexeLinks = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.BeinreflexePathologisch, AuflistungenAllgemein.rechtsLinks.links)]
		public JaNeinUnbekannt pathologischeBeinreflexeLinks {
			get => _pathologischeBeinreflexeLinks;

			set {
				_pathologischeBeinreflexeLinks = value;
				HinweisEigenschaftGeaendert();

				pruefeUndErstelleMeldungInkonsistenzReflexe(value,
					NDSAchillessehnenreflexLinks, AuflistungenAllgemein.rechtsLinks.links);
			}
		}

		/// <summary>
		/// Peripheral finding with no NDS counterpart, so its setter only reports the change.
		/// </summary>
		[DataMember(Name = "perineuro")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.SymptomeNeurologischWeitere)]
		public string weitereSymptomeSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(weitereSymptome); }
			set { weitereSymptome = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.peripher)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.SymptomeNeurologischWeitere)]
		public JaNeinUnbekannt weitereSymptome {
			get => _weitereSymptome;
			set {
				_weitereSymptome = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// Autonomic findings start here (NeuropathieArt autonom) and are reset by
		/// setzeKeinPathologischerBefundAutonom. This serialized property carries extra
		/// Woerterbucheintrag arguments that the typed property lacks.
		/// </summary>
		[DataMember(Name = "orthostase")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.SymptomeOrthostase, WoerterbuecheintragAttribut.innerhalbDesLetztenJahres, AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public string symptomeOrthostaseSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(symptomeOrthostase); }
			set { symptomeOrthostase = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.SymptomeOrthostase)]
		public JaNeinUnbekannt symptomeOrthostase {
			get => _symptomeOrthostase;
			set {
				_symptomeOrthostase = value;
				HinweisEigenschaftGeaendert();
			}
		}

		[DataMember(Name = "gastropa")]
		[AuspraegungNichtPathologisch("n")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Gastroparese)]
		public string gastropareseSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(gastroparese); }
			set { gastroparese = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Gastroparese)]
		public JaNeinUnbekannt gastroparese {
			get => _gastroparese;
			set {
				_gastroparese = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// The non-pathological reset writes the attribute string "0", which is parsed through
		/// Herzfrequenzvarianzanalyse.holeOption.
		/// </summary>
		[DataMember(Name = "herzfreqv")]
		[AuspraegungNichtPathologisch("0")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Herzfrequenzvarianzanalyse)]
		public string herzfrequenzvarianzanalyseSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(herzfrequenzvarianzanalyse); }
			set { herzfrequenzvarianzanalyse = Herzfrequenzvarianzanalyse.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Herzfrequenzvarianzanalyse)]
		public Herzfrequenzvarianzanalyse herzfrequenzvarianzanalyse {
			get => _herzfrequenzvarianzanalyse;
			set {
				_herzfrequenzvarianzanalyse = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// IstGeschlechtAbhaengig marks this field as male-only. The autonomic reset skips it
		/// unless the master-data gender is known and male, and leereGeschlechtsabhaengigeFelder
		/// clears it for any known gender that is not male.
		/// </summary>
		[DataMember(Name = "eri_impot")]
		[AuspraegungNichtPathologisch("n")]
		[IstGeschlechtAbhaengig(AuflistungenStammdaten.GeschlechtBiologisch.maennlich)]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.DysfunktionErektil)]
		public string erektileDysfunktionSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(erektileDysfunktion); }
			set { erektileDysfunktion = JaNeinUnbekannt.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[IstGeschlechtAbhaengig(AuflistungenStammdaten.GeschlechtBiologisch.maennlich)]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.DysfunktionErektil)]
		public JaNeinUnbekannt erektileDysfunktion {
			get => _erektileDysfunktion;

			set {
				_erektileDysfunktion = value;
				HinweisEigenschaftGeaendert();

				// Compares the new answer with the value derived from IIEF5Gesamtscore. No message
				// appears while the IIEF5 items are incomplete or the answer is unknown.
				pruefeUndErstelleMeldungInkonsistenzErektileDysfunktion(value, IIEF5Gesamtscore);
			}
		}
		
		/// <summary>
		/// The note dictionary entry refers to Neuropad, while the field label refers to
		/// Schweisstest. The typed property carries only the Schweisstest label.
		/// </summary>
		[DataMember(Name="neuropad")]
		[AuspraegungNichtPathologisch("0")]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[AnmerkungenWoerterbucheintrag(WoerterbuecherNeuropathie.Neuropad)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Schweisstest)]
		public string neuropadSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(neuropad); }
			set { neuropad = Neuropad.holeOption(value); }
		}

		[VomBenutzerAenderbar]
		[NeuropathieArt(AuflistungenNeuropathie.artNeuropathie.autonom)]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.Schweisstest)]
		public Neuropad neuropad {
			get => _neuropad;
			set {
				_neuropad = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// Serialized NSS item. It is parsed with NSSSymptomatik1.holeOption, so the stored text
		/// must belong to that option set.
		/// </summary>
		[DataMember(Name = "nss_bren")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Brennen, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public string NSSSymptomatikBrennenSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NSSSymptomatikBrennen); }
			set { NSSSymptomatikBrennen = NSSSymptomatik1.holeOption(value); }
		}

		/// <summary>
		/// Tagged NSS/Symptomatik2 without WertBerechnet. berechnePunkteNSS therefore counts it,
		/// and setzePunkteNSS writes the result to NSSSymptomatikPunkte1, which carries the same
		/// tag plus WertBerechnet.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Symptomatik2)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Brennen, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public NSSSymptomatik1 NSSSymptomatikBrennen {
			get => _nssSymptomatikBrennen;
			set {
				_nssSymptomatikBrennen = value;
				HinweisEigenschaftGeaendert();

				// Recomputes only this block. The assignment to the block's point property in turn
				// refreshes NSSGesamtscore.
				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Symptomatik2);
			}
		}

		[DataMember(Name = "nss_taub")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Taubheitsgefuehl, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public string NSSSymptomatikTaubheitsgefuehlSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NSSSymptomatikTaubheitsgefuehl); }
			set { NSSSymptomatikTaubheitsgefuehl = NSSSymptomatik1.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Symptomatik2)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Taubheitsgefuehl, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public NSSSymptomatik1 NSSSymptomatikTaubheitsgefuehl {
			get => _nssSymptomatikTaubheitsgefuehl;
			set {
				_nssSymptomatikTaubheitsgefuehl = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Symptomatik2);
			}
		}

		[DataMember(Name = "nss_para")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Paraesthesien, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public string NSSSymptomatikParaesthesienSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NSSSymptomatikParaesthesien); }
			set { NSSSymptomatikParaesthesien = NSSSymptomatik1.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Symptomatik2)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Paraesthesien, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public NSSSymptomatik1 NSSSymptomatikParaesthesien {
			get => _nssSymptomatikParaesthesien;
			set {
				_nssSymptomatikParaesthesien = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Symptomatik2);
			}
		}

		/// <summary>
		/// Computed block sum. Every assignment, even with an unchanged value, cascades into
		/// setzeGesamtscoreNSS and re-sums all NSS blocks.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Symptomatik2)]
		[WertBerechnet]
		public int NSSSymptomatikPunkte1 {
			get => _nssSymptomatikPunkte1;

			set {
				_nssSymptomatikPunkte1 = value;
				HinweisEigenschaftGeaendert();

				setzeGesamtscoreNSS(AuflistungenNeuropathie.Fragebogen.NSS);
			}
		}

		[DataMember(Name = "nss_schw")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Schwaechegefuehl, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public string NSSSymptomatikSchwaechegefuehlSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NSSSymptomatikSchwaechegefuehl); }
			set { NSSSymptomatikSchwaechegefuehl = NSSSymptomatik2.holeOption(value); }
		}

		/// <summary>
		/// Second symptom group, tagged Symptomatik1 and summed into NSSSymptomatikPunkte2. If its
		/// items add up to 2, the block stores NSSWERTUNGSYMPTOMATIKGRUPPE2 = 1.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Symptomatik1)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Schwaechegefuehl, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public NSSSymptomatik2 NSSSymptomatikSchwaechegefuehl {
			get => _nssSymptomatikSchwaechegefuehl;
			set {
				_nssSymptomatikSchwaechegefuehl = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Symptomatik1);
			}
		}

		[DataMember(Name = "nss_kram")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Kraempfe, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public string NSSSymptomatikKraempfeSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NSSSymptomatikKraempfe); }
			set { NSSSymptomatikKraempfe = NSSSymptomatik2.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Symptomatik1)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Kraempfe, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public NSSSymptomatik2 NSSSymptomatikKraempfe {
			get => _nssSymptomatikKraempfe;
			set {
				_nssSymptomatikKraempfe = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Symptomatik1);
			}
		}

		[DataMember(Name = "nss_schm")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Schmerzen, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public string NSSSymptomatikSchmerzenSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NSSSymptomatikSchmerzen); }
			set { NSSSymptomatikSchmerzen = NSSSymptomatik2.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Symptomatik1)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Schmerzen, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public NSSSymptomatik2 NSSSymptomatikSchmerzen {
			get => _nssSymptomatikSchmerzen;
			set {
				_nssSymptomatikSchmerzen = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Symptomatik1);
			}
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Symptomatik1)]
		[WertBerechnet]
		public int NSSSymptomatikPunkte2 {
			get => _nssSymptomatikPunkte2;

			set {
				_nssSymptomatikPunkte2 = value;
				HinweisEigenschaftGeaendert();

				setzeGesamtscoreNSS(AuflistungenNeuropathie.Fragebogen.NSS);
			}
		}

		/// <summary>
		/// Plain pass-through with no parsing, notification or recalculation. It is not
		/// synchronized with the three bool location properties.
		/// </summary>
		[DataMember(Name = "nss_loka")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.Lokalisation, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public string NSSLokalisationSrl {
			get => _nssLokalisation;
			set => _nssLokalisation = value;
		}

		/// <summary>
		/// The third attribute argument gives this item NSSWERTUNGLOKALISATIONFUESSE points.
		/// berechnePunkteNSS adds 2 when it is true instead of the default 1 for bools.
		/// </summary>
		[DataMember(Name = "nss_fuss")]
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Lokalisation, NSSWERTUNGLOKALISATIONFUESSE)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Lokalisation, WoerterbuecherNeuropathie.Fuesse)]
		public bool NSSLokalisationFuesse {
			get => _nssLokalisationFuesse;
			set {
				_nssLokalisationFuesse = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Lokalisation);
			}
		}

		/// <summary>
		/// Worth NSSWERTUNGLOKALISATIONUNTERSCHENKEL = 1 point when ticked.
		/// </summary>
		[DataMember(Name = "nss_unts")]
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Lokalisation, NSSWERTUNGLOKALISATIONUNTERSCHENKEL)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Lokalisation, WoerterbuecherNeuropathie.Unterschenkel)]
		public bool NSSLokalisationUnterschenkel {
			get => _nssLokalisationUnterschenkel;
			set {
				_nssLokalisationUnterschenkel = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Lokalisation);
			}
		}

		/// <summary>
		/// Worth NSSWERTUNGLOKALISATIONWOANDERS = 0 points. Ticking it changes the stored answer
		/// and triggers a recalculation, but not the Lokalisation points.
		/// </summary>
		[DataMember(Name = "nss_and")]
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Lokalisation, NSSWERTUNGLOKALISATIONWOANDERS)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Lokalisation, WoerterbuecherNeuropathie.LokalisationAndere)]
		public bool NSSLokalisationWoanders {
			get => _nssLokalisationWoanders;
			set {
				_nssLokalisationWoanders = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Lokalisation);
			}
		}

		/// <summary>
		/// Lokalisation total. With Fuesse and Unterschenkel both ticked, the sum is 2 + 1 = 3, and
		/// NSSWERTUNGLOKALISATION caps it to 2.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Lokalisation)]
		[WertBerechnet]
		public int NSSLokalisationPunkte {
			get => _nssLokalisationPunkte;

			set {
				_nssLokalisationPunkte = value;
				HinweisEigenschaftGeaendert();

				setzeGesamtscoreNSS(AuflistungenNeuropathie.Fragebogen.NSS);
			}
		}

		[DataMember(Name = "nss_exaz")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.NeuropathieSymptomScoreExazerbation, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public string NSSExazerbationSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NSSExazerbation); }
			set { NSSExazerbation = NSSExazerbation.holeOption(value); }
		}

		/// <summary>
		/// The Exazerbation option shares its NSS block with NSSExazerbationGeweckt. The block
		/// value is this option's holeWertBerechnung plus one if Geweckt is true.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Exazerbation)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.NeuropathieSymptomScoreExazerbation, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public NSSExazerbation NSSExazerbation {
			get => _nssExazerbation;
			set {
				_nssExazerbation = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Exazerbation);
			}
		}

		/// <summary>
		/// This bool has no Punkte argument, so berechnePunkteNSS adds 1 when it is true. The
		/// Exazerbation block has no cap in the switch.
		/// </summary>
		[DataMember(Name = "nss_ex_g")]
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Exazerbation)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.NeuropathieSymptomScoreExazerbationSchlaf, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public bool NSSExazerbationGeweckt {
			get => _nssExazerbationGeweckt;
			set {
				_nssExazerbationGeweckt = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Exazerbation);
			}
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Exazerbation)]
		[WertBerechnet]
		public int NSSExazerbationPunkte {
			get => _nssExazerbationPunkte;

			set {
				_nssExazerbationPunkte = value;
				HinweisEigenschaftGeaendert();

				setzeGesamtscoreNSS(AuflistungenNeuropathie.Fragebogen.NSS);
			}
		}

		[DataMember(Name = "nss_bess")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.BesserungSymptome, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public string NSSBesserungSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NSSBesserung); }
			set { NSSBesserung = NSSBesserung.holeOption(value); }
		}

		/// <summary>
		/// Besserung forms its own block, and berechnePunkteNSS applies no cap to it.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Besserung)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieSymptomScoreKurz, WoerterbuecherNeuropathie.BesserungSymptome, AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
		public NSSBesserung NSSBesserung {
			get => _nssBesserung;
			set {
				_nssBesserung = value;
				HinweisEigenschaftGeaendert();

				setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte.Besserung);
			}
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Besserung)]
		[WertBerechnet]
		public int NSSBesserungPunkte {
			get => _nssBesserungPunkte;

			set {
				_nssBesserungPunkte = value;
				HinweisEigenschaftGeaendert();

				setzeGesamtscoreNSS(AuflistungenNeuropathie.Fragebogen.NSS);
			}
		}

		/// <summary>
		/// Final NSS total. Its setter only reports the change, which ends the recalculation chain.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NSS, AuflistungenNeuropathie.NSSPunkte.Gesamt)]
		[WertBerechnet]
		public int NSSGesamtscore {
			get => _nssGesamtscore;

			set {
				_nssGesamtscore = value;
				HinweisEigenschaftGeaendert();
			}
		}

		[DataMember(Name = "ndsr_asr")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.rechts, WoerterbuecherNeuropathie.NeuropathieDefizitScoreAchillessehnenreflex)]
		public string NDSAchillessehnenreflexRechtsSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NDSAchillessehnenreflexRechts); }
			set { NDSAchillessehnenreflexRechts = NDSAchillessehnenreflex.holeOption(value); }
		}

		/// <summary>
		/// NDS item tagged only with its questionnaire. setzeGesamtscore(NDS) counts it and writes
		/// the total into NDSGesamtscore, the single NDS property marked WertBerechnet.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NDS)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.rechts, WoerterbuecherNeuropathie.NeuropathieDefizitScoreAchillessehnenreflex)]
		public NDSAchillessehnenreflex NDSAchillessehnenreflexRechts {
			get => _ndsAchillessehnenreflexRechts;
			set {
				_ndsAchillessehnenreflexRechts = value;
				HinweisEigenschaftGeaendert();

				// Passes the current pathologischeBeinreflexeRechts value and its property name.
				// The helper checks for conflicts against that value and can fill the property by
				// reflection while it is still unknown.
				behandleNDSAchillessehnenreflex(value,
					AuflistungenAllgemein.rechtsLinks.rechts,
					pathologischeBeinreflexeRechts,
					nameof(pathologischeBeinreflexeRechts));
			}
		}

		[DataMember(Name = "ndsl_asr")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.links, WoerterbuecherNeuropathie.NeuropathieDefizitScoreAchillessehnenreflex)]
		public string NDSAchillessehnenreflexLinksSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NDSAchillessehnenreflexLinks); }
			set { NDSAchillessehnenreflexLinks = NDSAchillessehnenreflex.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NDS)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.links, WoerterbuecherNeuropathie.NeuropathieDefizitScoreAchillessehnenreflex)]
		public NDSAchillessehnenreflex NDSAchillessehnenreflexLinks {
			get => _ndsAchillessehnenreflexLinks;
			set {
				_ndsAchillessehnenreflexLinks = value;
				HinweisEigenschaftGeaendert();

				behandleNDSAchillessehnenreflex(value,
					AuflistungenAllgemein.rechtsLinks.links,
					pathologischeBeinreflexeLinks,
					nameof(pathologischeBeinreflexeLinks));
			}
		}

		[DataMember(Name = "ndsr_vib")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.rechts, WoerterbuecherNeuropathie.Vibrationsempfindung)]
		public string NDSVibrationsempfindungRechtsSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NDSVibrationsempfindungRechts); }
			set { NDSVibrationsempfindungRechts = NDSEmpfindung.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NDS)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.rechts, WoerterbuecherNeuropathie.Vibrationsempfindung)]
		public NDSEmpfindung NDSVibrationsempfindungRechts {
			get => _ndsVibrationsempfindungRechts;
			set {
				_ndsVibrationsempfindungRechts = value;
				HinweisEigenschaftGeaendert();

				behandleNDSVibrationsempfindung(value,
					AuflistungenAllgemein.rechtsLinks.rechts,
					pathologischesVibrationsempfindenRechts,
					nameof(pathologischesVibrationsempfindenRechts));
			}
		}

		[DataMember(Name = "ndsl_vib")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.links, WoerterbuecherNeuropathie.Vibrationsempfindung)]
		public string NDSVibrationsempfindungLinksSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NDSVibrationsempfindungLinks); }
			set { NDSVibrationsempfindungLinks = NDSEmpfindung.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NDS)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.links, WoerterbuecherNeuropathie.Vibrationsempfindung)]
		public NDSEmpfindung NDSVibrationsempfindungLinks {
			get => _ndsVibrationsempfindungLinks;
			set {
				_ndsVibrationsempfindungLinks = value;
				HinweisEigenschaftGeaendert();

				behandleNDSVibrationsempfindung(value,
					AuflistungenAllgemein.rechtsLinks.links,
					pathologischesVibrationsempfindenLinks,
					nameof(pathologischesVibrationsempfindenLinks));
			}
		}

		/// <summary>
		/// The sensation label here is a literal string key rather than a WoerterbuecherNeuropathie
		/// constant.
		/// </summary>
		[DataMember(Name = "ndsr_sch")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.rechts, "Schmerzempfindung")]
		public string NDSSchmerzempfindungRechtsSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NDSSchmerzempfindungRechts); }
			set { NDSSchmerzempfindungRechts = NDSEmpfindung.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NDS)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.rechts, "Schmerzempfindung")]
		public NDSEmpfindung NDSSchmerzempfindungRechts {
			get => _ndsSchmerzempfindungRechts;
			set {
				_ndsSchmerzempfindungRechts = value;
				HinweisEigenschaftGeaendert();

				behandleNDSSchmerzempfindung(value,
					AuflistungenAllgemein.rechtsLinks.rechts,
					pathologischesSchmerzempfindenRechts,
					nameof(pathologischesSchmerzempfindenRechts));
			}
		}

		[DataMember(Name = "ndsl_sch")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.links, "Schmerzempfindung")]
		public string NDSSchmerzempfindungLinksSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NDSSchmerzempfindungLinks); }
			set { NDSSchmerzempfindungLinks = NDSEmpfindung.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NDS)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.links, "Schmerzempfindung")]
		public NDSEmpfindung NDSSchmerzempfindungLinks {
			get => _ndsSchmerzempfindungLinks;
			set {
				_ndsSchmerzempfindungLinks = value;
				HinweisEigenschaftGeaendert();

				behandleNDSSchmerzempfindung(value,
					AuflistungenAllgemein.rechtsLinks.links,
					pathologischesSchmerzempfindenLinks,
					nameof(pathologischesSchmerzempfindenLinks));
			}
		}

		[DataMember(Name = "ndsr_tem")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.rechts, WoerterbuecherNeuropathie.Temperaturempfindung)]
		public string NDSTemperaturempfindungRechtsSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NDSTemperaturempfindungRechts); }
			set { NDSTemperaturempfindungRechts = NDSEmpfindung.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NDS)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.rechts, WoerterbuecherNeuropathie.Temperaturempfindung)]
		public NDSEmpfindung NDSTemperaturempfindungRechts {
			get => _ndsTemperaturempfindungRechts;
			set {
				_ndsTemperaturempfindungRechts = value;
				HinweisEigenschaftGeaendert();

				// The right temperature answer is checked against and may fill
				// sensibilitaetsstoerungRechts, the same pair that property's setter checks from
				// the other side.
				behandleNDSTemperaturempfindung(value,
					AuflistungenAllgemein.rechtsLinks.rechts,
					sensibilitaetsstoerungRechts,
					nameof(sensibilitaetsstoerungRechts));
			}
		}

		[DataMember(Name = "ndsl_tem")]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.links, WoerterbuecherNeuropathie.Temperaturempfindung)]
		public string NDSTemperaturempfindungLinksSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(NDSTemperaturempfindungLinks); }
			set { NDSTemperaturempfindungLinks = NDSEmpfindung.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NDS)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(WoerterbuecherNeuropathie.NeuropathieDefizitScoreKurz, AuflistungenAllgemein.rechtsLinks.links, WoerterbuecherNeuropathie.Temperaturempfindung)]
		public NDSEmpfindung NDSTemperaturempfindungLinks {
			get => _ndsTemperaturempfindungLinks;
			set {
				_ndsTemperaturempfindungLinks = value;
				HinweisEigenschaftGeaendert();

				behandleNDSTemperaturempfindung(value,
					AuflistungenAllgemein.rechtsLinks.links,
					sensibilitaetsstoerungLinks,
					nameof(sensibilitaetsstoerungLinks));
			}
		}

		/// <summary>
		/// NDS total. Its setter only reports the change, so updating it triggers nothing further.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.NDS)]
		[WertBerechnet]
		public int NDSGesamtscore {
			get => _ndsGesamtscore;
			set {
				_ndsGesamtscore = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// Serialized SAS answer. The string property has no NeuropathieSAS attribute, so only the
		/// typed property below is found by holeEigenschaftSAS and berechneSASPunkte.
		/// </summary>
		[DataMember(Name = "sas_1a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage1)]
		public string SASFrage1aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage1a); }
			set { SASFrage1a = SASJaNein.holeOption(value); }
		}

		/// <summary>
		/// Part a of question 1. The attribute's question and part values let leereSASWertB and
		/// berechneSASPunkte find it by reflection.
		/// </summary>
		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage1, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage1)]
		public SASJaNein SASFrage1a {
			get => _sasFrage1a;
			set {
				_sasFrage1a = value;
				HinweisEigenschaftGeaendert();

				// Clears part b when a is not yes, then recalculates both SAS sums. Setting b to
				// null runs b's own setter as well, so the sums are computed once more by the
				// explicit call.
				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage1);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_1b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage1)]
		public string SASFrage1bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage1b); }
			set { SASFrage1b = SASFrageB.holeOption(value); }
		}

		/// <summary>
		/// Part b adds only to SASGesamtscore. A value set here is wiped the next time part a is
		/// assigned anything other than yes.
		/// </summary>
		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage1, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage1)]
		public SASFrageB SASFrage1b {
			get => _sasFrage1b;
			set {
				_sasFrage1b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_2a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage2)]
		public string SASFrage2aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage2a); }
			set { SASFrage2a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage2, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage2)]
		public SASJaNein SASFrage2a {
			get => _sasFrage2a;
			set {
				_sasFrage2a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage2);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_2b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage2)]
		public string SASFrage2bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage2b); }
			set { SASFrage2b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage2, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage2)]
		public SASFrageB SASFrage2b {
			get => _sasFrage2b;
			set {
				_sasFrage2b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_3a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage3)]
		public string SASFrage3aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage3a); }
			set { SASFrage3a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage3, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage3)]
		public SASJaNein SASFrage3a {
			get => _sasFrage3a;
			set {
				_sasFrage3a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage3);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_3b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage3)]
		public string SASFrage3bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage3b); }
			set { SASFrage3b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage3, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage3)]
		public SASFrageB SASFrage3b {
			get => _sasFrage3b;
			set {
				_sasFrage3b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_4a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage4)]
		public string SASFrage4aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage4a); }
			set { SASFrage4a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage4, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage4)]
		public SASJaNein SASFrage4a {
			get => _sasFrage4a;
			set {
				_sasFrage4a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage4);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_4b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage4)]
		public string SASFrage4bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage4b); }
			set { SASFrage4b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage4, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage4)]
		public SASFrageB SASFrage4b {
			get => _sasFrage4b;
			set {
				_sasFrage4b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_5a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage5)]
		public string SASFrage5aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage5a); }
			set { SASFrage5a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage5, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage5)]
		public SASJaNein SASFrage5a {
			get => _sasFrage5a;
			set {
				_sasFrage5a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage5);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_5b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage5)]
		public string SASFrage5bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage5b); }
			set { SASFrage5b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage5, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage5)]
		public SASFrageB SASFrage5b {
			get => _sasFrage5b;
			set {
				_sasFrage5b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_6a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage6)]
		public string SASFrage6aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage6a); }
			set { SASFrage6a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage6, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage6)]
		public SASJaNein SASFrage6a {
			get => _sasFrage6a;
			set {
				_sasFrage6a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage6);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_6b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage6)]
		public string SASFrage6bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage6b); }
			set { SASFrage6b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage6, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage6)]
		public SASFrageB SASFrage6b {
			get => _sasFrage6b;
			set {
				_sasFrage6b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_7a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage7)]
		public string SASFrage7aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage7a); }
			set { SASFrage7a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage7, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage7)]
		public SASJaNein SASFrage7a {
			get => _sasFrage7a;
			set {
				_sasFrage7a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage7);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_7b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage7)]
		public string SASFrage7bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage7b); }
			set { SASFrage7b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage7, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage7)]
		public SASFrageB SASFrage7b {
			get => _sasFrage7b;
			set {
				_sasFrage7b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_8a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage8)]
		public string SASFrage8aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage8a); }
			set { SASFrage8a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage8, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage8)]
		public SASJaNein SASFrage8a {
			get => _sasFrage8a;
			set {
				_sasFrage8a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage8);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_8b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage8)]
		public string SASFrage8bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage8b); }
			set { SASFrage8b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage8, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage8)]
		public SASFrageB SASFrage8b {
			get => _sasFrage8b;
			set {
				_sasFrage8b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_9a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage9)]
		public string SASFrage9aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage9a); }
			set { SASFrage9a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage9, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage9)]
		public SASJaNein SASFrage9a {
			get => _sasFrage9a;
			set {
				_sasFrage9a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage9);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_9b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage9)]
		public string SASFrage9bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage9b); }
			set { SASFrage9b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage9, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage9)]
		public SASFrageB SASFrage9b {
			get => _sasFrage9b;
			set {
				_sasFrage9b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_10a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage10)]
		public string SASFrage10aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage10a); }
			set { SASFrage10a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage10, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage10)]
		public SASJaNein SASFrage10a {
			get => _sasFrage10a;
			set {
				_sasFrage10a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage10);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_10b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage10)]
		public string SASFrage10bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage10b); }
			set { SASFrage10b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage10, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage10)]
		public SASFrageB SASFrage10b {
			get => _sasFrage10b;
			set {
				_sasFrage10b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_11a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage11)]
		public string SASFrage11aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage11a); }
			set { SASFrage11a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage11, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage11)]
		public SASJaNein SASFrage11a {
			get => _sasFrage11a;
			set {
				_sasFrage11a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage11);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_11b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage11)]
		public string SASFrage11bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage11b); }
			set { SASFrage11b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage11, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage11)]
		public SASFrageB SASFrage11b {
			get => _sasFrage11b;
			set {
				_sasFrage11b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_12a")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage12)]
		public string SASFrage12aSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage12a); }
			set { SASFrage12a = SASJaNein.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage12, AuflistungenNeuropathie.SASFrageArt.SASFrageA)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage12)]
		public SASJaNein SASFrage12a {
			get => _sasFrage12a;
			set {
				_sasFrage12a = value;
				HinweisEigenschaftGeaendert();

				leereSASWertB(AuflistungenNeuropathie.SASFrage.SASFrage12);
				setzePunkteSAS();
			}
		}

		[DataMember(Name = "sas_12b")]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage12)]
		public string SASFrage12bSrl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(SASFrage12b); }
			set { SASFrage12b = SASFrageB.holeOption(value); }
		}

		[NeuropathieSAS(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrage.SASFrage12, AuflistungenNeuropathie.SASFrageArt.SASFrageB)]
		[VomBenutzerAenderbar]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.SASFrage.SASFrage12)]
		public SASFrageB SASFrage12b {
			get => _sasFrage12b;
			set {
				_sasFrage12b = value;
				HinweisEigenschaftGeaendert();

				setzePunkteSAS();
			}
		}

		/// <summary>
		/// Sum of holeWertBerechnung over all twelve a answers; null answers add nothing.
		/// </summary>
		[WertBerechnet]
		public int SASAnzahlSymptome {
			get => _sasAnzahlSymptome;

			set {
				_sasAnzahlSymptome = value;
				HinweisEigenschaftGeaendert();
			}
		}

		/// <summary>
		/// Sum of holeWertBerechnung over all twelve b answers; b answers cleared by leereSASWertB
		/// add nothing.
		/// </summary>
		[WertBerechnet]
		public int SASGesamtscore {
			get => _sasGesamtscore;

			set {
				_sasGesamtscore = value;
				HinweisEigenschaftGeaendert();
			}
		}

		[DataMember(Name = "iief5_1")]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage1)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage1)]
		public string IIEF5Frage1Srl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(IIEF5Frage1); }
			set { IIEF5Frage1 = IIEF5Frage1.holeOption(value); }
		}

		/// <summary>
		/// IIEF5 item without WertBerechnet. berechneGesamtscore sums it, and
		/// pruefeAlleItemsBefuellt requires it to be set.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.IIEF5)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage1)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage1)]
		public IIEF5Frage1 IIEF5Frage1 {
			get => _iief5Frage1;
			set {
				_iief5Frage1 = value;
				HinweisEigenschaftGeaendert();

				// Recomputes IIEF5Gesamtscore, whose setter may then overwrite
				// erektileDysfunktion.
				setzeGesamtscore(AuflistungenNeuropathie.Fragebogen.IIEF5);
			}
		}

		[DataMember(Name = "iief5_2")]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage2)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage2)]
		public string IIEF5Frage2Srl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(IIEF5Frage2); }
			set { IIEF5Frage2 = IIEF5.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.IIEF5)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage2)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage2)]
		public IIEF5 IIEF5Frage2 {
			get => _iief5Frage2;
			set {
				_iief5Frage2 = value;
				HinweisEigenschaftGeaendert();

				setzeGesamtscore(AuflistungenNeuropathie.Fragebogen.IIEF5);
			}
		}

		[DataMember(Name = "iief5_3")]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage3)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage3)]
		public string IIEF5Frage3Srl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(IIEF5Frage3); }
			set { IIEF5Frage3 = IIEF5.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.IIEF5)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage3)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage3)]
		public IIEF5 IIEF5Frage3 {
			get => _iief5Frage3;
			set {
				_iief5Frage3 = value;
				HinweisEigenschaftGeaendert();

				setzeGesamtscore(AuflistungenNeuropathie.Fragebogen.IIEF5);
			}
		}

		[DataMember(Name = "iief5_4")]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage4)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage4)]
		public string IIEF5Frage4Srl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(IIEF5Frage4); }
			set { IIEF5Frage4 = IIEF5Frage4.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.IIEF5)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage4)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage4)]
		public IIEF5Frage4 IIEF5Frage4 {
			get => _iief5Frage4;
			set {
				_iief5Frage4 = value;
				HinweisEigenschaftGeaendert();

				setzeGesamtscore(AuflistungenNeuropathie.Fragebogen.IIEF5);
			}
		}

		[DataMember(Name = "iief5_5")]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage5)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage5)]
		public string IIEF5Frage5Srl {
			get { return AuswahlOption.holeAuswahlSpeicherWert(IIEF5Frage5); }
			set { IIEF5Frage5 = IIEF5.holeOption(value); }
		}

		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.IIEF5)]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag(AuflistungenNeuropathie.Fragebogen.IIEF5, AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage5)]
		[AnmerkungenWoerterbucheintrag(AuflistungenNeuropathie.IIEF5Frage.IIEF5Frage5)]
		public IIEF5 IIEF5Frage5 {
			get => _iief5Frage5;
			set {
				_iief5Frage5 = value;
				HinweisEigenschaftGeaendert();

				setzeGesamtscore(AuflistungenNeuropathie.Fragebogen.IIEF5);
			}
		}

		/// <summary>
		/// IIEF5 total. Setting it runs the conflict check and then derives erektileDysfunktion.
		/// </summary>
		[NeuropathieFragebogen(AuflistungenNeuropathie.Fragebogen.IIEF5)]
		[WertBerechnet]
		public int IIEF5Gesamtscore {
			get => _iief5Gesamtscore;

			set {
				_iief5Gesamtscore = value;
				HinweisEigenschaftGeaendert();

				// The check uses the answer as it stood before setzeErektileDysfunktion may
				// overwrite it, so a conflict is reported for the user's own answer. For example,
				// with answer no and a complete total of 18, a message appears if validation is
				// enabled, and the answer then becomes yes.
				pruefeUndErstelleMeldungInkonsistenzErektileDysfunktion(erektileDysfunktion, value);
				setzeErektileDysfunktion();
			}
		}

		/// <summary>
		/// Nur für die Ausgabegeneration (xmlAlias, getFeld()). Generiert the XML-Element-Identifikator
		/// für diesen Datensatztyp
		/// </summary>
		[KopierenNichtErlaubt]
		public override string xmlAlias => BEZEICHNUNGXMLALIAS;

		/// <summary>
		/// Nur für die Ausgabegeneration (getFeld()).
		/// </summary>
		[KopierenNichtErlaubt]
		public override string bezeichnungTabelle => _bezeichnungTabelle;

		/// <summary>
		/// Excluded from copying like the two properties above. For this record type it returns
		/// false.
		/// </summary>
		[KopierenNichtErlaubt]
		public override bool istVonVerlaufAbhaenging => false;

		#endregion

		/// <summary>
		/// Creates an empty record. Options stay null, scores 0 and flags false until they are set
		/// or setzeStandardwerte runs.
		/// </summary>
		public Neuropathie() { }

		/// <summary>
		/// Sets only the patient number and examination date. No defaults are applied and no setter
		/// side effects run for the findings.
		/// </summary>
		public Neuropathie(int patNum, DateTime untersdat) {
			patnummer = patNum;
			untersuchungsdatum = untersdat;
		}

		#region Arztbrief

		/// <summary>
		/// Turns a stored Herzfrequenzvarianzanalyse value into its long option text for the
		/// letter. Null or empty input yields an empty field.
		/// </summary>
		public FeldDefinition arztbriefHerzfrequenzvarianzanalyse(string parameter) {
            var wert = "";
            
            if (!string.IsNullOrEmpty(parameter)) {
                wert = AuswahlOption.holeAuswahlOptionLang(Herzfrequenzvarianzanalyse.holeOption(parameter));
            }
            
            return new FeldDefinition { wert = wert };
		}

		/// <summary>
		/// Like the method above, but returns the short option text of the Neuropad value.
		/// </summary>
		public FeldDefinition arztbriefSchweisstest(string parameter) {
            var wert = "";
            
            if (!string.IsNullOrEmpty(parameter)) {
                wert = AuswahlOption.holeAuswahlOptionKurz(Neuropad.holeOption(parameter));
            }
            
            return new FeldDefinition {wert = wert};
		}

		/// <summary>
		/// Long text of an NSSSymptomatik1 value. Null or empty input yields an empty field.
		/// </summary>
		public FeldDefinition arztbriefNSSSymptomatik1(string parameter) {
			var wert = string.Empty;

			if (!string.IsNullOrEmpty(parameter)) {
				wert = AuswahlOption.holeAuswahlOptionLang(NSSSymptomatik1.holeOption(parameter));
			}

			return new FeldDefinition { wert = wert };
		}

		/// <summary>
		/// Long text of an NSSSymptomatik2 value, with the same empty-input rule.
		/// </summary>
		public FeldDefinition arztbriefNSSSymptomatik2(string parameter) {
			var wert = string.Empty;

			if (!string.IsNullOrEmpty(parameter)) {
				wert = AuswahlOption.holeAuswahlOptionLang(NSSSymptomatik2.holeOption(parameter));
			}

			return new FeldDefinition { wert = wert };
		}

		/// <summary>
		/// Expects three '|'-separated flags for Fuesse, Unterschenkel and Woanders; each part
		/// equal to .T. adds its localized label. For example, ".T.||.T." gives the Fuesse and
		/// Woanders labels joined by ", ". Any other part count leaves the field empty.
		/// </summary>
		public FeldDefinition arztbriefNSSLokalisation(string parameter) {
			var wert = string.Empty;

			if (!string.IsNullOrEmpty(parameter)) {
				var zeichenkettenlokalisationen = parameter.Split('|');

				if (zeichenkettenlokalisationen.Length == 3) {
					List<string> lokalisationen = [];

					if (zeichenkettenlokalisationen[0] == ".T.") {
						lokalisationen.Add(SprachDateien.ladeZeichenKetten(WoerterbuecherNeuropathie.Fuesse));
					}

					if (zeichenkettenlokalisationen[1] == ".T.") {
						lokalisationen.Add(SprachDateien.ladeZeichenKetten(WoerterbuecherNeuropathie.Unterschenkel));
					}

					if (zeichenkettenlokalisationen[2] == ".T.") {
						lokalisationen.Add(SprachDateien.ladeZeichenKetten(WoerterbuecherNeuropathie.Woanders));
					}

					wert = string.Join(", ", lokalisationen);
				}
			}

			return new FeldDefinition { wert = wert };
		}

		public FeldDefinition arztbriefNSSExazerbation(string parameter) {
			var wert = string.Empty;

			if (!string.IsNullOrEmpty(parameter)) {
				wert = AuswahlOption.holeAuswahlOptionLang(NSSExazerbation.holeOption(parameter));
			}

			return new FeldDefinition { wert = wert };
		}

		/// <summary>
		/// Accepts .T. or T as true and returns the long text of the yes option. Anything else,
		/// including null, yields an empty field rather than no.
		/// </summary>
		public FeldDefinition arztbriefNSSExazerbationGeweckt(string parameter) {
			var wert = string.Empty;

			if ((parameter == ".T.") || (parameter == "T")) {
				wert = AuswahlOption.holeAuswahlOptionLang(JaNein.holeOptionJa());
			}

			return new FeldDefinition { wert = wert };
		}

		public FeldDefinition arztbriefNSSBesserung(string parameter) {
			var wert = string.Empty;

			if (!string.IsNullOrEmpty(parameter)) {
				wert = AuswahlOption.holeAuswahlOptionLang(NSSBesserung.holeOption(parameter));
			}

			return new FeldDefinition { wert = wert };
		}

		/// <summary>
		/// Recomputes the NSS total from a stored string of five '|'-separated parts: two
		/// '+'-triples of symptom numbers, a '+'-triple of location flags, an exazerbation number
		/// plus flag, and a Besserung number. Any other part count leaves the field empty.
		/// </summary>
		public FeldDefinition arztbriefNSSScore(string parameter) {
			var wert = string.Empty;

			if (!string.IsNullOrEmpty(parameter)) {
				var zeichenkettenPunkte = parameter.Split('|');

				if (zeichenkettenPunkte.Length == 5) {
					var nssPunktePunkte1 = berechneNSSSymptomatik(zeichenkettenPunkte[0], NSSWERTUNGSYMPTOMATIKGRUPPE1);
					var nssPunktePunkte2 = berechneNSSSymptomatik(zeichenkettenPunkte[1], NSSWERTUNGSYMPTOMATIKGRUPPE2);
					var nssPunkteLokalisation = berechneNSSLokalisation(zeichenkettenPunkte[2]);
					var nssPunkteExazerbation = berechneNSSExazerbation(zeichenkettenPunkte[3]);
					int nssPunkteBesserung = 0;

					// An unparsable Besserung part adds 0.
					if (int.TryParse(zeichenkettenPunkte[4], out var x)) {
						nssPunkteBesserung += x;
					}

					// Example: "1+1+0|0+1+0|.T.+.T.+x|1+.T.|1". The groups give 2 (capped at 2)
					// and 1 (capped at 1), the locations give 2 + 1 = 3 capped to 2, exazerbation
					// gives 1 + 1 = 2, and Besserung adds 1, for a total of 8. The total is
					// followed by its rating suffix when one matches.
					var nssGesamtscore = nssPunktePunkte1 + nssPunktePunkte2 + nssPunkteLokalisation + nssPunkteExazerbation + nssPunkteBesserung;
					wert = nssGesamtscore + holeBewertung(AuflistungenNeuropathie.Fragebogen.NSS, nssGesamtscore);
				}
			}

			return new FeldDefinition { wert = wert };
		}

		/// <summary>
		/// Parsing of the stored right/left pair is left to the option type.
		/// </summary>
		public FeldDefinition arztbriefRechtsLinksNDSAchillessehnenreflex(string parameter) {
			return new FeldDefinition { wert = NDSAchillessehnenreflex.holeAusgabeRechtsLinksLang(parameter) };
		}

		public FeldDefinition arztbriefRechtsLinksNDSEmpfindung(string parameter) {
			return new FeldDefinition { wert = NDSEmpfindung.holeAusgabeRechtsLinksLang(parameter) };
		}

		/// <summary>
		/// Sums eight '|'-separated integers; non-numeric parts count as 0 and any other part count
		/// leaves the field empty. For example, "1|0|2|1|0|0|1|2" gives 7 plus its rating suffix.
		/// </summary>
		public FeldDefinition arztbriefNDSScore(string parameter) {
			var wert = string.Empty;

			if (!string.IsNullOrEmpty(parameter)) {
				var zeichenkettenPunkte = parameter.Split('|');

				if (zeichenkettenPunkte.Length == NDSANZAHLITEMS) {
					var ndsGesamtscore = 0;

					foreach (var zeichenkettePunkte in zeichenkettenPunkte) {
						if (int.TryParse(zeichenkettePunkte, out var x)) {
							ndsGesamtscore += x;
						}
					}

					wert = ndsGesamtscore + holeBewertung(AuflistungenNeuropathie.Fragebogen.NDS, ndsGesamtscore);
				}
			}

			return new FeldDefinition { wert = wert };
		}

		/// <summary>
		/// Formats one SAS question from "a|b": the long text of the a answer, followed by the b
		/// answer's long text in brackets when that text is not empty. Any other part count leaves
		/// the field empty.
		/// </summary>
		public FeldDefinition arztbriefSAS(string parameter) {
			var wert = string.Empty;

			if (!string.IsNullOrEmpty(parameter)) {
				var zeichenkettenFragen = parameter.Split('|');

				if (zeichenkettenFragen.Length == 2) {
					wert = AuswahlOption.holeAuswahlOptionLang(SASJaNein.holeOption(zeichenkettenFragen[0]));
					var frageB = AuswahlOption.holeAuswahlOptionLang(SASFrageB.holeOption(zeichenkettenFragen[1]));

					if (!string.IsNullOrEmpty(frageB)) {
						wert += $" ({frageB})";
					}
				}
			}

			return new FeldDefinition {wert = wert};
		}

		/// <summary>
		/// Long text of an IIEF5 option. Null or empty input yields an empty field.
		/// </summary>
		public FeldDefinition arztbriefIIEF5(string parameter) {
			var wert = string.Empty;

			if (!string.IsNullOrEmpty(parameter)) {
				wert = AuswahlOption.holeAuswahlOptionLang(IIEF5.holeOption(parameter));
			}

			return new FeldDefinition { wert = wert };
		}

		#endregion

		#region weitere Funktionen

		/// <summary>
		/// Sets every property that carries both NeuropathieArt and AuspraegungNichtPathologisch to
		/// the attribute's string. In this class only string properties carry both, so SetValue
		/// receives a matching type. For the serialized properties, the value is parsed and runs
		/// through the typed setter with its conflict checks.
		/// </summary>
		public void setzeKeinPathologischerBefund() {
            var eigenschaften = GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(NeuropathieArtAttribute)) && Attribute.IsDefined(eig, typeof(AuspraegungNichtPathologischAttribute)));

			foreach (var eigenschaft in eigenschaften) {
				var auspraegung = ((AuspraegungNichtPathologischAttribute)Attribute.GetCustomAttribute(eigenschaft, typeof(AuspraegungNichtPathologischAttribute))).bezeichnungAuspraegung;

				eigenschaft.SetValue(this, auspraegung);
			}
		}

		/// <summary>
		/// Same reset, restricted to properties whose NeuropathieArt is peripher, which includes
		/// both tuning-fork strings.
		/// </summary>
		public void setzeKeinPathologischerBefundPeripher() {
            var eigenschaften = GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(NeuropathieArtAttribute)) && Attribute.IsDefined(eig, typeof(AuspraegungNichtPathologischAttribute)) && ((NeuropathieArtAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieArtAttribute))).art.Equals(AuflistungenNeuropathie.artNeuropathie.peripher));

			foreach (var eigenschaft in eigenschaften) {
                var auspraegung = ((AuspraegungNichtPathologischAttribute)Attribute.GetCustomAttribute(eigenschaft, typeof(AuspraegungNichtPathologischAttribute))).bezeichnungAuspraegung;;

				eigenschaft.SetValue(this, auspraegung);
			}
		}

		/// <summary>
		/// Same reset for autonom properties. A field marked male-only is written only when the
		/// master-data gender is known and male.
		/// </summary>
		public void setzeKeinPathologischerBefundAutonom() {
            var eigenschaften = GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(NeuropathieArtAttribute)) && Attribute.IsDefined(eig, typeof(AuspraegungNichtPathologischAttribute)) && ((NeuropathieArtAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieArtAttribute))).art.Equals(AuflistungenNeuropathie.artNeuropathie.autonom));

			foreach (var eigenschaft in eigenschaften) {
				var istGeschlechtsspezifischenEigenschaftSetzen = true;
				var attributIstGeschlechtAbhaengig = (IstGeschlechtAbhaengigAttribute)Attribute.GetCustomAttribute(eigenschaft, typeof(IstGeschlechtAbhaengigAttribute));

				// Only the male marker is evaluated. With geschlechtFaul null or not male, the
				// field is skipped and keeps its current value.
				if (attributIstGeschlechtAbhaengig != null) {
					if (attributIstGeschlechtAbhaengig.GeschlechtBiologisch.Equals(AuflistungenStammdaten.GeschlechtBiologisch.maennlich)) {
						if (strktStammdaten.geschlechtFaul != null && strktStammdaten.geschlechtFaul.istBiologischesGeschlechtMaennlich()) {
							istGeschlechtsspezifischenEigenschaftSetzen = true;
						} else {
							istGeschlechtsspezifischenEigenschaftSetzen = false;
						}
					}
				}

				if (istGeschlechtsspezifischenEigenschaftSetzen) {
					var auspraegung = ((AuspraegungNichtPathologischAttribute)Attribute.GetCustomAttribute(eigenschaft, typeof(AuspraegungNichtPathologischAttribute))).bezeichnungAuspraegung;;

					eigenschaft.SetValue(this, auspraegung);
				}
			}
		}

		/// <summary>
		/// Fills a yes/no/unknown property, found by name, with a value derived from an NDS answer.
		/// This happens only when the new value is known and the current value is unknown, so a
		/// stored yes or no, or a null, is never overwritten. The assignment goes through the
		/// setter, so notification and the reverse conflict check run.
		/// </summary>
		private void setzeWertPathologisch(JaNeinUnbekannt wertPathologischNeu, string bezeichnungEigenschaftPathologisch) {
			if (wertPathologischNeu is not null && !JaNeinUnbekannt.istWertUnbekannt(wertPathologischNeu)) {
				var prop = GetType().GetProperty(bezeichnungEigenschaftPathologisch);
				if (prop != null) {
					if (prop.GetValue(this) is JaNeinUnbekannt { } wertPathologisch &&
						JaNeinUnbekannt.istWertUnbekannt(wertPathologisch))
					{
						prop.SetValue(this, wertPathologischNeu);
					}
				}
			}
		}
		
		/// <summary>
		/// Maps an NDS sensation answer to yes/no/unknown with
		/// NDSEmpfindung.ErmittleWertPathologisch before filling the target property.
		/// </summary>
		private void setzeEmpfindungPathologisch(NDSEmpfindung ndsEmpfindung, string bezeichnungEmpfindungPathologisch) {
			var wertPathologisch = NDSEmpfindung.ErmittleWertPathologisch(ndsEmpfindung);
			setzeWertPathologisch(wertPathologisch, bezeichnungEmpfindungPathologisch);
		}
		
		/// <summary>
		/// Recomputes one NSS block and writes the sum into the WertBerechnet property tagged with
		/// the same block. That property's setter then refreshes NSSGesamtscore.
		/// </summary>
		private void setzePunkteNSS(AuflistungenNeuropathie.NSSPunkte nssPunkte) {
			var nssPunkteFrageblock = berechnePunkteNSS(AuflistungenNeuropathie.Fragebogen.NSS, nssPunkte);

			// Matches properties tagged NSS and this block that are also marked WertBerechnet. In
			// this class each block has exactly one such property.
			foreach (var eigenschaft in GetType().GetProperties().Where(eig => {
						 if (Attribute.IsDefined(eig, typeof(NeuropathieFragebogenAttribute))) {
							 if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).Fragebogen.Equals(AuflistungenNeuropathie.Fragebogen.NSS)) {
								 if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).NSSPunkte.Equals(nssPunkte)) {
									 return Attribute.IsDefined(eig, typeof(WertBerechnetAttribute));
								 }
							 }
						 }

						 return false;
					 })) {
				eigenschaft.SetValue(this, nssPunkteFrageblock);
			}
		}

		/// <summary>
		/// Sums the NSS block point properties and stores the result in the property tagged
		/// NSSPunkte.Gesamt.
		/// </summary>
		private void setzeGesamtscoreNSS(AuflistungenNeuropathie.Fragebogen fragebogen) {
			var nssGesamtscore = berechneGesamtscoreNSS(fragebogen);

			foreach (var eigenschaft in GetType().GetProperties().Where(eig => {
						if (Attribute.IsDefined(eig, typeof(NeuropathieFragebogenAttribute))) {
							if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).Fragebogen.Equals(fragebogen)) {
								if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).NSSPunkte.Equals(AuflistungenNeuropathie.NSSPunkte.Gesamt)) {
									return Attribute.IsDefined(eig, typeof(WertBerechnetAttribute));
								}
							}
						}

						return false;
					})) {
				eigenschaft.SetValue(this, nssGesamtscore);
			}
		}

		/// <summary>
		/// Sums the input items of one NSS block and caps the result. Items whose attribute has a
		/// Punkte value add that value when true. NeuropathieFragebogenBasis values add
		/// holeWertBerechnung. Other bools add 1 when true, and null values add nothing.
		/// </summary>
		private int berechnePunkteNSS(AuflistungenNeuropathie.Fragebogen fragebogen, AuflistungenNeuropathie.NSSPunkte nssPunkte) {
			var nssPunkteFrageblock = 0;

			foreach (var eigenschaft in GetType().GetProperties().Where(eig => {
							if (Attribute.IsDefined(eig, typeof(NeuropathieFragebogenAttribute))) {
								if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).Fragebogen.Equals(fragebogen)) {
									if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).NSSPunkte.Equals(nssPunkte)) {
										return !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute));
									}
								}
							}

							return false;
						})) {
				var attrNeuropathieFragebogen = eigenschaft.GetCustomAttribute<NeuropathieFragebogenAttribute>(true);

				// A property with a Punkte value that does not hold a bool contributes nothing.
				if (attrNeuropathieFragebogen is not null && attrNeuropathieFragebogen.Punkte.HasValue) {
					// besonderer Punktestaffelungsfall definiert in NeuropathieFragebogenAttribute

					if (eigenschaft.GetValue(this) is not bool wert)
					{
						continue;
					}

					if (wert) {
						nssPunkteFrageblock += attrNeuropathieFragebogen.Punkte.Value;
					}

					continue;
				}

				if (eigenschaft.GetValue(this) is NeuropathieFragebogenBasis { } wertDatenbehaelter) {
					nssPunkteFrageblock += NeuropathieFragebogenBasis.holeWertBerechnung(wertDatenbehaelter);
					continue;
				}

				if (eigenschaft.GetValue(this) is bool { } wertBool)
				{
					if (wertBool) {
						nssPunkteFrageblock++;
					}
				}
			}

			// Exazerbation and Besserung are not listed in the switch, so their sums stay
			// uncapped.
			switch (nssPunkte) {
				// maximaler Score

				case AuflistungenNeuropathie.NSSPunkte.Symptomatik2:
					if (nssPunkteFrageblock > NSSWERTUNGSYMPTOMATIKGRUPPE1) {
						nssPunkteFrageblock = NSSWERTUNGSYMPTOMATIKGRUPPE1;
					}

					break;
				case AuflistungenNeuropathie.NSSPunkte.Symptomatik1:
					if (nssPunkteFrageblock > NSSWERTUNGSYMPTOMATIKGRUPPE2) {
						nssPunkteFrageblock = NSSWERTUNGSYMPTOMATIKGRUPPE2;
					}

					break;
				case AuflistungenNeuropathie.NSSPunkte.Lokalisation:
					if (nssPunkteFrageblock > NSSWERTUNGLOKALISATION) {
						nssPunkteFrageblock = NSSWERTUNGLOKALISATION;
					}

					break;
			}

			return nssPunkteFrageblock;
		}

		/// <summary>
		/// Parses a '+'-separated triple from a letter string; unparsable parts add 0 and a part
		/// count other than 3 yields 0. For example, "2+1+0" with maximum 2 sums to 3 and returns
		/// 2.
		/// </summary>
		private int berechneNSSSymptomatik(string zkwerte, int maximum) {
			var wert = zkwerte.Split('+');
			var ausgabe = 0;

			if (wert.Length == 3) {
				foreach (var zkwert in wert) {
					if (int.TryParse(zkwert, out var x)) {
						ausgabe += x;
					}
				}

				if (ausgabe > maximum) {
					ausgabe = maximum;
				}
			}

			return ausgabe;
		}

		/// <summary>
		/// Letter-side version of the Lokalisation block with fixed 2/1/0 points. For example,
		/// ".T.+.T.+.T." counts 3 and returns 2.
		/// </summary>
		private int berechneNSSLokalisation(string zkwerte) {
			var wert = zkwerte.Split('+');
			var ausgabe = 0;

			if (wert.Length == 3) {
				if (wert[0] == ".T.") {
					ausgabe += 2;
				}

				if (wert[1] == ".T.") {
					ausgabe++;
				}

				// A ticked third location adds no points, in line with
				// NSSWERTUNGLOKALISATIONWOANDERS.
				if (wert[2] == ".T.") {
					ausgabe = ausgabe;
				}
			}
			
			// maximaler Score für Lokalisation unabhängig von der Anzahl der Lokalisationsauswahl
			if (ausgabe > 2) {
				ausgabe = 2;
			}

			return ausgabe;
		}

		/// <summary>
		/// Expects "number+flag": the number is added when it parses, and .T. adds one more. For
		/// example, "1+.T." gives 2. No cap applies, and any other part count yields 0.
		/// </summary>
		private int berechneNSSExazerbation(string zkwerte) {
			var wert = zkwerte.Split('+');
			var ausgabe = 0;

			if (wert.Length == 2) {
				if (int.TryParse(wert[0], out var x)) {
					ausgabe += x;
				}

				if (wert[1] == ".T.") {
					ausgabe++;
				}
			}

			return ausgabe;
		}

		/// <summary>
		/// Sums the int values of every computed, non-total property of the questionnaire. For NSS
		/// these are the five block point properties.
		/// </summary>
		private int berechneGesamtscoreNSS(AuflistungenNeuropathie.Fragebogen fragebogen) {
			var ndsGesamtscore = 0;

			foreach (var eigenschaft in GetType().GetProperties().Where(eig => {
						if (Attribute.IsDefined(eig, typeof(NeuropathieFragebogenAttribute))) {
							if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).Fragebogen.Equals(fragebogen)) {
								if (!((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).NSSPunkte.Equals(AuflistungenNeuropathie.NSSPunkte.Gesamt)) {
									return Attribute.IsDefined(eig, typeof(WertBerechnetAttribute));
								}
							}
						}

						return false;
					})) {
				// Properties that do not hold an int are skipped.
				if (eigenschaft.GetValue(this) is int x) {
					ndsGesamtscore += x;
				}
			}

			return ndsGesamtscore;
		}

		/// <summary>
		/// Steps after an NDS reflex answer changes. First it checks for conflicts with the yes/no
		/// finding, skipping the check while that finding is unknown. Then it refreshes the NDS
		/// total. Finally it fills the finding from the NDS answer if the finding is still unknown.
		/// The check uses the finding value the caller read before this fill.
		/// </summary>
		private void behandleNDSAchillessehnenreflex(NDSAchillessehnenreflex nDSAchillessehnenreflex, AuflistungenAllgemein.rechtsLinks seite, JaNeinUnbekannt pathologischeBeinreflexe, string bezeichnungEigenschaftPathologisch) {
			pruefeUndErstelleMeldungInkonsistenzReflexe(pathologischeBeinreflexe, nDSAchillessehnenreflex, seite, true);
			setzeGesamtscore(AuflistungenNeuropathie.Fragebogen.NDS);
			setzeWertPathologisch(NDSAchillessehnenreflex.ErmittleWertPathologisch(nDSAchillessehnenreflex), bezeichnungEigenschaftPathologisch);
		}
		
		/// <summary>
		/// Same three steps for vibration sense, with the yes/no value derived through
		/// setzeEmpfindungPathologisch.
		/// </summary>
		private void behandleNDSVibrationsempfindung(NDSEmpfindung nDSEmpfindung, AuflistungenAllgemein.rechtsLinks seite, JaNeinUnbekannt pathologischesVibrationsempfinden, string bezeichnungEigenschaftPathologisch) {
			pruefeUndErstelleMeldungInkonsistenzVibrationsempfinden(pathologischesVibrationsempfinden, nDSEmpfindung, seite, true);
			setzeGesamtscore(AuflistungenNeuropathie.Fragebogen.NDS);
			setzeEmpfindungPathologisch(nDSEmpfindung, bezeichnungEigenschaftPathologisch);
		}
		
		/// <summary>
		/// Same three steps for pain sense.
		/// </summary>
		private void behandleNDSSchmerzempfindung(NDSEmpfindung nDSEmpfindung, AuflistungenAllgemein.rechtsLinks seite, JaNeinUnbekannt pathologischesSchmerzempfinden, string bezeichnungEigenschaftPathologisch) {
			pruefeUndErstelleMeldungInkonsistenzSchmerzempfindung(pathologischesSchmerzempfinden, nDSEmpfindung, seite, true);
			setzeGesamtscore(AuflistungenNeuropathie.Fragebogen.NDS);
			setzeEmpfindungPathologisch(nDSEmpfindung, bezeichnungEigenschaftPathologisch);
		}
		
		/// <summary>
		/// Same three steps for temperature sense, paired with sensibilitaetsstoerung.
		/// </summary>
		private void behandleNDSTemperaturempfindung(NDSEmpfindung nDSEmpfindung, AuflistungenAllgemein.rechtsLinks seite, JaNeinUnbekannt sensibilitaetsstoerung, string bezeichnungEigenschaftPathologisch) {
			pruefeUndErstelleMeldungInkonsistenzTemperaturempfindung(sensibilitaetsstoerung, nDSEmpfindung, seite, true);
			setzeGesamtscore(AuflistungenNeuropathie.Fragebogen.NDS);
			setzeEmpfindungPathologisch(nDSEmpfindung, bezeichnungEigenschaftPathologisch);
		}
		
		/// <summary>
		/// Clears part b of a SAS question through reflection unless part a is yes. If a is null,
		/// or has no property, wertA stays null and is passed to SASJaNein.IstWertJa unchanged.
		/// </summary>
		private void leereSASWertB(AuflistungenNeuropathie.SASFrage frage) {
			SASJaNein wertA = null;
			var eigenschaftWert = holeEigenschaftSAS(frage, AuflistungenNeuropathie.SASFrageArt.SASFrageA);

			if (eigenschaftWert != null) {
				wertA = (SASJaNein)eigenschaftWert.GetValue(this);
			}

			if (!SASJaNein.IstWertJa(wertA)) {
				var eigenschaftWertKommentar = holeEigenschaftSAS(frage, AuflistungenNeuropathie.SASFrageArt.SASFrageB);
				// The null-conditional call makes a question without a b property a no-op.
				eigenschaftWertKommentar?.SetValue(this, null);
			}
		}

		/// <summary>
		/// Returns the first property whose NeuropathieSAS attribute names SAS, this question and
		/// this part, or null if none matches.
		/// </summary>
		private PropertyInfo holeEigenschaftSAS(AuflistungenNeuropathie.SASFrage frage, AuflistungenNeuropathie.SASFrageArt art) {
			if (GetType().GetProperties().Where(eig => {
						if (Attribute.IsDefined(eig, typeof(NeuropathieSASAttribute))) {
							if (((NeuropathieSASAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieSASAttribute))).Fragebogen.Equals(AuflistungenNeuropathie.Fragebogen.SAS)) {
								if (((NeuropathieSASAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieSASAttribute))).SASFrage.Equals(frage)) {
									return ((NeuropathieSASAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieSASAttribute))).SASFrageArt.Equals(art);
								}
							}
						}

						return false;
			}).FirstOrDefault() is {} eigenschaftSAS ) {
				return eigenschaftSAS;
			}

			return null;
		}

		/// <summary>
		/// Counts the a answers into SASAnzahlSymptome and the b answers into SASGesamtscore. Both
		/// setters only report the change, so nothing chains further.
		/// </summary>
		private void setzePunkteSAS() {
			SASAnzahlSymptome = berechneSASPunkte(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrageArt.SASFrageA);
			SASGesamtscore = berechneSASPunkte(AuflistungenNeuropathie.Fragebogen.SAS, AuflistungenNeuropathie.SASFrageArt.SASFrageB);
		}

		/// <summary>
		/// Sums holeWertBerechnung over the non-computed SAS properties of the given part.
		/// </summary>
		private int berechneSASPunkte(AuflistungenNeuropathie.Fragebogen fragebogen, AuflistungenNeuropathie.SASFrageArt artFrage) {
			var ausgabe = 0;

			foreach (var eigenschaft in GetType().GetProperties().Where(eig => {
						if (Attribute.IsDefined(eig, typeof(NeuropathieSASAttribute))) {
							if (((NeuropathieSASAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieSASAttribute))).Fragebogen.Equals(fragebogen)) {
								if (((NeuropathieSASAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieSASAttribute))).SASFrageArt.Equals(artFrage)) {
									return !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute));
								}
							}
						}

						return false;
					})) {
				// Both type checks run on each property. A value of either type adds its
				// holeWertBerechnung, and null adds nothing.
				if (eigenschaft.GetValue(this) is SASJaNein wertJaNein) {
					ausgabe += NeuropathieFragebogenBasis.holeWertBerechnung(wertJaNein);
				}

				if (eigenschaft.GetValue(this) is SASFrageB wertFrage) {
					ausgabe += NeuropathieFragebogenBasis.holeWertBerechnung(wertFrage);
				}
			}

			return ausgabe;
		}

		/// <summary>
		/// Writes the questionnaire total into every WertBerechnet property tagged with that
		/// questionnaire. The NDS and IIEF5 setters use it; each of those questionnaires has one
		/// such property here.
		/// </summary>
		private void setzeGesamtscore(AuflistungenNeuropathie.Fragebogen fragebogen) {
			var iief5Gesamtscore = berechneGesamtscore(fragebogen);

			foreach (var eigenschaft in GetType().GetProperties().Where(eig => {
						if (Attribute.IsDefined(eig, typeof(NeuropathieFragebogenAttribute))) {
							if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).Fragebogen.Equals(fragebogen)) {
								return Attribute.IsDefined(eig, typeof(WertBerechnetAttribute));
							}
						}

						return false;
			})) {
				eigenschaft.SetValue(this, iief5Gesamtscore);
			}
		}

		/// <summary>
		/// Sums holeWertBerechnung over the questionnaire's non-computed items that hold a
		/// NeuropathieFragebogenBasis value, so unanswered items count 0.
		/// </summary>
		private int berechneGesamtscore(AuflistungenNeuropathie.Fragebogen fragebogen) {
			var ausgabe = 0;

			foreach (var eigenschaft in GetType().GetProperties().Where(eig => {
						if (Attribute.IsDefined(eig, typeof(NeuropathieFragebogenAttribute))) {
							if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).Fragebogen.Equals(fragebogen)) {
								return !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute));
							}
						}

						return false;
					})) {
				if (eigenschaft.GetValue(this) is NeuropathieFragebogenBasis wert) {

					ausgabe += NeuropathieFragebogenBasis.holeWertBerechnung(wert);
				}
			}

			return ausgabe;
		}

		/// <summary>
		/// Sets every non-computed item of the questionnaire to null through its setter. Each step
		/// therefore also runs that item's recalculation.
		/// </summary>
		private void leereWerte(AuflistungenNeuropathie.Fragebogen fragebogen) {
			foreach (var eigenschaft in GetType().GetProperties().Where(eig => {
						if (Attribute.IsDefined(eig, typeof(NeuropathieFragebogenAttribute))) {
							if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).Fragebogen.Equals(fragebogen)) {
								return !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute));
							}
						}

						return false;
					})) {
				eigenschaft.SetValue(this, null);
			}
		}
		
		/// <summary>
		/// Returns true only if the questionnaire has at least one non-computed item and all of
		/// them hold a NeuropathieFragebogenBasis value. The first null returns false at once.
		/// </summary>
		private bool pruefeAlleItemsBefuellt(AuflistungenNeuropathie.Fragebogen fragebogen)
		{
			var alleItemsBefuellt = false;

			foreach (var iief5Eigenschaft in GetType().GetProperties().Where(eig => {
						if (Attribute.IsDefined(eig, typeof(NeuropathieFragebogenAttribute))) {
							if (((NeuropathieFragebogenAttribute) Attribute.GetCustomAttribute(eig, typeof(NeuropathieFragebogenAttribute))).Fragebogen.Equals(fragebogen)) {
								return !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute));
							}
						}

						return false;
					})) {
				if (iief5Eigenschaft.GetValue(this) is NeuropathieFragebogenBasis) {
					alleItemsBefuellt = true;
				} else {
					return false;
				}
			}

			return alleItemsBefuellt;
		}

		/// <summary>
		/// Looks up the rating for a total and formats it as the suffix " (≙ label)". When no
		/// rating matches it returns an empty string, so callers can append the result
		/// unconditionally.
		/// </summary>
		private string holeBewertung(AuflistungenNeuropathie.Fragebogen fragebogen, int gesamtscore) {
			var ausgabe = string.Empty;

			var bewertung = FragebogenBewertung.ladeListe(fragebogen, false).HoleBewertung(gesamtscore);

			if (bewertung != null) {
				ausgabe = " (≙ " + bewertung.bezeichnungLang + ")";
			}

			return ausgabe;
		}

		#endregion

		#region private Meldungen

		/// <summary>
		/// Shows a conflict message between a reflex yes/no finding and the NDS reflex answer when
		/// pruefeErstellungMeldungInkonsistenzPathologischNDS allows it.
		/// </summary>
		private void pruefeUndErstelleMeldungInkonsistenzReflexe(JaNeinUnbekannt wertEingabePathologisch, NDSAchillessehnenreflex ndsAchillessehnenreflex, AuflistungenAllgemein.rechtsLinks seite, bool istEingabeNDS = false) {
			if (pruefeErstellungMeldungInkonsistenzPathologischNDS(wertEingabePathologisch, NDSAchillessehnenreflex.ErmittleWertPathologisch(ndsAchillessehnenreflex), istEingabeNDS)) {
				erstelleMeldungInkonsistenzPeripher(wertEingabePathologisch, ndsAchillessehnenreflex, seite, WoerterbuecherNeuropathie.BeinreflexePathologisch);
			}
		}

		private void pruefeUndErstelleMeldungInkonsistenzVibrationsempfinden(JaNeinUnbekannt wertEingabePathologisch, NDSEmpfindung ndsVibrationsempfindung, AuflistungenAllgemein.rechtsLinks seite, bool istEingabeNDS = false) {
			pruefeUndErstelleMeldungInkonsistenzEmpfindung(wertEingabePathologisch, ndsVibrationsempfindung, seite, WoerterbuecherNeuropathie.VibrationsempfindenPathologisch, istEingabeNDS);
		}

		private void pruefeUndErstelleMeldungInkonsistenzSchmerzempfindung(JaNeinUnbekannt wertEingabePathologisch, NDSEmpfindung ndsSchmerzempfindung, AuflistungenAllgemein.rechtsLinks seite, bool istEingabeNDS = false) {
			pruefeUndErstelleMeldungInkonsistenzEmpfindung(wertEingabePathologisch, ndsSchmerzempfindung, seite, WoerterbuecherNeuropathie.SchmerzempfindenPathologisch, istEingabeNDS);
		}

		private void pruefeUndErstelleMeldungInkonsistenzTemperaturempfindung(JaNeinUnbekannt wertEingabePathologisch, NDSEmpfindung ndsEmpfindung, AuflistungenAllgemein.rechtsLinks seite, bool istEingabeNDS = false) {
			pruefeUndErstelleMeldungInkonsistenzEmpfindung(wertEingabePathologisch, ndsEmpfindung, seite, WoerterbuecherNeuropathie.Sensibilitaetsstoerung, istEingabeNDS);
		}

		/// <summary>
		/// Shared by the vibration, pain and temperature checks. wbEmpfindungPathologisch only
		/// names the finding in the message.
		/// </summary>
		private void pruefeUndErstelleMeldungInkonsistenzEmpfindung(JaNeinUnbekannt wertEingabePathologisch, NDSEmpfindung ndsEmpfindung, AuflistungenAllgemein.rechtsLinks seite, string wbEmpfindungPathologisch, bool istEingabeNDS = false) {
			if (pruefeErstellungMeldungInkonsistenzPathologischNDS(wertEingabePathologisch, NDSEmpfindung.ErmittleWertPathologisch(ndsEmpfindung), istEingabeNDS)) {
				erstelleMeldungInkonsistenzPeripher(wertEingabePathologisch, ndsEmpfindung, seite, wbEmpfindungPathologisch);
			}
		}

		/// <summary>
		/// Compares an erektileDysfunktion answer with the value derived from an IIEF5 total and
		/// reports a difference.
		/// </summary>
		private void pruefeUndErstelleMeldungInkonsistenzErektileDysfunktion(JaNeinUnbekannt wertEingabe, int gesamtscore) {
			var wertErmittelt = ermittleWertErektileDysfunktion(gesamtscore);

			// unvollständige Daten
			if (wertErmittelt is null) {
				return;
			}

			// Vorgabe Eingabe ist unbekannt -> Prüfung nicht sinvoll
			if (JaNeinUnbekannt.istWertUnbekannt(wertEingabe)) {
				return;
			}

			if (pruefeErstellungMeldungInkonsistenz(wertEingabe, wertErmittelt)) {
				// The message carries the total with its rating suffix, for example "18 (≙
				// label)".
				var ergebnisScores =  gesamtscore + holeBewertung(AuflistungenNeuropathie.Fragebogen.IIEF5, gesamtscore);
				erstelleMeldungInkonsistenz(wertEingabe, SprachDateien.ladeZeichenKetten(WoerterbuecherNeuropathie.DysfunktionErektil), AuflistungenNeuropathie.Fragebogen.IIEF5, WoerterbuecherAuswahloptionen.Gesamtscore, ergebnisScores);
			}
		}

		/// <summary>
		/// Builds the finding label as "&lt;finding&gt; - &lt;side&gt;" and takes the long text of
		/// the NDS answer, then reports the conflict under the NDS questionnaire.
		/// </summary>
		private void erstelleMeldungInkonsistenzPeripher(JaNeinUnbekannt wertEingabePathologisch, AuswahlOption optionNDS, AuflistungenAllgemein.rechtsLinks seite, string wbPathologisch) {
			var wbWertEingabe = SprachDateien.ladeZeichenKetten(wbPathologisch) + " - " + SprachDateien.ladeWoerterbuchEintragAusEnum(seite);
			var wbWert = AuswahlOption.holeAuswahlOptionLang(optionNDS);

			erstelleMeldungInkonsistenz(wertEingabePathologisch, wbWertEingabe, AuflistungenNeuropathie.Fragebogen.NDS, WoerterbuecherAuswahloptionen.Wert, wbWert);
		}

		/// <summary>
		/// Fills the wbMeldungNeuropathieInkonsistenteDaten template with the user's answer, the
		/// finding label, the questionnaire name, the localized value label and the score or NDS
		/// text. It then shows the text as an information message titled Datenkonflikt.
		/// </summary>
		private void erstelleMeldungInkonsistenz(JaNeinUnbekannt wertEingabePathologisch, string wbWertEingabe, AuflistungenNeuropathie.Fragebogen fragebogen, string wbWert, string gesamtscore) {
			var wbWertEingabePathologisch = AuswahlOption.holeAuswahlOptionLang(wertEingabePathologisch);
			var wbFragebogen = SprachDateien.ladeZeichenketteAlternativAttribut(fragebogen);

			MeldungInformation.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(SprachDateien.wbMeldungNeuropathieInkonsistenteDaten,
						wbWertEingabePathologisch,
						wbWertEingabe,
						wbFragebogen,
						SprachDateien.ladeZeichenKetten(wbWert),
						gesamtscore),
					SprachDateien.ladeZeichenKetten(WoerterbuchDatenDisplay.Datenkonflikt));
		}

		/// <summary>
		/// Derives erektileDysfunktion from a complete IIEF5 total. A derived yes always replaces
		/// the answer. A derived no replaces only an answer that is not yes, so a manual yes
		/// survives a high total. For example, total 25 with answer yes stays yes, and total 15
		/// with answer no becomes yes.
		/// </summary>
		private void setzeErektileDysfunktion() {
			var wertErmittelt = ermittleWertErektileDysfunktion(IIEF5Gesamtscore);

			if (wertErmittelt is not null) {
				if (JaNeinUnbekannt.istWertNein(wertErmittelt)) {
					if (JaNeinUnbekannt.istWertJa(erektileDysfunktion) is false) {
						erektileDysfunktion = wertErmittelt;
					}
				} else {
					erektileDysfunktion = wertErmittelt;
				}
			}
		}

		/// <summary>
		/// Returns null until every IIEF5 item is answered. After that it returns yes for totals up
		/// to 21 and no for higher totals.
		/// </summary>
		private JaNeinUnbekannt ermittleWertErektileDysfunktion(int gesamtscore) {
			JaNeinUnbekannt ausgabe = null;

			if (pruefeAlleItemsBefuellt(AuflistungenNeuropathie.Fragebogen.IIEF5)) {
				if (gesamtscore <= IIEF5CUTOFFEREKTILEDYSFUNKTION) {
					ausgabe = JaNeinUnbekannt.holeOption("j");
				}

				if (gesamtscore > IIEF5CUTOFFEREKTILEDYSFUNKTION) {
					ausgabe = JaNeinUnbekannt.holeOption("n");
				}
			}

			return ausgabe;
		}

		/// <summary>
		/// Suppresses the message when the edited side would be compared with an unknown. From the
		/// NDS side this happens when the yes/no finding is unknown, and setzeWertPathologisch
		/// fills it instead. From the yes/no side it happens when the NDS answer maps to unknown.
		/// </summary>
		private bool pruefeErstellungMeldungInkonsistenzPathologischNDS(JaNeinUnbekannt wertEingabePathologisch, JaNeinUnbekannt auspraegungNDSPathologisch, bool istEingabeNDS) {
			if (istEingabeNDS && JaNeinUnbekannt.istWertUnbekannt(wertEingabePathologisch)) {
				return false;
			}

			if (!istEingabeNDS && JaNeinUnbekannt.istWertUnbekannt(auspraegungNDSPathologisch)) {
				return false;
			}

			return pruefeErstellungMeldungInkonsistenz(wertEingabePathologisch, auspraegungNDSPathologisch);
		}

		/// <summary>
		/// Reports a conflict only while validierungErlaubt is true and the storage values of the
		/// two answers differ.
		/// </summary>
		private bool pruefeErstellungMeldungInkonsistenz(JaNeinUnbekannt wertEingabe, JaNeinUnbekannt wertErmittelt) {
			var ausgabe = false;

			if (validierungErlaubt && AuswahlOption.holeAuswahlSpeicherWert(wertEingabe) != AuswahlOption.holeAuswahlSpeicherWert(wertErmittelt)) {
				ausgabe = true;
			}

			return ausgabe;
		}
		
		#endregion

		/// <summary>
		/// Runs only when geschlechtFaul is set and is not male. With no gender recorded, nothing
		/// is cleared.
		/// </summary>
		public void leereGeschlechtsabhaengigeFelder() {
			// keine Genitale erhoben, wenn das biologische Geschlecht nicht männlich ist
			if (strktStammdaten.geschlechtFaul != null && ! strktStammdaten.geschlechtFaul.istBiologischesGeschlechtMaennlich()) {
				erektileDysfunktion = null;	
				// Setting 12a to null also makes leereSASWertB clear 12b and recompute the SAS
				// sums. The explicit 12b assignment repeats that.
				SASFrage12a = null;
				SASFrage12b = null;
				// Clearing the IIEF5 items recomputes IIEF5Gesamtscore each time. Because the
				// items are then incomplete, erektileDysfunktion is not derived again and stays
				// null.
				leereWerte(AuflistungenNeuropathie.Fragebogen.IIEF5);
			}
		}

		/// <summary>
		/// Performs no checks and returns true for every record.
		/// </summary>
		public bool validiere() => true;

		#region Base Data Access Tier

		/// <summary>
		/// Gives the yes/no findings and the two option fields their unknown default through
		/// setzeStandardwertUnbekannt, then clears the gender-dependent fields.
		/// </summary>
		protected override void setzeStandardwerte() {
			// Validation is off while the defaults are assigned, so the setters' conflict checks
			// show no messages. It is switched on again at the end, which enables messages for all
			// later edits.
			validierungErlaubt = false;

			pathologischesVibrationsempfindenLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(pathologischesVibrationsempfindenLinks);
			pathologischesVibrationsempfindenRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(pathologischesVibrationsempfindenRechts);
			pathologischesSchmerzempfindenLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(pathologischesSchmerzempfindenLinks);
			pathologischesSchmerzempfindenRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(pathologischesSchmerzempfindenRechts);
			pathologischeBeinreflexeLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(pathologischeBeinreflexeLinks);
			pathologischeBeinreflexeRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(pathologischeBeinreflexeRechts);
			sensibilitaetsstoerungLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(sensibilitaetsstoerungLinks);
			sensibilitaetsstoerungRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(sensibilitaetsstoerungRechts);
			weitereSymptome = JaNeinUnbekannt.setzeStandardwertUnbekannt(weitereSymptome);
			symptomeOrthostase = JaNeinUnbekannt.setzeStandardwertUnbekannt(symptomeOrthostase);
			gastroparese = JaNeinUnbekannt.setzeStandardwertUnbekannt(gastroparese);
			herzfrequenzvarianzanalyse = Herzfrequenzvarianzanalyse.setzeStandardwertUnbekannt(herzfrequenzvarianzanalyse);
			erektileDysfunktion = JaNeinUnbekannt.setzeStandardwertUnbekannt(erektileDysfunktion);
			neuropad = Neuropad.setzeStandardwertUnbekannt(neuropad);

			// Runs while validation is still off, so clearing these fields raises no messages.
			leereGeschlechtsabhaengigeFelder();

			validierungErlaubt = true;
		}

		/// <summary>
		/// Loads the record for the patient and date through the generic container, typed to
		/// NeuropathieListe.
		/// </summary>
		public static Neuropathie ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur) {
			return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<NeuropathieListe, Neuropathie>(stamm, datum, signatur);
		}

		/// <summary>
		/// Checks through the generic container whether a record exists for the patient and date.
		/// </summary>
		public static bool istDatensatzVorhanden(int patNum, DateTime datum) {
			return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<NeuropathieListe, Neuropathie>(patNum, datum);
		}

		public static TerminListe ladeDaten(int patNum) {
			// Sets a static handler on Termin before loading the appointments. The assignment is
			// shared state and stays in place after this call.
			Termin._handlerTerminUntermaske = Termin.setzeNeuropathie;
			return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<NeuropathieListe, Neuropathie>(patNum);
		}

		/// <summary>
		/// Saving and changing the examination date are delegated to the generic container for this
		/// list and record type.
		/// </summary>
		public static void speichereDatensatz(Neuropathie datensatz) {
			DatenbehaelterUntersuchungsdaten.speichereDatensatz<NeuropathieListe, Neuropathie>(datensatz);
		}

		public static void aendereUntersuchungsdatum(Neuropathie datensatz) {
			DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<NeuropathieListe, Neuropathie>(datensatz);
		}

		/// <summary>
		/// Static fields. The table label is loaded from the language files once, at type
		/// initialization, and bezeichnungTabelle returns it.
		/// </summary>
		public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten(WoerterbuchTabellenbezeichnungen.tblNeuropathie),
							 ProzedurDatenLaden = "datenzugriff";

		#endregion
	}
}
