/*
 * Holds one patient's education record for an examination date and turns it into letter text, list
 * rows for the UI, and stored data. Each persisted value lives in a typed property used by the UI
 * and is mirrored by a string or int Srl property that carries the DataMember storage name and
 * converts through the option classes. Reflection over the SchulungsinhaltAttribute and
 * SchulungsprogrammAttribute markers drives the content and program lists and the letter's content
 * sentence, so a new flag only shows up there if it carries the matching attribute. Letter text is
 * produced by erstelleSchulungArztbrief, which loads a record and sets its strktStammdaten before
 * calling arztbriefSchulung and its helpers. Static methods load, check, re-date and save records
 * through DatenbehaelterUntersuchungsdaten. Saving can merge a blood glucose meter record into the
 * same XML package, and loescheSchulung relies on that path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Schulung;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Schulung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung;
using QuaroVio.Daten.Datenzugriff;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;


namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
	/// <summary>
	/// Serialized under the element name vfpbasisuntersuchungsdaten with an empty namespace, so the
	/// DataMember names below are the stored field names. The class attributes tie the type to
	/// SchulungListe as its list type and to the vktSchulung and wbSchulung keys.
	/// </summary>
	[DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
	[DatenVonPatientAttribute]
	[KlassenListeAttribute(typeof(SchulungListe))]
	[VektorAttribute("vktSchulung")]
	[WoerterbucheintragAttribute("wbSchulung")]
	public class Schulung : BasisUntersuchungsdatenPatient
	{
		#region 'Methoden'

		public Schulung() : base() { }

		/// <summary>
		/// Sets only the two values that identify a record, the patient number and the examination
		/// date. loescheSchulung uses this constructor to build an otherwise empty record for the
		/// same key.
		/// </summary>
		public Schulung(int patNum, DateTime untersdat)
		{
			patnummer = patNum;
			untersuchungsdatum = untersdat;
		}

		#endregion

		#region 'Felder'

		#region 'Persistierte Felder'

		/// <summary>
		/// Nullable so that "no education date given" can be told apart from a real date. Both
		/// setzeStandardwerte and speichereSchulung replace an empty value with untersuchungsdatum.
		/// </summary>
		private DateTime? _schulungsdatum;
		/// <summary>
		/// The option-typed fields hold instances of selection classes. The letter helpers test
		/// geschultePerson and artEinzelGruppe for null before asking them for text.
		/// </summary>
		private SchulungKeine _keineSchulungGrund;
		private SchulungGeschultWurde _geschultePerson;
		private SchulungArt _artAmbulantStationaer;
		private SchulungInitial _artInitialFolge;
		private SchulungGruppe _artEinzelGruppe;
		/// <summary>
		/// Plain bool that is serialized directly, without an Srl twin.
		/// </summary>
		private bool _nachsorge;
		/// <summary>
		/// Duration count used by the letter: only values above zero are printed, and the value 1
		/// takes the singular unit text.
		/// </summary>
		private int _schulungsdauer;
		/// <summary>
		/// One JaNein per education program. Each program is reached in storage through its Srl
		/// twin and is grouped by the art value in its Schulungsprogramm attribute.
		/// </summary>
		private JaNein _programmKinderHannover;
		private JaNein _programmKinderBetschart;
		private JaNein _programmJugendlicheHannover;
		private JaNein _programmJugendlicheFreiburg;
		private JaNein _programmElternLange;
		private JaNein _programmElternHecker;
		private JaNein _programmDELFIN;
		private JaNein _programmSPECTRUM;
		private JaNein _programmZITyp1;
		private JaNein _programmZITyp2OhneInsulin;
		private JaNein _programmZITyp2MitInsulin;
		private JaNein _programmMEDIAS;
		private JaNein _programmLINDA;
		private JaNein _programmDIAMAND;
		private JaNein _programmSubito;
		private JaNein _programmPRIMAS;
		private JaNein _programmDiSKo;
		private JaNein _programmSGS;
		private JaNein _programmbotleben;
		private JaNein _programmHypertonieSchulung;
		private JaNein _programmBARFUSS;
		private JaNein _programmHypoWahrnehmung;
		private JaNein _programmBGAT;
		private JaNein _programmHyPOS;
		private JaNein _programmGeDiMuK;
		private JaNein _programmFlash;
		private JaNein _programmEigenes;
		/// <summary>
		/// Starts as an empty string, so a freshly constructed record has non-null remarks.
		/// </summary>
		private string _bemerkungen = "";
		/// <summary>
		/// These two recommendation flags are combined by holeBezeichnungSchulungsempfehlung into
		/// at most one sentence.
		/// </summary>
		private JaNein _empfehlungDiabetesSchulung;
		private JaNein _empfehlungHypertonieSchulung;
		/// <summary>
		/// Content flags. Each carries a SchulungsinhaltAttribute, which is how the
		/// reflection-based methods find them.
		/// </summary>
		private JaNein _inhaltGesundeErnaehrung;
		private JaNein _inhaltFusspflege;
		private JaNein _inhaltKomplikationen;
		private JaNein _inhaltSelbstkontrollen;
		private JaNein _inhaltHypoglykaemien;
		private JaNein _inhaltTherapieanpassungAlltag;
		private JaNein _inhaltRauchen;
		private JaNein _inhaltGewichtsreduktion;
		private JaNein _inhaltPumpenschulung;
		private JaNein _inhaltPraktischeUebungen;
		private JaNein _inhaltBewegungSport;
		private JaNein _inhaltPsychosozialeThemen;
		private JaNein _inhaltErlebnispaedagogik;
		private JaNein _inhaltGrundlagenDiabetes;
		private JaNein _inhaltZoeliakie;
		private JaNein _inhaltFuehrerschein;

		#endregion

		#region 'ProzedurDatenLaden'
		/// <summary>
		/// Static and public, so a single value is shared across all instances and can be read
		/// without an object.
		/// </summary>
		public static string ProzedurDatenLaden = "datenzugriff";

		#endregion

		/// <summary>
		/// DIES IST DIE BEZEICHNUNG DER TABELLE IN DER SPRACHDATEI
		/// </summary>
		public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSchulung");

		/// <summary>
		/// Procedure name handed to the list loader by ladeSchulungenUebersicht.
		/// </summary>
		private const string BEZEICHNUNGVFPFUNKTIONSCHULUEBERSICHT = "schuluebersicht";
		/// <summary>
		/// Number of days passed as text to the ladedatensatzumgebung load in
		/// ladeDatensatzArztbrief when the letter is not aggregated.
		/// </summary>
		private const int UMGEBUNGTAGEARZTBRIEF = 30;

		#endregion

		#region 'Eigenschaften'

		#region 'Felder IKL'

		/// <summary>
		/// Storage form of schulungsdatum under the key schuldat, converted both ways by Umrechner.
		/// Because writing goes through the typed setter, a load also raises the schulungsdatum
		/// change notice.
		/// </summary>
		[DataMember(Name = "schuldat")]
		[WoerterbucheintragAttribute("wbSchulungsdatum")]
		public string schulungsdatumSrl
		{
			get { return Umrechner.holeDatum(schulungsdatum); }
			set { schulungsdatum = Umrechner.setzeDatum(value); }
		}

		/// <summary>
		/// Raises a change notice on every assignment, including the defaults written by
		/// setzeStandardwerte and speichereSchulung.
		/// </summary>
		[VomBenutzerAenderbarAttribute()]
		[WertLeerAttribute()]
		[WoerterbucheintragAttribute("wbSchulungsdatum")]
		public DateTime? schulungsdatum
		{
			get { return _schulungsdatum; }
			set
			{
				_schulungsdatum = value;
				HinweisEigenschaftGeaendert("schulungsdatum");
			}
		}

		/// <summary>
		/// Stored as a number rather than as text. Reading asks SchulungKeine for the numeric
		/// storage value; writing formats the int with the invariant culture and looks the option
		/// up from that text, so 2 becomes "2" whatever the machine's culture.
		/// </summary>
		[DataMember(Name = "sch_nicht")]
		[WoerterbucheintragAttribute("wbSchulungKeineGrund")]
		public int keineSchulungGrundSrl
		{
			get { return SchulungKeine.HoleAuswahlOptionSpeicherwertNumerisch(keineSchulungGrund); }
			set { keineSchulungGrund = SchulungKeine.holeOption(value.ToString(CultureInfo.InvariantCulture)); }
		}

		[VomBenutzerAenderbarAttribute()]
		[WertLeerAttribute(0)]
		[WoerterbucheintragAttribute("wbSchulungKeineGrund")]
		public SchulungKeine keineSchulungGrund
		{
			get { return _keineSchulungGrund; }
			set { _keineSchulungGrund = value; }
		}

		/// <summary>
		/// Text storage form. AuswahlOption.holeAuswahlSpeicherWert gives the chosen option's
		/// storage value, and SchulungGeschultWurde.holeOption maps the text back. Every Srl string
		/// property below uses the same round trip with its own option class.
		/// </summary>
		[DataMember(Name = "sch_von")]
		[WoerterbucheintragAttribute("wbPersonGeschult")]
		public string geschultePersonSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(geschultePerson); }
			set { geschultePerson = SchulungGeschultWurde.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[WoerterbucheintragAttribute("wbPersonGeschult")]
		public SchulungGeschultWurde geschultePerson
		{
			get { return _geschultePerson; }
			set { _geschultePerson = value; }
		}

		/// <summary>
		/// Shares the first dictionary key wbSchulungArt with the initial/follow-up and
		/// single/group choices; each of the three has its own second key.
		/// </summary>
		[DataMember(Name = "sch_art")]
		[WoerterbucheintragAttribute("wbSchulungArt", "wbSchulungArtAmbulantStationaer", artWoerterbuchErsetzung.medikation)]
		public string artAmbulantStationaerSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(artAmbulantStationaer); }
			set { artAmbulantStationaer = SchulungArt.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[WoerterbucheintragAttribute("wbSchulungArt", "wbSchulungArtAmbulantStationaer", artWoerterbuchErsetzung.medikation)]
		public SchulungArt artAmbulantStationaer
		{
			get { return _artAmbulantStationaer; }
			set { _artAmbulantStationaer = value; }
		}

		[DataMember(Name = "initial")]
		[WoerterbucheintragAttribute("wbSchulungArt", "wbSchulungArtInitialFolge", artWoerterbuchErsetzung.medikation)]
		public string artInitialFolgeSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(artInitialFolge); }
			set { artInitialFolge = SchulungInitial.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[WoerterbucheintragAttribute("wbSchulungArt", "wbSchulungArtInitialFolge", artWoerterbuchErsetzung.medikation)]
		public SchulungInitial artInitialFolge
		{
			get { return _artInitialFolge; }
			set { _artInitialFolge = value; }
		}

		[DataMember(Name = "schulart")]
		[WoerterbucheintragAttribute("wbSchulungArt", "wbSchulungArtEinzelGruppe", artWoerterbuchErsetzung.medikation)]
		public string artEinzelGruppeSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(artEinzelGruppe); }
			set { artEinzelGruppe = SchulungGruppe.holeOption(value); }
		}

		/// <summary>
		/// Its empty value is marked as unbekannt, which matches the option that setzeStandardwerte
		/// puts in when none is set.
		/// </summary>
		[VomBenutzerAenderbarAttribute()]
		[WoerterbucheintragAttribute("wbSchulungArt", "wbSchulungArtEinzelGruppe", artWoerterbuchErsetzung.medikation)]
		[WertLeerAttribute("unbekannt")]
		public SchulungGruppe artEinzelGruppe
		{
			get { return _artEinzelGruppe; }
			set
			{
				// Also notifies for the two bool views, because artEinzelschulung and
				// artGruppenschulung are computed from this field and have no storage of their
				// own.
				_artEinzelGruppe = value;
				HinweisEigenschaftGeaendert("artEinzelGruppe");
				HinweisEigenschaftGeaendert("artEinzelschulung");
				HinweisEigenschaftGeaendert("artGruppenschulung");
			}
		}

		/// <summary>
		/// Bool view of artEinzelGruppe. Setting it rebuilds the option from the new single flag
		/// and the current group flag. For example, ticking single while group is already ticked
		/// passes (true, true) to setzeSchulungGruppe.
		/// </summary>
		public bool artEinzelschulung
		{
			get { return SchulungGruppe.istEinzelschulung(artEinzelGruppe); }
			set { artEinzelGruppe = SchulungGruppe.setzeSchulungGruppe(value, artGruppenschulung); }
		}

		/// <summary>
		/// Mirror of artEinzelschulung: the new group flag is combined with the current single
		/// flag. For example, unticking group while single is ticked passes (true, false).
		/// </summary>
		public bool artGruppenschulung
		{
			get { return SchulungGruppe.istGruppenschulung(artEinzelGruppe); }
			set { artEinzelGruppe = SchulungGruppe.setzeSchulungGruppe(artEinzelschulung, value); }
		}

		/// <summary>
		/// Serialized straight as a bool, with no Srl conversion and no VomBenutzerAenderbar
		/// marker.
		/// </summary>
		[DataMember(Name = "nachsorge")]
		[WoerterbucheintragAttribute("wbNachsorge")]
		public bool nachsorge
		{
			get { return _nachsorge; }
			set { _nachsorge = value; }
		}

		/// <summary>
		/// Stored directly as an int. holeBezeichnungArt adds it to the letter only when it is
		/// greater than zero.
		/// </summary>
		[DataMember(Name = "dauer")]
		[VomBenutzerAenderbarAttribute()]
		[WoerterbucheintragAttribute("wbSchulungDauer")]
		public int schulungsdauer
		{
			get { return _schulungsdauer; }
			set { _schulungsdauer = value; }
		}

		/// <summary>
		/// Every program pair works this way: storage reads and writes the Srl string, while the UI
		/// and the reflection methods use the JaNein property.
		/// </summary>
		[DataMember(Name = "kindjan")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammKinderHannoverJan", artWoerterbuchErsetzung.medikation)]
		public string programmKinderHannoverSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmKinderHannover); }
			set { programmKinderHannover = JaNein.holeOption(value); }
		}

		/// <summary>
		/// The Schulungsprogramm attribute supplies the form text, status-bar text, position and
		/// group that holeListeSchulungsprogramm copies into each row. The KontextmenueSchluessel
		/// number ends up in kontextmenuefeld.
		/// </summary>
		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(642)]
		[Schulungsprogramm("wbSchulungsprogrammKinderHannoverJan", "wbSchulungsprogrammKinderHannoverJanLang", 1,
			AuflistungenSchulung.Schulungsprogramm.pädiatrisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammKinderHannoverJan", artWoerterbuchErsetzung.medikation)]
		public JaNein programmKinderHannover
		{
			get { return _programmKinderHannover; }
			set { _programmKinderHannover = value; }
		}

		[DataMember(Name = "kindbetsch")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammKinderBetschart", artWoerterbuchErsetzung.medikation)]
		public string programmKinderBetschartSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmKinderBetschart); }
			set { programmKinderBetschart = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(643)]
		[Schulungsprogramm("wbSchulungsprogrammKinderBetschart", "wbSchulungsprogrammKinderBetschartLang", 2,
			AuflistungenSchulung.Schulungsprogramm.pädiatrisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammKinderBetschart", artWoerterbuchErsetzung.medikation)]
		public JaNein programmKinderBetschart
		{
			get { return _programmKinderBetschart; }
			set { _programmKinderBetschart = value; }
		}

		[DataMember(Name = "jughann")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammJugendlicheHannover", artWoerterbuchErsetzung.medikation)]
		public string programmJugendlicheHannoverSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmJugendlicheHannover); }
			set { programmJugendlicheHannover = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(644)]
		[Schulungsprogramm("wbSchulungsprogrammJugendlicheHannover", "wbSchulungsprogrammJugendlicheHannoverLang", 3,
			AuflistungenSchulung.Schulungsprogramm.pädiatrisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammJugendlicheHannover", artWoerterbuchErsetzung.medikation)]
		public JaNein programmJugendlicheHannover
		{
			get { return _programmJugendlicheHannover; }
			set { _programmJugendlicheHannover = value; }
		}

		[DataMember(Name = "jugfrei")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammJugendlicheFreiburgSpatz", artWoerterbuchErsetzung.medikation)]
		public string programmJugendlicheFreiburgSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmJugendlicheFreiburg); }
			set { programmJugendlicheFreiburg = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(645)]
		[Schulungsprogramm("wbSchulungsprogrammJugendlicheFreiburgSpatz", "wbSchulungsprogrammJugendlicheFreiburgSpatzLang", 4,
			AuflistungenSchulung.Schulungsprogramm.pädiatrisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammJugendlicheFreiburgSpatz", artWoerterbuchErsetzung.medikation)]
		public JaNein programmJugendlicheFreiburg
		{
			get { return _programmJugendlicheFreiburg; }
			set { _programmJugendlicheFreiburg = value; }
		}

		[DataMember(Name = "eltlang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammElternLange", artWoerterbuchErsetzung.medikation)]
		public string programmElternLangeSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmElternLange); }
			set { programmElternLange = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(646)]
		[Schulungsprogramm("wbSchulungsprogrammElternLange", "wbSchulungsprogrammElternLangeLang", 5,
			AuflistungenSchulung.Schulungsprogramm.pädiatrisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammElternLange", artWoerterbuchErsetzung.medikation)]
		public JaNein programmElternLange
		{
			get { return _programmElternLange; }
			set { _programmElternLange = value; }
		}

		[DataMember(Name = "eltheck")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammElternHecker", artWoerterbuchErsetzung.medikation)]
		public string programmElternHeckerSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmElternHecker); }
			set { programmElternHecker = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(647)]
		[Schulungsprogramm("wbSchulungsprogrammElternHecker", "wbSchulungsprogrammElternHeckerLang", 6,
			AuflistungenSchulung.Schulungsprogramm.pädiatrisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammElternHecker", artWoerterbuchErsetzung.medikation)]
		public JaNein programmElternHecker
		{
			get { return _programmElternHecker; }
			set { _programmElternHecker = value; }
		}

		/// <summary>
		/// This Srl property also carries an AnmerkungenWoerterbucheintrag key. The six programs
		/// above and four later ones do not have one.
		/// </summary>
		[DataMember(Name = "delfin")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammDELFINLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammDELFIN", artWoerterbuchErsetzung.medikation)]
		public string programmDELFINSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmDELFIN); }
			set { programmDELFIN = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(648)]
		[Schulungsprogramm("wbSchulungsprogrammDELFIN", "wbSchulungsprogrammDELFINLang", 7, AuflistungenSchulung.Schulungsprogramm.pädiatrisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammDELFIN", artWoerterbuchErsetzung.medikation)]
		public JaNein programmDELFIN
		{
			get { return _programmDELFIN; }
			set { _programmDELFIN = value; }
		}

		[DataMember(Name = "spectrum")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammSPECTRUMLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammSPECTRUM", artWoerterbuchErsetzung.medikation)]
		public string programmSPECTRUMSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmSPECTRUM); }
			set { programmSPECTRUM = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(1183)]
		[Schulungsprogramm("wbSchulungsprogrammSPECTRUM", "wbSchulungsprogrammSPECTRUMLang", 8,
			AuflistungenSchulung.Schulungsprogramm.pädiatrisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammSPECTRUM", artWoerterbuchErsetzung.medikation)]
		public JaNein programmSPECTRUM
		{
			get { return _programmSPECTRUM; }
			set { _programmSPECTRUM = value; }
		}

		[DataMember(Name = "zi1")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammZITyp1Lang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammZITyp1", artWoerterbuchErsetzung.medikation)]
		public string programmZITyp1Srl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmZITyp1); }
			set { programmZITyp1 = JaNein.holeOption(value); }
		}

		/// <summary>
		/// Positions restart at 1 for each group. The internistisch group holds eleven programs,
		/// numbered 1 to 11 in declaration order.
		/// </summary>
		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(649)]
		[Schulungsprogramm("wbSchulungsprogrammZITyp1", "wbSchulungsprogrammZITyp1Lang", 1,
			AuflistungenSchulung.Schulungsprogramm.internistisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammZITyp1", artWoerterbuchErsetzung.medikation)]
		public JaNein programmZITyp1
		{
			get { return _programmZITyp1; }
			set { _programmZITyp1 = value; }
		}

		[DataMember(Name = "zi2oins")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammZITyp2OhneInsulinLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammZITyp2OhneInsulin", artWoerterbuchErsetzung.medikation)]
		public string programmZITyp2OhneInsulinSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmZITyp2OhneInsulin); }
			set { programmZITyp2OhneInsulin = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(650)]
		[Schulungsprogramm("wbSchulungsprogrammZITyp2OhneInsulin", "wbSchulungsprogrammZITyp2OhneInsulinLang", 2,
			AuflistungenSchulung.Schulungsprogramm.internistisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammZITyp2OhneInsulin", artWoerterbuchErsetzung.medikation)]
		public JaNein programmZITyp2OhneInsulin
		{
			get { return _programmZITyp2OhneInsulin; }
			set { _programmZITyp2OhneInsulin = value; }
		}

		[DataMember(Name = "zi2mins")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammZITyp2MitInsulinLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammZITyp2MitInsulin", artWoerterbuchErsetzung.medikation)]
		public string programmZITyp2MitInsulinSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmZITyp2MitInsulin); }
			set { programmZITyp2MitInsulin = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(651)]
		[Schulungsprogramm("wbSchulungsprogrammZITyp2MitInsulin", "wbSchulungsprogrammZITyp2MitInsulinLang", 3,
			AuflistungenSchulung.Schulungsprogramm.internistisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammZITyp2MitInsulin", artWoerterbuchErsetzung.medikation)]
		public JaNein programmZITyp2MitInsulin
		{
			get { return _programmZITyp2MitInsulin; }
			set { _programmZITyp2MitInsulin = value; }
		}

		[DataMember(Name = "medias")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammMEDIASLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammMEDIAS", artWoerterbuchErsetzung.medikation)]
		public string programmMEDIASSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmMEDIAS); }
			set { programmMEDIAS = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(652)]
		[Schulungsprogramm("wbSchulungsprogrammMEDIAS", "wbSchulungsprogrammMEDIASLang", 4,
			AuflistungenSchulung.Schulungsprogramm.internistisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammMEDIAS", artWoerterbuchErsetzung.medikation)]
		public JaNein programmMEDIAS
		{
			get { return _programmMEDIAS; }
			set { _programmMEDIAS = value; }
		}

		[DataMember(Name = "linda")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammLINDALang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammLINDA", artWoerterbuchErsetzung.medikation)]
		public string programmLINDASrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmLINDA); }
			set { programmLINDA = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(653)]
		[Schulungsprogramm("wbSchulungsprogrammLINDA", "wbSchulungsprogrammLINDALang", 5, AuflistungenSchulung.Schulungsprogramm.internistisch
			)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammLINDA", artWoerterbuchErsetzung.medikation)]
		public JaNein programmLINDA
		{
			get { return _programmLINDA; }
			set { _programmLINDA = value; }
		}

		[DataMember(Name = "diamand")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammDIAMANDLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammDIAMAND", artWoerterbuchErsetzung.medikation)]
		public string programmDIAMANDSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmDIAMAND); }
			set { programmDIAMAND = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(658)]
		[Schulungsprogramm("wbSchulungsprogrammDIAMAND", "wbSchulungsprogrammDIAMANDLang", 6,
			AuflistungenSchulung.Schulungsprogramm.internistisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammDIAMAND", artWoerterbuchErsetzung.medikation)]
		public JaNein programmDIAMAND
		{
			get { return _programmDIAMAND; }
			set { _programmDIAMAND = value; }
		}

		[DataMember(Name = "subito")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammSubitoLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammSubito", artWoerterbuchErsetzung.medikation)]
		public string programmSubitoSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmSubito); }
			set { programmSubito = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(654)]
		[Schulungsprogramm("wbSchulungsprogrammSubito", "wbSchulungsprogrammSubitoLang", 7, AuflistungenSchulung.Schulungsprogramm.internistisch
			)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammSubito", artWoerterbuchErsetzung.medikation)]
		public JaNein programmSubito
		{
			get { return _programmSubito; }
			set { _programmSubito = value; }
		}

		[DataMember(Name = "primas")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammPRIMASLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammPRIMAS", artWoerterbuchErsetzung.medikation)]
		public string programmPRIMASSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmPRIMAS); }
			set { programmPRIMAS = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(655)]
		[Schulungsprogramm("wbSchulungsprogrammPRIMAS", "wbSchulungsprogrammPRIMASLang", 8,
			AuflistungenSchulung.Schulungsprogramm.internistisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammPRIMAS", artWoerterbuchErsetzung.medikation)]
		public JaNein programmPRIMAS
		{
			get { return _programmPRIMAS; }
			set { _programmPRIMAS = value; }
		}

		[DataMember(Name = "disko")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammDiSKoLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammDiSKo", artWoerterbuchErsetzung.medikation)]
		public string programmDiSKoSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmDiSKo); }
			set { programmDiSKo = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(656)]
		[Schulungsprogramm("wbSchulungsprogrammDiSKo", "wbSchulungsprogrammDiSKoLang", 9, AuflistungenSchulung.Schulungsprogramm.internistisch
			)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammDiSKo", artWoerterbuchErsetzung.medikation)]
		public JaNein programmDiSKo
		{
			get { return _programmDiSKo; }
			set { _programmDiSKo = value; }
		}

		[DataMember(Name = "sgs")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammSGSLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammSGS", artWoerterbuchErsetzung.medikation)]
		public string programmSGSSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmSGS); }
			set { programmSGS = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(657)]
		[Schulungsprogramm("wbSchulungsprogrammSGS", "wbSchulungsprogrammSGSLang", 10,
			AuflistungenSchulung.Schulungsprogramm.internistisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammSGS", artWoerterbuchErsetzung.medikation)]
		public JaNein programmSGS
		{
			get { return _programmSGS; }
			set { _programmSGS = value; }
		}

		[DataMember(Name = "botleben")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammbotlebenLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammbotleben", artWoerterbuchErsetzung.medikation)]
		public string programmbotlebenSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmbotleben); }
			set { programmbotleben = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(1184)]
		[Schulungsprogramm("wbSchulungsprogrammbotleben", "wbSchulungsprogrammbotlebenLang", 11,
			AuflistungenSchulung.Schulungsprogramm.internistisch)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammbotleben", artWoerterbuchErsetzung.medikation)]
		public JaNein programmbotleben
		{
			get { return _programmbotleben; }
			set { _programmbotleben = value; }
		}

		[DataMember(Name = "hyp_schul")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammHypertonieSchulung", artWoerterbuchErsetzung.medikation)]
		public string programmHypertonieSchulungSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmHypertonieSchulung); }
			set { programmHypertonieSchulung = JaNein.holeOption(value); }
		}

		/// <summary>
		/// In the gestation group the positions run 1, 5, 2, 4, 3, 6 in declaration order, so the
		/// intended order is carried only by reihenfolge, not by property order.
		/// </summary>
		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(659)]
		[Schulungsprogramm("wbSchulungsprogrammHypertonieSchulung", "wbSchulungsprogrammHypertonieSchulungLang", 1,
			AuflistungenSchulung.Schulungsprogramm.gestation)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammHypertonieSchulung", artWoerterbuchErsetzung.medikation)]
		public JaNein programmHypertonieSchulung
		{
			get { return _programmHypertonieSchulung; }
			set { _programmHypertonieSchulung = value; }
		}

		[DataMember(Name = "barfuss")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammBARFUSSLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammBARFUSS", artWoerterbuchErsetzung.medikation)]
		public string programmBARFUSSSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmBARFUSS); }
			set { programmBARFUSS = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(660)]
		[Schulungsprogramm("wbSchulungsprogrammBARFUSS", "wbSchulungsprogrammBARFUSSLang", 5,
			AuflistungenSchulung.Schulungsprogramm.gestation)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammBARFUSS", artWoerterbuchErsetzung.medikation)]
		public JaNein programmBARFUSS
		{
			get { return _programmBARFUSS; }
			set { _programmBARFUSS = value; }
		}

		[DataMember(Name = "hypowahrne")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammHypoWahrnehmung", artWoerterbuchErsetzung.medikation)]
		public string programmHypoWahrnehmungSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmHypoWahrnehmung); }
			set { programmHypoWahrnehmung = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(661)]
		[Schulungsprogramm("wbSchulungsprogrammHypoWahrnehmung", "wbSchulungsprogrammHypoWahrnehmungLang", 2,
			AuflistungenSchulung.Schulungsprogramm.gestation)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammHypoWahrnehmung", artWoerterbuchErsetzung.medikation)]
		public JaNein programmHypoWahrnehmung
		{
			get { return _programmHypoWahrnehmung; }
			set { _programmHypoWahrnehmung = value; }
		}

		[DataMember(Name = "bgat")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammBGATLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammBGAT", artWoerterbuchErsetzung.medikation)]
		public string programmBGATSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmBGAT); }
			set { programmBGAT = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(662)]
		[Schulungsprogramm("wbSchulungsprogrammBGAT", "wbSchulungsprogrammBGATLang", 4,
			AuflistungenSchulung.Schulungsprogramm.gestation)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammBGAT", artWoerterbuchErsetzung.medikation)]
		public JaNein programmBGAT
		{
			get { return _programmBGAT; }
			set { _programmBGAT = value; }
		}

		[DataMember(Name = "hypos")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammHyPOSLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammHyPOS", artWoerterbuchErsetzung.medikation)]
		public string programmHyPOSSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmHyPOS); }
			set { programmHyPOS = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(663)]
		[Schulungsprogramm("wbSchulungsprogrammHyPOS", "wbSchulungsprogrammHyPOSLang", 3, AuflistungenSchulung.Schulungsprogramm.gestation
			)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammHyPOS", artWoerterbuchErsetzung.medikation)]
		public JaNein programmHyPOS
		{
			get { return _programmHyPOS; }
			set { _programmHyPOS = value; }
		}

		[DataMember(Name = "gedimuk")]
		[AnmerkungenWoerterbucheintragAttribute("wbSchulungsprogrammGeDiMuKLang")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammGeDiMuK", artWoerterbuchErsetzung.medikation)]
		public string programmGeDiMuKSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmGeDiMuK); }
			set { programmGeDiMuK = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(664)]
		[Schulungsprogramm("wbSchulungsprogrammGeDiMuK", "wbSchulungsprogrammGeDiMuKLang", 6, AuflistungenSchulung.Schulungsprogramm.gestation
			)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammGeDiMuK", artWoerterbuchErsetzung.medikation)]
		public JaNein programmGeDiMuK
		{
			get { return _programmGeDiMuK; }
			set { _programmGeDiMuK = value; }
		}

		[DataMember(Name = "flash")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammFlash", artWoerterbuchErsetzung.medikation)]
		public string programmFlashSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmFlash); }
			set { programmFlash = JaNein.holeOption(value); }
		}

		/// <summary>
		/// Both programs in the sonstige group use position 1 and an empty status-bar text.
		/// </summary>
		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(1293)]
		[Schulungsprogramm("wbSchulungsprogrammFlash", "", 1, AuflistungenSchulung.Schulungsprogramm.sonstige)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammFlash", artWoerterbuchErsetzung.medikation)]
		public JaNein programmFlash
		{
			get { return _programmFlash; }
			set
			{
				// Unlike the other program flags, this setter raises a change notice.
				_programmFlash = value;
				HinweisEigenschaftGeaendert("programmFlash");
			}
		}

		[DataMember(Name = "eigenes")]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammEigenesSchulungsprogramm", artWoerterbuchErsetzung.medikation)]
		public string programmEigenesSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(programmEigenes); }
			set { programmEigenes = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(665)]
		[Schulungsprogramm("wbSchulungsprogrammEigenesSchulungsprogramm", "", 1, AuflistungenSchulung.Schulungsprogramm.sonstige)]
		[WoerterbucheintragAttribute("wbSchulungsprogramm", "wbSchulungsprogrammEigenesSchulungsprogramm", artWoerterbuchErsetzung.medikation)]
		public JaNein programmEigenes
		{
			get { return _programmEigenes; }
			set { _programmEigenes = value; }
		}

		/// <summary>
		/// The recommendation pairs follow the same Srl pattern but have no list attribute, so they
		/// appear in the letter only through holeBezeichnungSchulungsempfehlung.
		/// </summary>
		[DataMember(Name = "diab_empf")]
		[WoerterbucheintragAttribute("wbSchulungsempfehlung", "wbSchulungDiabetes", artWoerterbuchErsetzung.medikation)]
		public string empfehlungDiabetesSchulungSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(empfehlungDiabetesSchulung); }
			set { empfehlungDiabetesSchulung = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[WoerterbucheintragAttribute("wbSchulungsempfehlung", "wbSchulungDiabetes", artWoerterbuchErsetzung.medikation)]
		public JaNein empfehlungDiabetesSchulung
		{
			get { return _empfehlungDiabetesSchulung; }
			set
			{
				_empfehlungDiabetesSchulung = value;
				HinweisEigenschaftGeaendert("empfehlungDiabetesSchulung");
			}
		}

		[DataMember(Name = "hyp_empf")]
		[WoerterbucheintragAttribute("wbSchulungsempfehlung", "wbSchulungHypertonie", artWoerterbuchErsetzung.medikation)]
		public string empfehlungHypertonieSchulungSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(empfehlungHypertonieSchulung); }
			set { empfehlungHypertonieSchulung = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[WoerterbucheintragAttribute("wbSchulungsempfehlung", "wbSchulungHypertonie", artWoerterbuchErsetzung.medikation)]
		public JaNein empfehlungHypertonieSchulung
		{
			get { return _empfehlungHypertonieSchulung; }
			set
			{
				_empfehlungHypertonieSchulung = value;
				HinweisEigenschaftGeaendert("empfehlungHypertonieSchulung");
			}
		}

		[DataMember(Name = "ges_essen")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbErnaehrungGesund", artWoerterbuchErsetzung.medikation)]
		public string inhaltGesundeErnaehrungSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltGesundeErnaehrung); }
			set { inhaltGesundeErnaehrung = JaNein.holeOption(value); }
		}

		/// <summary>
		/// The Schulungsinhalt attribute provides the letter wording read by
		/// holeBezeichnungSchulungsinhaltArztbrief, plus the form text, overview text and position
		/// read by holeListeSchulungsinhalt. The sixteen content flags use positions 1 to 16, not
		/// in declaration order.
		/// </summary>
		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(668)]
		[Schulungsinhalt("wbErnaehrungGesund", "wbErnaehrungGesundMinuskel", 4)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbErnaehrungGesund", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltGesundeErnaehrung
		{
			get { return _inhaltGesundeErnaehrung; }
			set
			{
				_inhaltGesundeErnaehrung = value;
				HinweisEigenschaftGeaendert("inhaltGesundeErnaehrung");
			}
		}

		[DataMember(Name = "fusspflege")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbFusspflege", artWoerterbuchErsetzung.medikation)]
		public string inhaltFusspflegeSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltFusspflege); }
			set { inhaltFusspflege = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(669)]
		[Schulungsinhalt("wbFusspflege", "wbFusspflege", 3)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbFusspflege", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltFusspflege
		{
			get { return _inhaltFusspflege; }
			set
			{
				_inhaltFusspflege = value;
				HinweisEigenschaftGeaendert("inhaltFusspflege");
			}
		}

		[DataMember(Name = "komplikat")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbKomplikationenHypertonieKontrollen", artWoerterbuchErsetzung.medikation)]
		public string inhaltKomplikationenSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltKomplikationen); }
			set { inhaltKomplikationen = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(670)]
		[Schulungsinhalt("wbKomplikationenHypertonieKontrollen", "wbKomplikationen", 8,
			"wbKomplikationenHypertonieKontrollenKurz")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbKomplikationenHypertonieKontrollen", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltKomplikationen
		{
			get { return _inhaltKomplikationen; }
			set
			{
				_inhaltKomplikationen = value;
				HinweisEigenschaftGeaendert("inhaltKomplikationen");
			}
		}

		[DataMember(Name = "selbstkont")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbSelbstkontrollenDoku", artWoerterbuchErsetzung.medikation)]
		public string inhaltSelbstkontrollenSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltSelbstkontrollen); }
			set { inhaltSelbstkontrollen = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(671)]
		[Schulungsinhalt("wbSelbstkontrollenDoku", "wbSelbstkontrollen", 7, "wbSelbstkontrollenDokuKurz")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbSelbstkontrollenDoku", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltSelbstkontrollen
		{
			get { return _inhaltSelbstkontrollen; }
			set
			{
				_inhaltSelbstkontrollen = value;
				HinweisEigenschaftGeaendert("inhaltSelbstkontrollen");
			}
		}

		[DataMember(Name = "hypoglyk")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbHypoglykaemienDKA", artWoerterbuchErsetzung.medikation)]
		public string inhaltHypoglykaemienSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltHypoglykaemien); }
			set { inhaltHypoglykaemien = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(672)]
		[Schulungsinhalt("wbHypoglykaemienDKA", "wbHypoglykaemienDKA", 2)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbHypoglykaemienDKA", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltHypoglykaemien
		{
			get { return _inhaltHypoglykaemien; }
			set
			{
				_inhaltHypoglykaemien = value;
				HinweisEigenschaftGeaendert("inhaltHypoglykaemien");
			}
		}

		[DataMember(Name = "anpass_th")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbTherapieanpassungAlltag", artWoerterbuchErsetzung.medikation)]
		public string inhaltTherapieanpassungAlltagSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltTherapieanpassungAlltag); }
			set { inhaltTherapieanpassungAlltag = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(673)]
		[Schulungsinhalt("wbTherapieanpassungAlltag", "wbTherapieanpassung", 11)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbTherapieanpassungAlltag", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltTherapieanpassungAlltag
		{
			get { return _inhaltTherapieanpassungAlltag; }
			set
			{
				_inhaltTherapieanpassungAlltag = value;
				HinweisEigenschaftGeaendert("inhaltTherapieanpassungAlltag");
			}
		}

		[DataMember(Name = "rauchen")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbRauchen", artWoerterbuchErsetzung.medikation)]
		public string inhaltRauchenSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltRauchen); }
			set { inhaltRauchen = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(674)]
		[Schulungsinhalt("wbRauchen", "wbRauchen", 6)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbRauchen", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltRauchen
		{
			get { return _inhaltRauchen; }
			set
			{
				_inhaltRauchen = value;
				HinweisEigenschaftGeaendert("inhaltRauchen");
			}
		}

		[DataMember(Name = "gewichtred")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbGewichtsreduktion", artWoerterbuchErsetzung.medikation)]
		public string inhaltGewichtsreduktionSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltGewichtsreduktion); }
			set { inhaltGewichtsreduktion = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(675)]
		[Schulungsinhalt("wbGewichtsreduktion", "wbGewichtsreduktion", 9)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbGewichtsreduktion", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltGewichtsreduktion
		{
			get { return _inhaltGewichtsreduktion; }
			set
			{
				_inhaltGewichtsreduktion = value;
				HinweisEigenschaftGeaendert("inhaltGewichtsreduktion");
			}
		}

		[DataMember(Name = "pump_schul")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbPumpenschulung", artWoerterbuchErsetzung.medikation)]
		public string inhaltPumpenschulungSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltPumpenschulung); }
			set { inhaltPumpenschulung = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(676)]
		[Schulungsinhalt("wbPumpenschulung", "wbPumpenschulung", 14)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbPumpenschulung", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltPumpenschulung
		{
			get { return _inhaltPumpenschulung; }
			set
			{
				_inhaltPumpenschulung = value;
				HinweisEigenschaftGeaendert("inhaltPumpenschulung");
			}
		}

		[DataMember(Name = "prakt_ueb")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbUebungenPraktisch", artWoerterbuchErsetzung.medikation)]
		public string inhaltPraktischeUebungenSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltPraktischeUebungen); }
			set { inhaltPraktischeUebungen = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(677)]
		[Schulungsinhalt("wbUebungenPraktisch", "wbUebungenPraktisch", 10)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbUebungenPraktisch", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltPraktischeUebungen
		{
			get { return _inhaltPraktischeUebungen; }
			set
			{
				_inhaltPraktischeUebungen = value;
				HinweisEigenschaftGeaendert("inhaltPraktischeUebungen");
			}
		}

		[DataMember(Name = "bewegung")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbBewegungSport", artWoerterbuchErsetzung.medikation)]
		public string inhaltBewegungSportSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltBewegungSport); }
			set { inhaltBewegungSport = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(678)]
		[Schulungsinhalt("wbBewegungSport", "wbBewegungSport", 12)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbBewegungSport", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltBewegungSport
		{
			get { return _inhaltBewegungSport; }
			set
			{
				_inhaltBewegungSport = value;
				HinweisEigenschaftGeaendert("inhaltBewegungSport");
			}
		}

		[DataMember(Name = "psych_them")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbPsychosozialeThemen", artWoerterbuchErsetzung.medikation)]
		public string inhaltPsychosozialeThemenSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltPsychosozialeThemen); }
			set { inhaltPsychosozialeThemen = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(679)]
		[Schulungsinhalt("wbPsychosozialeThemen", "wbPsychosozialeThemen", 13)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbPsychosozialeThemen", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltPsychosozialeThemen
		{
			get { return _inhaltPsychosozialeThemen; }
			set
			{
				_inhaltPsychosozialeThemen = value;
				HinweisEigenschaftGeaendert("inhaltPsychosozialeThemen");
			}
		}

		[DataMember(Name = "erlebnis")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbErlebnispaedagogik", artWoerterbuchErsetzung.medikation)]
		public string inhaltErlebnispaedagogikSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltErlebnispaedagogik); }
			set { inhaltErlebnispaedagogik = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(680)]
		[Schulungsinhalt("wbErlebnispaedagogik", "wbErlebnispaedagogik", 15)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbErlebnispaedagogik", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltErlebnispaedagogik
		{
			get { return _inhaltErlebnispaedagogik; }
			set
			{
				_inhaltErlebnispaedagogik = value;
				HinweisEigenschaftGeaendert("inhaltErlebnispaedagogik");
			}
		}

		[DataMember(Name = "grundlagen")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbDiabetesGrundlagen", artWoerterbuchErsetzung.medikation)]
		public string inhaltGrundlagenDiabetesSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltGrundlagenDiabetes); }
			set { inhaltGrundlagenDiabetes = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(681)]
		[Schulungsinhalt("wbDiabetesGrundlagen", "wbDiabetesGrundlagen", 1)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbDiabetesGrundlagen", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltGrundlagenDiabetes
		{
			get { return _inhaltGrundlagenDiabetes; }
			set
			{
				_inhaltGrundlagenDiabetes = value;
				HinweisEigenschaftGeaendert("inhaltGrundlagenDiabetes");
			}
		}

		[DataMember(Name = "zoliakie")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbZoeliakie", artWoerterbuchErsetzung.medikation)]
		public string inhaltZoeliakieSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltZoeliakie); }
			set { inhaltZoeliakie = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(1307)]
		[Schulungsinhalt("wbZoeliakie", "wbZoeliakie", 5)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbZoeliakie", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltZoeliakie
		{
			get { return _inhaltZoeliakie; }
			set
			{
				_inhaltZoeliakie = value;
				HinweisEigenschaftGeaendert("inhaltZoeliakie");
			}
		}

		[DataMember(Name = "fuehrers")]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbFuehrerschein", artWoerterbuchErsetzung.medikation)]
		public string inhaltFuehrerscheinSrl
		{
			get { return AuswahlOption.holeAuswahlSpeicherWert(inhaltFuehrerschein); }
			set { inhaltFuehrerschein = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbarAttribute()]
		[KontextmenueSchluesselAttribute(1308)]
		[Schulungsinhalt("wbFuehrerschein", "wbFuehrerschein", 16)]
		[WoerterbucheintragAttribute("wbSchulungsinhalt", "wbFuehrerschein", artWoerterbuchErsetzung.medikation)]
		public JaNein inhaltFuehrerschein
		{
			get { return _inhaltFuehrerschein; }
			set
			{
				_inhaltFuehrerschein = value;
				HinweisEigenschaftGeaendert("inhaltFuehrerschein");
			}
		}

		/// <summary>
		/// Free text. The letter appends it trimmed, on its own line, only when it holds more than
		/// whitespace.
		/// </summary>
		[DataMember(Name = "sch_komm")]
		[VomBenutzerAenderbarAttribute()]
		[WoerterbucheintragAttribute("wbBemerkungenSchulung")]
		[ZeichenkettenKonvertierungAttribute()]
		public string bemerkungen
		{
			get { return _bemerkungen; }
			set { _bemerkungen = value; }
		}

		#endregion

		#region 'Berechnete Felder'

		/// <summary>
		/// Computed overview columns with no setter. Each asks an option class a yes/no question
		/// about the current choice and turns the answer into "j" or "n". For example, schulPatient
		/// is "j" when wurdePatientGeschult is true for geschultePerson.
		/// </summary>
		[KopierenNichtErlaubtAttribute()]
		public string schulPatient
		{
			get { return holeWertSchulungsuebersicht(SchulungGeschultWurde.wurdePatientGeschult(geschultePerson)); }
		}

		[KopierenNichtErlaubtAttribute()]
		public string schulEltern
		{
			get { return holeWertSchulungsuebersicht(SchulungGeschultWurde.wurdenElternGeschult(geschultePerson)); }
		}

		[KopierenNichtErlaubtAttribute()]
		public string schulErzieher
		{
			get { return holeWertSchulungsuebersicht(SchulungGeschultWurde.wurdenErzieherGeschult(geschultePerson)); }
		}

		[KopierenNichtErlaubtAttribute()]
		public string schulSonst
		{
			get { return holeWertSchulungsuebersicht(SchulungGeschultWurde.wurdenSonstigeGeschult(geschultePerson)); }
		}

		[KopierenNichtErlaubtAttribute()]
		public string schulAmbulant
		{
			get { return holeWertSchulungsuebersicht(SchulungArt.istSchulungAmbulant(artAmbulantStationaer)); }
		}

		[KopierenNichtErlaubtAttribute()]
		public string schulStationaer
		{
			get { return holeWertSchulungsuebersicht(SchulungArt.istSchulungStationaer(artAmbulantStationaer)); }
		}

		/// <summary>
		/// Third column read from artAmbulantStationaer; the ambulant, stationary and online
		/// columns all test that same field.
		/// </summary>
		[KopierenNichtErlaubtAttribute()]
		public string schulOnline
		{
			get { return holeWertSchulungsuebersicht(SchulungArt.istSchulungOnline(artAmbulantStationaer)); }
		}

		[KopierenNichtErlaubtAttribute()]
		public string schulInitial
		{
			get { return holeWertSchulungsuebersicht(SchulungInitial.istInitialschulung(artInitialFolge)); }
		}

		[KopierenNichtErlaubtAttribute()]
		public string schulFolge
		{
			get { return holeWertSchulungsuebersicht(SchulungInitial.istFolgeschulung(artInitialFolge)); }
		}

		[KopierenNichtErlaubtAttribute()]
		public string schulEinzel
		{
			get { return holeWertSchulungsuebersicht(SchulungGruppe.istEinzelschulung(artEinzelGruppe)); }
		}

		[KopierenNichtErlaubtAttribute()]
		public string schulGruppe
		{
			get { return holeWertSchulungsuebersicht(SchulungGruppe.istGruppenschulung(artEinzelGruppe)); }
		}

		#endregion

		#region 'Informationseigenschaften'

		/// <summary>
		/// Fixed to false for this record type.
		/// </summary>
		[KopierenNichtErlaubtAttribute()]
		public override bool istVonVerlaufAbhaenging { get { return false; } }

		[KopierenNichtErlaubtAttribute()]
		public override string xmlAlias
		{
			get { return BEZEICHNUNGXMLALIAS; }
		}

		[KopierenNichtErlaubtAttribute()]
		public override string bezeichnungTabelle
		{
			get { return _bezeichnungTabelle; }
		}

		#endregion

		#endregion

		#region 'Methoden'

		/// <summary>
		/// Builds the letter field from a record loaded for the given date, not from this instance,
		/// so the text reflects stored data.
		/// </summary>
		public QuaroVio.Daten.Datenstrukturen.SystemDateien.FeldDefinition erstelleSchulungArztbrief(string wert, DateTime untersuchungsDatum, QuaroVio.Daten.Datenstrukturen.Patientendaten.Stamm stammdaten, bool terminAggregiert)
		{
			Schulung datensatz = ladeDatensatzArztbrief(stammdaten, untersuchungsDatum, terminAggregiert);
			// When no record is found, an empty FeldDefinition is returned instead of null.
			if (datensatz == null)
			{
				return new QuaroVio.Daten.Datenstrukturen.SystemDateien.FeldDefinition();
			}

			// Must run before arztbriefSchulung, because that method and its helpers pass
			// strktStammdaten to the option classes and read the patient's gender from it.
			datensatz.strktStammdaten = stammdaten.erstelleStrukturStammdaten();

			return new QuaroVio.Daten.Datenstrukturen.SystemDateien.FeldDefinition()
			{
				wert = datensatz.arztbriefSchulung()
			};
		}

		/// <summary>
		/// Builds the letter paragraph in a fixed order: education sentence, optional details in
		/// brackets, content sentence, recommendation, and finally the remarks on a new line.
		/// </summary>
		public string arztbriefSchulung()
		{
			string zkErgebnis = String.Empty;
			// When istSchulungKeine is false for the chosen reason, only that reason's letter text
			// is returned; contents, recommendation and remarks are then left out.
			if (!SchulungKeine.istSchulungKeine(keineSchulungGrund))
			{
				return keineSchulungGrund.holeBezeichnungArztbrief(strktStammdaten);
			}
			// The person text is always empty when no person is chosen. In that case the whole
			// education sentence, including date, type, single/group and duration, is skipped.
			string zkSchulungsdurchfuehrung = holeBezeichnungGeschultePerson();
			if (!String.IsNullOrEmpty(zkSchulungsdurchfuehrung))
			{
				// Fills the formatted date into the wbSchulungArztbrief template. It then appends
				// the wbInEiner word with the initial/follow-up long text, and the
				// ambulant/stationary long text, each only when non-empty.
				string zkSchulungsart = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbSchulungArztbrief",
					Umrechner.DateTimeNullableToString(schulungsdatum));
				string zkArtInitialFolge = AuswahlOption.holeAuswahlOptionLang(artInitialFolge);
				if (!String.IsNullOrEmpty(zkArtInitialFolge))
				{
					zkSchulungsart += " " + SprachDateien.ladeZeichenKetten("wbInEiner") + " " + zkArtInitialFolge;
				}

				string zkArtAmbulantStationaer = AuswahlOption.holeAuswahlOptionLang(artAmbulantStationaer);
				if (!String.IsNullOrEmpty(zkArtAmbulantStationaer))
				{
					zkSchulungsart += " " + zkArtAmbulantStationaer;
				}

				// The assembled type text fills the remaining placeholders of the person text,
				// forming one sentence. For example, with only a follow-up choice, the inserted
				// part is the date text + " " + the wbInEiner text + " " + the follow-up text.
				zkErgebnis = ZeichenkettenErsetzung.ersetzeZeichenketteErsetzeUebrigePlatzhalter(zkSchulungsdurchfuehrung, zkSchulungsart);

				// Single/group and duration go in brackets. The space added afterwards separates
				// this sentence from the content list.
				String zkSchulungINcsKIG = holeBezeichnungArt();
				if (!String.IsNullOrEmpty(zkSchulungINcsKIG))
				{
					zkErgebnis += " (" + zkSchulungINcsKIG + ")";
				}
				zkErgebnis += " ";
			}

			// The content list gets a closing period and space. The recommendation follows
			// directly and may be empty.
			string zkSchulungsinhalt = holeBezeichnungSchulungsinhaltArztbrief();
			if (!String.IsNullOrEmpty(zkSchulungsinhalt))
			{
				zkErgebnis += zkSchulungsinhalt + ". ";
			}

			// No separator is added here, so the recommendation text sits right after the contents
			// or the education sentence.
			zkErgebnis += holeBezeichnungSchulungsempfehlung();

			// Both checks are needed: IsNullOrEmpty keeps Trim from running on null, and the
			// trimmed check drops remarks that are only whitespace.
			if (!String.IsNullOrEmpty(bemerkungen) && !String.IsNullOrEmpty(bemerkungen.Trim()))
			{
				zkErgebnis += "\r\n" + bemerkungen.Trim();
			}


			return zkErgebnis;
		}

		/// <summary>
		/// Chooses one dictionary key from the two recommendation flags and fills in the patient
		/// wording. Returns an empty string when neither flag is filled or when no key matches.
		/// </summary>
		private string holeBezeichnungSchulungsempfehlung()
		{
			string zkSchulungsempfehlung = String.Empty;
			string zkWoerterbucheintrag = String.Empty;
			// The four tests below exclude each other. Ja/Ja gives Beide, Nein/Nein gives
			// KeineArztbrief, Diabetes Ja with Hypertonie not Ja gives Diabetes, and the reverse
			// gives Hypertonie. A mix such as Hypertonie Nein with Diabetes unfilled matches none
			// of them.
			if (JaNein.istWertBefuellt(empfehlungHypertonieSchulung) || JaNein.istWertBefuellt(empfehlungDiabetesSchulung))
			{
				if (JaNein.istWertJa(empfehlungHypertonieSchulung) && JaNein.istWertJa(empfehlungDiabetesSchulung))
				{
					zkWoerterbucheintrag = "wbSchulungsempfehlungBeide";
				}

				if (JaNein.istWertNein(empfehlungHypertonieSchulung) && JaNein.istWertNein(empfehlungDiabetesSchulung))
				{
					zkWoerterbucheintrag = "wbSchulungsempfehlungKeineArztbrief";
				}

				if (!JaNein.istWertJa(empfehlungHypertonieSchulung) && JaNein.istWertJa(empfehlungDiabetesSchulung))
				{
					zkWoerterbucheintrag = "wbSchulungsempfehlungDiabetes";
				}

				if (JaNein.istWertJa(empfehlungHypertonieSchulung) && !JaNein.istWertJa(empfehlungDiabetesSchulung))
				{
					zkWoerterbucheintrag = "wbSchulungsempfehlungHypertonie";
				}

				// Only a matched key leads to text; an unmatched mix of filled and unfilled flags
				// gives no recommendation sentence.
				if (!String.IsNullOrEmpty(zkWoerterbucheintrag))
				{
					// Picks the patient wording from three keys according to the gender in
					// strktStammdaten, then inserts it into the chosen template.
					string zkPatient = strktStammdaten.geschlechtFaul.holeZeichenketteGeschlechtSozialabhaengigPatient(
						"wbSchulungsempfehlungErsetzungPatientDativ", "wbSchulungsempfehlungErsetzungPatientinDativ",
						"wbSchulungsempfehlungErsetzungPatientDiversDativ");
					zkSchulungsempfehlung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(zkWoerterbucheintrag, zkPatient);
				}
			}

			return zkSchulungsempfehlung;
		}

		/// <summary>
		/// Collects the letter wording of every content flag set to Ja, separated by commas. The
		/// order is whatever GetProperties returns, not the attribute's position.
		/// </summary>
		private string holeBezeichnungSchulungsinhaltArztbrief()
		{
			string zkSchulungsinhalt = String.Empty;
			string zkInhalte = String.Empty;
			int intAnzahl = 0;

			// The filter includes only properties carrying SchulungsinhaltAttribute. A flag
			// without it never reaches the letter, whatever its value.
			foreach (var tmpEigenschaft in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(SchulungsinhaltAttribute))))
			{
				// Direct cast; in this class every property with the content attribute is a
				// JaNein.
				var ja = (JaNein)tmpEigenschaft.GetValue(this, null);
				if (JaNein.istWertJa(ja))
				{
					var attribut = tmpEigenschaft.GetCustomAttribute<SchulungsinhaltAttribute>(true);
					if (attribut != null)
					{
						zkInhalte += !String.IsNullOrEmpty(zkInhalte) ? ", " : String.Empty;
						zkInhalte += attribut.bezeichnungArztbrief;
						intAnzahl++;
					}
				}
			}
			// The heading depends on the count. Two hits give the wbSchulungsinhalte text + ": A,
			// B", one hit gives the singular wbSchulungsinhalt, and none returns an empty string.
			if (!String.IsNullOrEmpty(zkInhalte))
			{
				zkSchulungsinhalt = SprachDateien.ladeZeichenKetten(intAnzahl > 1 ? "wbSchulungsinhalte" : "wbSchulungsinhalt") + ": " + zkInhalte;
			}

			return zkSchulungsinhalt;
		}

		/// <summary>
		/// Returns empty text when no person is chosen; otherwise the option builds its own wording
		/// from the patient data.
		/// </summary>
		private String holeBezeichnungGeschultePerson()
		{
			String zkBezeichnungGeschultePerson = String.Empty;
			if (geschultePerson != null)
			{
				zkBezeichnungGeschultePerson = geschultePerson.holeBezeichnungArztbrief(strktStammdaten);
			}
			return zkBezeichnungGeschultePerson;
		}

		/// <summary>
		/// Builds the bracket text from the single/group wording and the duration.
		/// </summary>
		private String holeBezeichnungArt()
		{
			String zkBezeichnungArt = String.Empty;
			if (artEinzelGruppe != null)
			{
				zkBezeichnungArt = artEinzelGruppe.holeBezeichnungArztbrief();
			}
			// A positive duration is appended after a comma, or on its own if there is no
			// single/group wording. For example, duration 3 after wording G gives "G, 3 " + the
			// plural unit + " " + the minutes text. Duration 1 uses the singular unit, and 0 or
			// less adds nothing.
			if (schulungsdauer > 0)
			{
				zkBezeichnungArt += !String.IsNullOrEmpty(zkBezeichnungArt) ? ", " : String.Empty;
				zkBezeichnungArt += schulungsdauer.ToString() + " ";
				zkBezeichnungArt += schulungsdauer > 1 ? SprachDateien.ladeZeichenKetten("wbEinheitSchulungPlural") : SprachDateien.ladeZeichenKetten("wbEinheitSchulung");
				zkBezeichnungArt += " " + SprachDateien.ladeZeichenKetten("wbSchulungDauerMinuten");
			}

			return zkBezeichnungArt;
		}

		/// <summary>
		/// Both flags receive the same Nein option, and each setter raises its change notice.
		/// </summary>
		public void setzeSchulungsempfehlungAufNein()
		{
			JaNein neuerWert = JaNein.holeOptionNein();
			empfehlungDiabetesSchulung = neuerWert;
			empfehlungHypertonieSchulung = neuerWert;
		}

		/// <summary>
		/// Returns one row per JaNein content flag, whatever its value. Each row holds the current
		/// value, the property name, the context-menu key, and the texts and position from the
		/// attribute.
		/// </summary>
		public SchulungsinhaltListe holeListeSchulungsinhalt()
		{
			var liSchulungsInhaltdatensaetze = new SchulungsinhaltListe();
			IEnumerable<PropertyInfo> eigenschaften = GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(SchulungsinhaltAttribute)));

			foreach (var aeigenschaft in eigenschaften)
			{
				// Only JaNein properties become rows, because wertSchulung is filled by casting
				// the property value.
				if (aeigenschaft.PropertyType == typeof(JaNein))
				{
					var schulungsinhalt = new Schulungsinhalt()
					{
						wertSchulung = (JaNein)(aeigenschaft.GetValue(this, null)),
						bezEigenschaft = aeigenschaft.Name
					};

					// Staus des Kontextmenüfeldes in Klasse vermerken
					if (Attribute.IsDefined(aeigenschaft, typeof(KontextmenueSchluesselAttribute)))
					{
						var kmSchluessel = aeigenschaft.GetCustomAttribute<KontextmenueSchluesselAttribute>(true);
						if (kmSchluessel != null)
						{
							schulungsinhalt.kontextmenuefeld = kmSchluessel.schluesselKontextmenue;
						}
					}

					// Aufnahme noch nicht in JaNein-Klasse erfolgt -> Somit muss Aufbau der Infos
					// per Attribut hier erfolgen
					if (Attribute.IsDefined(aeigenschaft, typeof(SchulungsinhaltAttribute)))
					{
						var attSchulungsinhalt = aeigenschaft.GetCustomAttribute<SchulungsinhaltAttribute>(true);
						if (attSchulungsinhalt != null)
						{
							schulungsinhalt.bezeichnungLang = attSchulungsinhalt.bezeichnungFormular;
							schulungsinhalt.bezeichnungKurz = attSchulungsinhalt.bezeichnungUebersicht;
							schulungsinhalt.reihenfolge = attSchulungsinhalt.Reihenfolge;
						}
					}

					// Rows are added in reflection order; reihenfolge carries the attribute's
					// position for callers that need a defined order.
					liSchulungsInhaltdatensaetze.Add(schulungsinhalt);
				}
			}
			return liSchulungsInhaltdatensaetze;
		}

		/// <summary>
		/// Works like holeListeSchulungsinhalt but keeps only one program group. Rows carry
		/// status-bar text instead of a short name.
		/// </summary>
		public SchulungsprogrammListe holeListeSchulungsprogramm(AuflistungenSchulung.Schulungsprogramm artSchulungsprogramm)
		{
			var liSchulungsprogrammdatensaetze = new SchulungsprogrammListe();
			// Compares each attribute's art with Equals. In this class, pädiatrisch yields eight
			// rows, internistisch eleven, gestation six and sonstige two.
			IEnumerable<PropertyInfo> eigenschaften =
				GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(SchulungsprogrammAttribute))
					&& ((SchulungsprogrammAttribute)Attribute.GetCustomAttribute(eig, typeof(SchulungsprogrammAttribute))).art.Equals(artSchulungsprogramm));

			foreach (var aeigenschaft in eigenschaften)
			{
				if (aeigenschaft.PropertyType == typeof(JaNein))
				{
					var schulungsprogramm = new Schulungsprogramm()
					{
						wertSchulung = (JaNein)(aeigenschaft.GetValue(this, null)),
						bezEigenschaft = aeigenschaft.Name
					};

					// Staus des Kontextmenüfeldes in Klasse vermerken
					if (Attribute.IsDefined(aeigenschaft, typeof(KontextmenueSchluesselAttribute)))
					{
						var kmSchluessel = aeigenschaft.GetCustomAttribute<KontextmenueSchluesselAttribute>(true);
						if (kmSchluessel != null)
						{
							schulungsprogramm.kontextmenuefeld = kmSchluessel.schluesselKontextmenue;
						}
					}

					// Aufnahme noch nicht in JaNein-Klasse erfolgt -> Somit muss Aufbau der Infos
					// per Attribut hier erfolgen
					if (Attribute.IsDefined(aeigenschaft, typeof(SchulungsprogrammAttribute)))
					{
						var attSchulungsprogramm = aeigenschaft.GetCustomAttribute<SchulungsprogrammAttribute>(true);
						if (attSchulungsprogramm != null)
						{
							schulungsprogramm.bezeichnungLang = attSchulungsprogramm.bezeichnungFormular;
							schulungsprogramm.statusBarText = attSchulungsprogramm.bezeichnungStatusBar;
							schulungsprogramm.reihenfolge = attSchulungsprogramm.Reihenfolge;
						}
					}

					liSchulungsprogrammdatensaetze.Add(schulungsprogramm);
				}
			}
			return liSchulungsprogrammdatensaetze;
		}
		/// <summary>
		/// Maps a bool to the single-letter overview value: true gives "j" and false gives "n".
		/// </summary>
		private string holeWertSchulungsuebersicht(bool istJa)
		{
			if (!istJa)
			{
				return "n";
			}
			else
			{
				return "j";
			}
		}

		/// <summary>
		/// Fills only missing values and keeps any that are present. The single/group option
		/// becomes the unknown option when none is set, and the education date becomes the
		/// examination date when none is given.
		/// </summary>
		protected override void setzeStandardwerte()
		{
			if (artEinzelGruppe == null)
			{
				artEinzelGruppe = SchulungGruppe.holeOptionUnbekannt();
			}

			if (!schulungsdatum.HasValue)
			{
				schulungsdatum = untersuchungsdatum;
			}
		}

		public static Schulung ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
		{
			return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<SchulungListe, Schulung>(stamm, datum, signatur);
		}

		/// <summary>
		/// Picks the loader according to how the letter collects data.
		/// </summary>
		public static Schulung ladeDatensatzArztbrief(Stamm stamm, DateTime datum, bool istAggregiert)
		{
			Schulung tmpSchulung = null;
			// An aggregated letter loads the record by patient number and exact date.
			if (istAggregiert)
			{
				tmpSchulung = DatenbehaelterUntersuchungsdaten.ladeDatensatz<SchulungListe,
					Schulung>(stamm.patnummer, datum);
			}
			else
			{
				// Otherwise the ladedatensatzumgebung procedure is called with
				// UMGEBUNGTAGEARZTBRIEF passed as the text "30".
				tmpSchulung = DatenbehaelterUntersuchungsdaten.ladeDatensatz<SchulungListe,
					Schulung>(stamm.patnummer, datum, String.Empty, "ladedatensatzumgebung", UMGEBUNGTAGEARZTBRIEF.ToString());
			}
			return tmpSchulung;
		}

		/// <summary>
		/// Loads the patient's records as a list through the procedure named in
		/// BEZEICHNUNGVFPFUNKTIONSCHULUEBERSICHT.
		/// </summary>
		public static SchulungListe ladeSchulungenUebersicht(int patNum)
		{
			return DatenbehaelterUntersuchungsdaten.ladeDatensatzListe<SchulungListe, Schulung>(patNum, BEZEICHNUNGVFPFUNKTIONSCHULUEBERSICHT);
		}

		public static bool istDatensatzVorhanden(int patNum, DateTime datum)
		{
			return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<SchulungListe, Schulung>(patNum, datum);
		}

		public static void speichereDatensatz(Schulung datensatz)
		{
		}

		/// <summary>
		/// These overloads hide base members with new. The first two only fill in an empty path and
		/// then the default procedure name speicheredatensatz.
		/// </summary>
		public static new void speichereSchulung(Schulung schulung, BlutzuckerMessgeraet bzMessgeraet)
		{
			speichereSchulung(schulung, bzMessgeraet, String.Empty);
		}

		public static new void speichereSchulung(Schulung schulung, BlutzuckerMessgeraet bzMessgeraet, string pfad)
		{
			speichereSchulung(schulung, bzMessgeraet, pfad, "speicheredatensatz");
		}

		/// <summary>
		/// Saves the record, and a meter record if one is given, as a single XML package in one
		/// storage call.
		/// </summary>
		public static new void speichereSchulung(Schulung schulung, BlutzuckerMessgeraet bzMessgeraet, string pfad, string vfpMethode)
		{
			// Writes into the caller's object: an empty education date becomes the examination
			// date before serialising.
			if (!schulung.schulungsdatum.HasValue)
			{
				schulung.schulungsdatum = schulung.untersuchungsdatum;
			}

			// The container serialises the record to XML in xmlAustausch.
			DatenbehaelterDBF<SchulungListe, Schulung> gefuelltesSpeicherobjekt = DatenbehaelterUntersuchungsdaten.erstelleBehalterSpeicherung<SchulungListe, Schulung>(schulung, pfad, vfpMethode, String.Empty);

			//'XmlDocument (txtXmlGesamtpaket) mit Infos füllen
			var xmlGesamtpaket = new XmlDocument();
			// That XML is parsed so a second record can be appended before saving.
			xmlGesamtpaket.LoadXml(gefuelltesSpeicherobjekt.xmlAustausch);

			// Without a meter record the XML is simply parsed and written back unchanged.
			if (bzMessgeraet != null)
			{
				// The meter record is wrapped in a one-element list so the list serialiser
				// produces its XML, which fuegeXMLAn then joins to the package.
				var kontaktInformationen = new DatenbehaelterDBF<BlutzuckerMessgeraetListe, BlutzuckerMessgeraet>();
				var liBzMessgeraet = new BlutzuckerMessgeraetListe { bzMessgeraet };
				kontaktInformationen.erstelleZuSpeicherndeZeichenkette(liBzMessgeraet);
				var xmlKontaktinformationen = new XmlDocument();
				xmlKontaktinformationen.LoadXml(kontaktInformationen.xmlAustausch);

				xmlGesamtpaket = fuegeXMLAn(xmlGesamtpaket, xmlKontaktinformationen);
			}

			// Writing the merged XML back before speichereDaten is what puts the meter data into
			// the stored package. Saving first would store the education record alone.
			gefuelltesSpeicherobjekt.xmlAustausch = xmlGesamtpaket.OuterXml;
			//' Daten speichern
			gefuelltesSpeicherobjekt.speichereDaten();
		}

		public static void aendereUntersuchungsdatum(Schulung datensatz)
		{
			DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<SchulungListe,
				Schulung>(datensatz);
		}

		/// <summary>
		/// Deletion is done by saving: a new, empty education record with the same patient number
		/// and date is stored together with the meter record loaded for that date. Setting
		/// datumOriginal to the date in both records tells storage which existing entry to address.
		/// If no meter record exists for that date, only the empty education record is stored.
		/// </summary>
		public static new void loescheSchulung(BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten)
		{
			var tmpPatNum = tmpBasisUntersuchungsdaten.patnummer;
			var tmpUntDat = tmpBasisUntersuchungsdaten.untersuchungsdatum;
			var zBlutzuckerMessgeraet = DatenbehaelterUntersuchungsdaten.ladeDatensatz<BlutzuckerMessgeraetListe,
				BlutzuckerMessgeraet>(tmpPatNum, tmpUntDat);
			if (zBlutzuckerMessgeraet != null)
			{
				zBlutzuckerMessgeraet.datumOriginal = tmpUntDat;
			}
			// vorname and nachname come from the meter record through ?. and stay null when none
			// was loaded.
			var tmpSchulung = new Schulung(tmpPatNum, tmpUntDat)
			{
				datumOriginal = tmpUntDat,
				vorname = zBlutzuckerMessgeraet?.vorname,
				nachname = zBlutzuckerMessgeraet?.nachname
			};
			speichereSchulung(tmpSchulung, zBlutzuckerMessgeraet);
		}

		#endregion
	}
}
