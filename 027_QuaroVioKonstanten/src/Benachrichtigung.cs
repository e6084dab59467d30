/*
 * Maps symbolic upper-case names to short key strings that stand in for message, label and
 * fragment text. The texts cover login, user administration, imports, backups, installation,
 * licensing, statistics bands and custom masks. Every member is a public const string, so the
 * values are compiled into each referencing assembly; an assembly that was not rebuilt keeps using
 * the old value. There are no methods, no mutable state and no required call order. Most values
 * start with "wb", a few with "Wb", "Stl", "vkt", "reg" or "zkfrm", and a field's name and its
 * value do not always use the same wording, so trace text by the value rather than the name.
 */
namespace QuaroVio.Konstanten {
	/// <summary>
	/// Holds only constants, so there is nothing to construct or initialise. Being neither static
	/// nor sealed, the class can still be instantiated or derived from, but each constant is
	/// reached through the type name, such as Benachrichtigung.FEHLER.
	/// </summary>
	public class Benachrichtigung {

		/// <summary>
		/// Login prompts come in pairs: a plain name and a name ending in UEBER, and each pair
		/// holds two different keys. The wording can drift between name and value:
		/// BENUTZERLEERUEBER yields "wbMeldungBenutzernameLeer", and
		/// BENUTZERNAMEODERPASSWORTFALSCHUEBER yields a key about invalid access data.
		/// </summary>
		public const string BENUTZERNAMENICHTANGEGEBEN = "wbMeldungBenutzernameNichtAngegeben";
		public const string BENUTZERLEERUEBER = "wbMeldungBenutzernameLeer";
		public const string PASSWORTFALSCH = "wbMeldungPasswortFalsch";
		public const string PASSWORTFALSCHUEBER = "wbMeldungPasswortFalschUeber";
		public const string BENUTZERNAMEODERPASSWORTFALSCH = "wbMeldungBenutzernameOderPasswortFalsch";
		public const string BENUTZERNAMEODERPASSWORTFALSCHUEBER = "wbMeldungZugangsdatenUngueltig";

		/// <summary>
		/// Empty-password pair with the same plain and UEBER split as above. The plain name holds
		/// the key ending in "Kein" and the UEBER name the key ending in "Leer", so swapping the
		/// two names changes which text is resolved.
		/// </summary>
		public const string PASSWORTLEER = "wbMeldungPasswortKein";
		public const string PASSWORTLEERUEBER = "wbMeldungPasswortLeer";

		/// <summary>
		/// Keys about processing a file, failed processing of a file or in general, and a lock
		/// notice. The two failure names differ only by DATEI, and only the file variant's value
		/// carries the "wbMeldung" prefix.
		/// </summary>
		public const string MELDUNGBEARBEITEDATEI = "wbMeldungDateiBearbeiten";
		public const string MELDUNGVERARBEITUNGDATEIFEHLGESCHLAGEN = "wbMeldungVerarbeitungDateiFehlgeschlagen";
		public const string MELDUNGVERARBEITUNGFEHLGESCHLAGEN = "wbVerarbeitungFehlgeschlagen";
		public const string SPERRMELDUNG = "wbMeldungSperrung";

		/// <summary>
		/// Gendered word forms: the trailing letter of the field name marks the variant (D, M, W).
		/// Patient has three forms and physician two. Nothing in this class picks a variant; the
		/// choice belongs to whatever code reads these constants.
		/// </summary>
		public const string PATIENTD = "wbPatientDiversArtikel";
		public const string PATIENTM = "wbPatientDer";
		public const string PATIENTW = "wbPatientinDie";
		public const string ARZTM = "wbArztDer";
		public const string ARZTW = "wbAerztinDie";

		/// <summary>
		/// Search-result wording split by count and by subject. Singular, plural and none forms
		/// exist for patients; the data-record keys have singular and plural forms.
		/// PATIENTENDATENSAETZEGEFUNDEN and PATIENTDATENSAETZEGEFUNDEN differ only by "EN" in the
		/// name and hold different values, so check the exact name when referencing one.
		/// </summary>
		public const string PATIENTGEFUNDEN = "wbMeldungPatientGefunden";
		public const string PATIENTENGEFUNDEN = "wbMeldungPatientenGefunden";
		public const string PATIENTENGEFUNDENKEINE = "wbMeldungPatientenGefundenKeine";
		public const string PATIENTENDATENSAETZEGEFUNDEN = "wbMeldungPatientenDatensaetzeGefunden";
		public const string PATIENTDATENSATZGEFUNDEN = "wbMeldungPatientDatensatzGefunden";
		public const string PATIENTDATENSAETZEGEFUNDEN = "wbMeldungPatientDatensaetzeGefunden";

		/// <summary>
		/// Seven meal slots, three of them numbered snacks, followed by four time-of-day words.
		/// SPAET holds a key ending in "Minuskel", unlike its three siblings, so its value cannot
		/// be derived from the name pattern.
		/// </summary>
		public const string FRUEHSTUECK = "wbFruehstueck";
		public const string ZWISCHENMAHLZEIT1 = "wbZwischenmahlzeit1";
		public const string ZWISCHENMAHLZEIT2 = "wbZwischenmahlzeit2";
		public const string ZWISCHENMAHLZEIT3 = "wbZwischenmahlzeit3";
		public const string MITTAGESSEN = "wbMittagessen";
		public const string ABENDESSEN = "wbAbendessen";
		public const string SPAETMAHLZEIT = "wbSpaetmahlzeit";
		public const string MORGENS = "wbMorgens";
		public const string MITTAGS = "wbMittags";
		public const string ABENDS = "wbAbends";
		public const string SPAET = "wbSpaetMinuskel";

		/// <summary>
		/// User-administration prompts: duplicate user, delete confirmation, password-change field
		/// checks, rights conflicts and deleting one's own account. The three empty-field keys
		/// (current, new 1, new 2) are separate entries, one per password box.
		/// </summary>
		public const string BENUTZEREXISTIERT = "wbMeldungBenutzerExistiert";
		public const string BENUTZERLOESCHENFRAGE = "wbMeldungBenutzerLoeschen";
		public const string PASSWORTNEUFALSCH = "wbMeldungPasswortNeuFalsch";
		public const string PASSWORTAKTUELLLEER = "wbMeldungPasswortAktuellLeer";
		public const string PASSWORTNEU1LEER = "wbMeldungPasswortNeu1Leer";
		public const string PASSWORTNEU2LEER = "wbMeldungPasswortNeu2Leer";
		public const string RECHTEKONFLIKT = "wbMeldungRechteKonflikt";
		public const string RECHTEERSTERANWENDER = "wbMeldungRechteErsterAnwender";
		public const string BENUTZEREIGENLOESCHEN = "wbMeldungBenutzerEigenLoeschen";

		/// <summary>
		/// Recipient and payer messages, each search result with a single and a "Mehrere" variant,
		/// plus delete confirmations for recipients, payers, unit definitions and structure-quality
		/// entries. The last entry concerns a duplicate date among structure-quality entries.
		/// </summary>
		public const string EMPFAENGERGEFUNDEN = "wbMeldungEmpfaengerGefunden";
		public const string EMPFAENGERGEFUNDENMEHRERE = "wbMeldungEmpfaengerGefundenMehrere";
		public const string KOSTENTRAEGERGEFUNDEN = "wbMeldungKostentraegerGefunden";
		public const string KOSTENTRAEGERGEFUNDENMEHRERE = "wbMeldungKostentraegerGefundenMehrere";
		public const string EMPFAENGERGAUSWAEHLEN = "wbMeldungEmpfaengerAuswaehlen";
		public const string MELDUNGLOESCHENEMPFAENGER = "wbMeldungLoeschenEmpfaenger";
		public const string MELDUNGLOESCHENKOSTENTRAEGER = "wbMeldungLoeschenKostentraeger";
		public const string MELDUNGLOESCHENEINHEITENDEFINITION = "wbMeldungEinheitendefinitionLoeschen";
		public const string MELDUNGLOESCHENSTRUKTURQUALITAET = "wbMeldungStrukturqualitaetLoeschen";
		public const string MELDUNGSTRUKTURQUALITAETDOPPELT = "wbMeldungStrukturqualitaetDatumDoppelt";

		/// <summary>
		/// Generic abort message. A separate general abort question appears later under
		/// MELDUNGABBRUCHNACHFRAGEALLGEMEIN with a different key.
		/// </summary>
		public const string MELDUNGABBRUCH = "wbMeldungAbbruch";

		/// <summary>
		/// One key per password-complexity rule, five in all: minimum length, upper case, lower
		/// case, special character and digit. No length or character set is held here; the
		/// constants carry only the keys for the rule texts.
		/// </summary>
		public const string KOMPLEXITAETPASSWORTMINDESTLAENGE = "wbPasswortKomplexitaetMindestlaenge";
		public const string KOMPLEXITAETPASSWORTGROSSBUCHSTABE = "wbPasswortKomplexitaetGrossbuchstabe";
		public const string KOMPLEXITAETPASSWORTKLEINBUCHSTABE = "wbPasswortKomplexitaetKleinbuchstabe";
		public const string KOMPLEXITAETPASSWORTSONDERZEICHEN = "wbPasswortKomplexitaetSonderzeichen";
		public const string KOMPLEXITAETPASSWORTZIFFER = "wbPasswortKomplexitaetZiffer";

		/// <summary>
		/// Prompts and notices for importing prepared pump data and its interplay with the insulin
		/// therapy already recorded. The names are long because they encode the dialog path. For
		/// example, the "NachfrageKeineInsulintherapieAktivieren" base key has two further
		/// variants, one with "ImportEmpfohlen" and one with "KeinImport".
		/// </summary>
		public const string IMPORTPUMPENDATENAUFBEREITETIMPORTPUMPENMASKE = "wbImportPumpendatenAufbereitetImportPumpenmaske";
		public const string IMPORTPUMPENDATENAUFBEREITETNACHFRAGEKEINEINSULINTHERAPIEAKTIVIEREN = "wbImportPumpendatenAufbereitetNachfrageKeineInsulintherapieAktivieren";
		public const string IMPORTPUMPENDATENAUFBEREITETNACHFRAGEKEINEINSULINTHERAPIEAKTIVIERENIMPORTEMPFOHLEN = "wbImportPumpendatenAufbereitetNachfrageKeineInsulintherapieAktivierenImportEmpfohlen";
		public const string IMPORTPUMPENDATENAUFBEREITETNACHFRAGEKEINEINSULINTHERAPIEAKTIVIERENKEINIMPORT = "wbImportPumpendatenAufbereitetNachfrageKeineInsulintherapieAktivierenKeinImport";
		public const string IMPORTPUMPENDATENAUFBEREITETMELDUNGIMPORTPUMPENMASKENICHTMOEGLICH = "wbImportPumpendatenAufbereitetMeldungImportPumpenmaskeNichtMoeglich";
		public const string IMPORTPUMPENDATENAUFBEREITETMELDUNGIMPORTBISHERIGETHERAPIENICHTMOEGLICH = "wbImportPumpendatenAufbereitetMeldungImportBisherigeTherapieNichtMoeglich";
		public const string IMPORTPUMPENDATENAUFBEREITETMELDUNGIMPORTNICHTMOEGLICH = "wbImportPumpendatenAufbereitetMeldungImportNichtMoeglich";
		/// <summary>
		/// The field name says MELDUNG while the value says "Nachfrage"; any lookup receives the
		/// value exactly as written.
		/// </summary>
		public const string IMPORTPUMPENDATENAUFBEREITETMELDUNGBASALRATENIMPORTEMPFOHLEN = "wbImportPumpendatenAufbereitetNachfrageBasalratenImportEmpfohlen";
		public const string IMPORTPUMPENDATENAUFBEREITETMELDUNGINSULINDATENKEINIMPORT = "wbImportPumpendatenAufbereitetMeldungInsulindatenKeinImport";
		/// <summary>
		/// Therapy-state notices and additional option texts for the pump import. The two
		/// INSULINTHERAPIEBISHER names differ by "EMPFOHLEN" and map to separate keys.
		/// </summary>
		public const string INSULINTHERAPIEBISHERKEINEGESETZT = "wbInsulintherapieBisherKeineGesetzt";
		public const string INSULINTHERAPIEBISHEREMPFOHLENKEINEGESETZT = "wbInsulintherapieBisherEmpfohlenKeineGesetzt";
		public const string IMPORTPUMPENDATENAUFBEREITETZUSATZINSULINTHERAPIE = "wbImportPumpendatenAufbereitetZusatzInsulintherapie";
		public const string IMPORTPUMPENDATENAUFBEREITETZUSATZIMPORTEMPFOHLENETHERAPIE = "wbImportPumpendatenAufbereitetZusatzImportEmpfohleneTherapie";
		public const string IMPORTPUMPENDATENAUFBEREITETZUSATZINSULINTHERAPIEBESTEHENDLOESCHEN = "wbImportPumpendatenAufbereitetZusatzInsulinhterapieBestehendLoeschen";
		/// <summary>
		/// Letter-recipient salutation has four variants: diverse, male, female and unknown. The
		/// unknown variant is a separate key rather than an empty value.
		/// </summary>
		public const string EMPFAENGERANREDEDIVERS = "wbArztbriefempfaengerAnredeDivers";
		public const string EMPFAENGERANREDEM = "wbArztbriefempfaengerAnredeM";
		public const string EMPFAENGERANREDEW = "wbArztbriefempfaengerAnredeW";
		public const string EMPFAENGERANREDEUNBEKANNT = "wbArztbriefempfaengerAnredeUnbekannt";
		/// <summary>
		/// Short date and time-range fragments (on, in the period from, to, from) and salutations.
		/// They are meant to be joined with other text; none is a full sentence.
		/// </summary>
		public const string AMZEITLICH = "wbAmZeit";
		public const string ZEITRAUMIMVON = "wbZeitraumImVon";
		public const string BIS = "wbBis";
		public const string VON = "wbVon";
		public const string AKTUELLEUNTERSUCHUNG = "wbAktuelleUntersuchung";
		public const string ANREDEFRAU = "wbAnredeFrau";
		public const string ANREDEHERR = "wbAnredeHerr";

		/// <summary>
		/// Subject-line variants for a letter, keyed by the trailing M, W or D of the value. The
		/// field names use word forms instead of those letters.
		/// </summary>
		public const string OBIGERPATIENT = "wbArztbriefBetreffM";
		public const string OBIGEPATIENTIN = "wbArztbriefBetreffW";
		public const string OBIGEPERSON = "wbArztbriefBetreffD";
		/// <summary>
		/// The message and the plain label about competing entries are distinct keys; the names
		/// differ by the leading MELDUNG, and the values differ by the "wbMeldung" prefix.
		/// </summary>
		public const string MELDUNGKONKURRIERNDEEINTRAEGE = "wbMeldungEintraegeKonkurrierend";

		public const string KONKURRIERNDEEINTRAEGE = "wbEintraegeKonkurrierend";


		/// <summary>
		/// Backup and anonymous export labels, default file-name keys and three disk-space levels:
		/// sufficient, warning and low. Only the keys for those levels are held here; no size
		/// threshold appears in this class.
		/// </summary>
		public const string BESCHRIFTUNGSICHERUNG = "wbDatensicherung";
		public const string BESCHRIFTUNGANONYM = "wbDatenexportBenchmarking";
		public const string NAMESICHERUNG = "wbNameSicherung";
		public const string DATENSICHERUNGWIRDERSTELLT = "wbDatensicherungWirdErstellt";
		public const string NAMEEXPORTDATEIBENCHMARKING = "wbNameExportdateiBenchmarking";
		public const string SPEICHERPLATZGENUEGEND = "wbSpeicherplatzGenuegend";
		public const string SPEICHERPLATZWARNUNG = "wbSpeicherplatzWarnung";
		public const string SPEICHERPLATZWENIG = "wbSpeicherplatzWenig";

		/// <summary>
		/// Error keys followed by genitive word forms for recipient, payer, patient and photo
		/// documentation. The genitive forms can be dropped into a sentence such as an error about
		/// creating a new entry; FEHLERNEUANLEGENFEMININ covers feminine nouns.
		/// </summary>
		public const string FEHLER = "wbFehler";
		public const string FEHLERNEUANLEGEN = "wbMeldungFehlerNeuAnlegen";
		public const string FEHLERNEUANLEGENFEMININ = "wbMeldungFehlerNeuAnlegenFeminin";
		public const string FEHLERDATENLADEN = "wbMeldungFehlerDatenLaden";
		public const string EMPFAENGERGENITIV = "wbArztbriefempfaengerGenitiv";
		public const string KOSTENTRAEGERGENITIV = "wbKostentraegerGenitiv";
		public const string PATIENTGENITIV = "wbPatientGenitiv";
		public const string FOTODOKUMENTATIONGENITIV = "wbFotodokumentationGenitiv";

		/// <summary>
		/// Dialog captions for question, warning and information. The three names share a suffix
		/// and differ only in the leading word.
		/// </summary>
		public const string FRAGEDPV = "wbFrageDPV";
		public const string WARNUNGDPV = "wbWarnungDPV";
		public const string INFORMATIONDPV = "wbInformationDPV";

		/// <summary>
		/// Key for leaving the current mask, for example as a confirmation text.
		/// </summary>
		public const string MASKEVERLASSEN = "wbMaskeVerlassen";

		/// <summary>
		/// Male and female letter-recipient forms; unlike the salutation keys above, there is no
		/// diverse or unknown variant here.
		/// </summary>
		public const string ARZTBRIEFEMPFAENGERM = "wbArztbriefempfaengerM";
		public const string ARZTBRIEFEMPFAENGERW = "wbArztbriefempfaengerW";

		/// <summary>
		/// Fragments for patient header lines: birth date, "since", page, master data and a
		/// placeholder for text that cannot be determined. ZEICHENKETTENICHTERUIERBAR holds
		/// "wbUnklar", which shares no wording with its name.
		/// </summary>
		public const string GEBORENAM = "wbGeborenAm";
		public const string SEIT = "wbSeit";
		public const string SEITE = "wbSeite";
		public const string STAMMDATEN = "wbStammdaten";
		public const string ZEICHENKETTENICHTERUIERBAR = "wbUnklar";

		/// <summary>
		/// Missing-input label and its message counterpart.
		/// </summary>
		public const string FEHLENDEEINGABE = "wbEingabeFehlend";
		public const string MELDUNGFEHLENDEEINGABE = "wbMeldungEingabeFehlend";

		/// <summary>
		/// Install, uninstall and update results. Each success key has an Info companion, giving a
		/// short and a longer text for the same outcome; the abort key has no companion.
		/// </summary>
		public const string MELDUNGINSTALLATIONABBRUCH = "wbInstAbbrechen";
		public const string MELDUNGINSTALLATIONERFOLGREICH = "wbInstInstallationErfolgreich";
		public const string MELDUNGDEINSTALLATIONERFOLGREICH = "wbInstDeInstallationErfolgreich";
		public const string MELDUNGINSTALLATIONERFOLGREICHINFO = "wbInstInstallationErfolgreichInfo";
		public const string MELDUNGDEINSTALLATIONERFOLGREICHINFO = "wbInstDeInstallationErfolgreichInfo";
		public const string MELDUNGUPDATEERFOLGREICH = "wbInstUpdateErfolgreich";
		public const string MELDUNGUPDATEERFOLGREICHINFO = "wbInstUpdateErfolgreichInfo";

		/// <summary>
		/// File-type filter keys for dialogs. The values contain no wildcards or separators, so
		/// they are not dialog filter patterns themselves; the key for the card-reader library,
		/// FILTERCTAPIDLL, uses a "wbLesegeraet" value instead of "wbFilter".
		/// </summary>
		public const string FILTERSICHERUNGDPV = "wbFilterSicherungDPV";
		public const string FILTERPATIENTENTRANSFERDPV = "wbFilterPatiententransferDPV";
		public const string FILTERCGMDATEN = "wbFilterCGM";
		public const string FILTERCOACHEXPORTDATEI = "wbFilterCOACHExportdatei";
		public const string FILTERCTAPIDLL = "wbLesegeraetCTAPIDLL";
		public const string FILTERXML = "wbFilterXmlDatei";
		public const string FILTERXSLT = "wbFilterXsltDatei";
		public const string FILTERCSV = "wbFilterCSVDatei";
		public const string FILTERBRIEFKOPFDPV = "wbFilterBriefkopfDPV";

		/// <summary>
		/// Restore-during-update, licence, trial-period and signature messages. The name
		/// FILTERSIGNATURDPV holds "wbSignaturDatei" without the "Filter" wording used by the
		/// filter block above.
		/// </summary>
		public const string MELDUNGSICHERUNGUPDATE = "wbDatensicherungZurueckspielenUpdate";
		public const string MELDUNGSIGNATURVORHANDEN = "wbLizenzvertragSignaturDa";
		public const string LIZENZVERTRAGTESTPERIODEUEBERSCHRITTEN = "wbLizenzvertragTestperiodeUeberschritten";
		public const string TESTPERIODEUEBERSCHRITTEN = "wbTestperiodeUeberschritten";
		public const string MELDUNGLIZENZVERTRAGANZAHLTAGETESTEN= "wbMeldungLizenzvertragAnzahlTageTesten";
		public const string FILTERSIGNATURDPV = "wbSignaturDatei";
		public const string FILTERANWENDUNG = "wbFilterAnwendung";
		public const string MELDUNGSIGNATURNICHTAKTIVIERBAR = "wbSignaturNichtAktivierbar";

		public const string MELDUNGLIZENZVERTRAGDEMO = "wbLizenzvertragDemoZustimmen";

		/// <summary>
		/// Labels for urine ketone, urine glucose, weight and BMI. Weight and BMI each have a
		/// separate discharge variant.
		/// </summary>
		public const string KETON = "wbKeton";
		public const string URINZUCKER = "wbUrinzucker";
		public const string GEWICHT = "wbGewicht";
		public const string GEWICHTENTLASSUNG = "wbGewichtEntlassung";
		public const string BMI = "wbBodyMassIndexKurz";
		public const string BMIENTLASSUNG = "wbBodyMassIndexKurzEntlassung";

		/// <summary>
		/// Percentile abbreviation and the long labels for the two Tanner staging scales.
		/// </summary>
		public const string PERZENTILKURZ = "wbPerzentilKurz";
		public const string TANNERBRUST = "wbTannerstadiumBrustLang";
		public const string TANNERGENITAL = "wbTannerstadiumGenitalienLang";

		/// <summary>
		/// Letterhead import success key and chart profile labels. Only profiles 1, 2, 4 and 6 have
		/// keys here.
		/// </summary>
		public const string MELDUNGBRIEFKOPFIMPORTERFOLGREICH = "wbBriefkopfInternImportErfolgreich";
		public const string GRAFIKPROFIL1 = "wbGrafikProfil1";
		public const string GRAFIKPROFIL2 = "wbGrafikProfil2";
		public const string GRAFIKPROFIL4 = "wbGrafikProfil4";
		public const string GRAFIKPROFIL6 = "wbGrafikProfil6";

		/// <summary>
		/// Percentile, export, abort-question and probable-duplicate-patient messages, followed by
		/// the start of the import protocol keys.
		/// </summary>
		public const string MELDUNGPERZENTIL = "wbMeldungPerzentil";
		public const string MELDUNGEXPORTNICHTANONYM = "wbMeldungExportNichtAnonym";
		public const string MELDUNGEXPORTNICHTDATENBANK = "wbMeldungExportNichtDatenbank";
		public const string MELDUNGABBRUCHNACHFRAGEALLGEMEIN = "wbMeldungAbbruchAllgemeinNachfrage";
		public const string MELDUNGPATIENTENIDENTISCHWAHRSCHEINLICHKEIT = "wbMeldungPatientenIdentischWahrscheinlichkeit";
		public const string PROTOKOLLGESTARTET = "wbProtokollGestartet";
		public const string PROTOKOLLEINSEHEN = "wbMeldungImportAbgeschlossenProtokoll";
		public const string IMPORTBEENDET = "wbImportBeendet";
		public const string PATIENTENIMPORT = "wbImportPatientendaten";

		/// <summary>
		/// Import-protocol vocabulary: client version, date and time, data-adjustment categories,
		/// archive and import counts, and how each patient was placed (new, found, assigned by
		/// hand). The conflict keys separate keeping the existing value from replacing it.
		/// </summary>
		public const string VERSIONCLIENT = "wbVersionClient";
		public const string DATUM = "wbDatum";
		public const string UHRZEIT = "wbUhrzeit";
		public const string DATENANPASSUNGSONSTIGE = "wbDatenanpassungenSonstige";
		public const string DATENANPASSUNGEMPFAENGER = "wbArztbriefempfaengerAnpassen";
		public const string DATENANPASSUNGBETREUENDEAERZTE = "wbArztBetreuenderPluralAnpassung";
		public const string DATENANPASSUNGKOSTENTRAEGER = "wbKostentraegerAnpassen";
		public const string DATENUEBERNAHME = "wbDatenUebernahme";
		public const string PATIENTENINARCHIVENTHALTEN = "wbPatientenImArchivEnthalten";
		public const string PATIENTENIMPORTIERTE = "wbPatientenImportierte";
		public const string PATIENTWIRDIMPORTIERT = "wbMeldungPatientWirdImportiert";
		public const string IMPORTEINORDNUNGDATENBANK = "wbImportEinordnungDatenbank";
		public const string PATIENT = "wbPatient";
		public const string NEUINDATENBANK = "wbNeuInDatenbank";
		public const string MELDUNGPATIENTINDATENBANKGEFUNDEN = "wbMeldungPatientInDatenbankGefunden";
		public const string MELDUNGPATIENTMANUELLZUGEORDNET = "wbMeldungPatientManuellZugeordnet";
		public const string MELDUNGDATENABGLEICH = "wbDatenabgleich";
		public const string MELDUNGWARNUNGDATENKONFLIKT = "wbMeldungWarnungImportDatenKonflikt";
		public const string MELDUNGIMPORTDATENANGEGLICHEN = "wbMeldungImportAngeglichen";
		public const string MELDUNGIMPORTBESTEHENDERWERT = "wbMeldungImportBestehendBeibehalten";
		public const string MELDUNGIMPORTERSETZERWERT = "wbMeldungImportBestehendErsetzen";
		public const string MELDUNGPROTOKOLLBEENDETZEIT = "wbMeldungImportAbgeschlossenProtokollZeit";
		/// <summary>
		/// Validation messages for one export path and its entry, examination, date-order and
		/// diabetes-type checks. MELDUNGEXPORTPFADFEHLT sits among them but holds a general
		/// export-path key.
		/// </summary>
		public const string MELDUNGEMILDMPPFADFEHLT = "wbMeldungEmilDMPPfadFehlt";
		public const string MELDUNGEMILDMPPFADEXISTIERTNICHT = "wbMeldungEmilDMPPfadExistiertNicht";
		public const string MELDUNGEXPORTPFADFEHLT = "wbMeldungPfadExportFehlt";
		public const string MELDUNGEMILDMPDMPEINTRITTFEHLT = "wbMeldungEmilDMPDmpEintrittFehlt";
		public const string MELDUNGEMILDMPKEINEUNTERSUCHUNG = "wbMeldungEmilDMPDmpKeineUntersuchung";
		public const string MELDUNGEMILDMPDMPVOREINTRITT = "wbMeldungEmilDMPDmpVorEintritt";
		public const string MELDUNGEMILDMPDIABTYPFALSCH = "wbMeldungEmilDMPDiabTypFalsch";
		public const string MELDUNGEMILDMPDIABTYP3 = "wbMeldungEmilDMPDiabTyp3";
		/// <summary>
		/// Plural of data record, then signature-related messages for backups, demo mode, an
		/// already present signature, desktop icon and shortcut.
		/// </summary>
		public const string DATENSATZMEHRZAHL = "wbDatensatzMehrzahl";
		public const string MELDUNGDATENSICHERUNGFREMDESIGNATUR = "wbMeldungDatensicherungFremdeSignatur";
		public const string MELDUNGSIGNATURHINZUFUEGENDEMO = "wbMeldungSignaturHinzufuegenDemo";
		public const string MELDUNGSIGNATURHINZUFUEGENSCHONDA = "wbMeldungSignaturHinzufuegenSchonDa";
		public const string MELDUNGDESKTOPICONSIGNATUR = "wbMeldungDesktopIconSignatur";
		/// <summary>
		/// The value contains the non-ASCII letter "ü", so the source file's encoding has to keep
		/// that character for the key to stay unchanged.
		/// </summary>
		public const string VERKNUEPFUNGSIGNATUR = "wbMeldungVerknüpfungDPVSignatur";
		/// <summary>
		/// Unknown start-parameter message, then signature-mismatch messages for restoring backups.
		/// </summary>
		public const string MELDUNGUEBERGABEPARAMETERUNBEKANNT = "wbMeldungUebergabeParameterUnbekannt";
		public const string MELDUNGDATENSICHERUNGANDERESIGNATUR = "wbMeldungDatensicherungAndereSignatur";
		public const string MELDUNGSIGNATURUNBEKANNT = "wbMeldungSignaturUnbekannt";
		/// <summary>
		/// Column and field labels for data descriptions: fields, missing captions, sex, diabetes
		/// type, age, diabetes duration, unused field and table description.
		/// </summary>
		public const string FELDER = "wbFelder";
		public const string BESCHRIFTUNGENNICHTVERFUEGBAR = "wbMeldungBeschriftungenNichtVorhanden";
		public const string GESCHLECHT = "wbGeschlecht";
		public const string DIABETESTYP = "wbDiabetestyp";
		public const string ALTER = "wbAlter";
		public const string DIABETESDAUER = "wbDiabetesDauer";
		public const string FELDNICHTVERWENDET = "wbFeldNichtVerwendet";
		public const string TABELLENBESCHREIBUNG = "wbTabellenBeschreibung";
		/// <summary>
		/// Insulin message and lower-case previous and recommended therapy words; both therapy
		/// values end in "Minuskel", like SPAET above.
		/// </summary>
		public const string MELDUNGINSULIN = "wbMeldungInsulin";
		public const string THERAPIEBISHER = "wbTherapieBisherMinuskel";
		public const string THERAPIEEMPFOHLEN = "wbTherapieEmpfohlenMinuskel";
		public const string FRUEHEREEINTRAGUNGEN = "wbFruehereEintragungen";

		/// <summary>
		/// Message for a date string that could not be parsed.
		/// </summary>
		public const string MELDUNGFUZZYDATUMPARSEFEHLER = "wbMeldungFuzzyDatumParseFehler";

		/// <summary>
		/// Template handling (cancelled after saving, save, locked, not loaded), a warning about
		/// restoring a signed backup, and encryption question and disable keys.
		/// </summary>
		public const string MELDUNGWORDVORLAGEABBRUCHGESPEICHERT = "wbMeldungWordVorlageAbbruchGespeichert";
		public const string WORDVORLAGESPEICHERN = "wbWordVorlageSpeichern";
		public const string WORDVORLAGEGESPERRT = "wbMeldungWordVorlageGesperrt";
		public const string WORDVORLAGENICHTGELADEN = "wbMeldungWordVorlageNichtGeladen";
		public const string WARNUNGSIGNATURSICHERUNGZURUECKSPIELEN = "wbMeldungWarnungSignaturSicherung";
		public const string VERSCHLUESSELUNGNACHFRAGE = "wbVerschluesselungNachfrage";
		public const string VERSCHLUESSELUNGDEAKTIVIEREN = "wbVerschluesselungDeaktivieren";
		/// <summary>
		/// Import success keys for a single file and for data in general, plus an "unknown" word.
		/// </summary>
		public const string MELDUNGDATEIERFOLGREICHIMPORTIERT = "wbMeldungDateiImportiert";
		public const string DATENERFOLGREICHIMPORTIERT = "wbDatenImportiert";
		public const string UNBEKANNT = "wbUnbekannt";

		/// <summary>
		/// Cholesterol bands in two units. The wording of each key names its bounds, for example
		/// "wb200Bis250mgdl" and "wbGroesser6mmoll". The class holds no comparison; it carries only
		/// the key strings, one per band and unit.
		/// </summary>
		public const string STATISTCHOLESTERINNORMALMGDL = "wb200Bis250mgdl";
		public const string STATISTCHOLESTERINHOCHMGDL = "wbGroesser250mgdl";
		public const string STATISTCHOLESTERINNORMALMMOLL = "wb5Bis6mmoll";
		public const string STATISTCHOLESTERINHOCHMMOLL = "wbGroesser6mmoll";

		/// <summary>
		/// Albuminuria bands per creatinine unit. These two field names are spelled ALBINURIE,
		/// unlike the later pairs, and references must use them as written.
		/// </summary>
		public const string STATISTMIKROALBINURIEMGGKREA = "wb30Bis300MgGKreatininKurz";
		public const string STATISTMAKROALBINURIEMGGKREA = "wbGroesser300MgGKreatininKurz";

		/// <summary>
		/// The 24-hour pair is split by blank lines but forms one micro/macro pair like its
		/// neighbours.
		/// </summary>
		public const string STATISTMIKROALBUMINURIEMG24H = "wb30Bis300Mg24h";

		public const string STATISTMAKROALBUMINURIEMG24H = "wbGroesser300Mg24h";

		/// <summary>
		/// Albuminuria pairs for the mg per mol creatinine unit and the mg/L unit; the micro key
		/// names a range and the macro key a lower bound.
		/// </summary>
		public const string STATISTMIKROALBUMINURIEMGMOLKREA = "wb2Bis26MgMolKreatininKurz";
		public const string STATISTMAKROALBUMINURIEMGMOLKREA = "wbGroesser26MgMolKreatininKurz";

		public const string STATISTMIKROALBUMINURIEMGL = "wb20Bis200MgL";
		public const string STATISTMAKROALBUMINURIEMGL = "wbGroesser200MgL";

		/// <summary>
		/// Microgram pair: the names end in MIN, the values in "MikrogL", and the second name is
		/// spelled MIRKOGMIN, so references must copy it exactly.
		/// </summary>
		public const string STATISTMIKROALBUMINURIEMIKROGMIN = "wb20Bis200MikrogL";
		public const string STATISTMAKROALBUMINURIEMIRKOGMIN = "wbGroesser200MikrogL";

		/// <summary>
		/// HbA1c bands in percent, three for children and three for adults. The key wording gives
		/// the edges, such as below 7.5, from 7.5 to 9 inclusive, and above 9 for children.
		/// </summary>
		public const string STATISTHBA1CUNTERGRENZEKINDPROZENT = "wbKleiner7Komma5Prozent";
		public const string STATISTHBA1CMITTELGRENZEKINDPROZENT = "wbGroesserGleich7Komma5KleinerGleich9Prozent";
		public const string STATISTHBA1COBERGRENZEKINDPROZENT = "wbGroesser9Prozent";
		public const string STATISTHBA1CUNTERGRENZEERWAPROZENT = "wbKleiner7Prozent";
		public const string STATISTHBA1CMITTELGRENZEERWAPROZENT = "wbGroesserGleich7KleinerGleich8Prozent";
		public const string STATISTHBA1COBERGRENZEERWAPROZENT = "wbGroesser8Prozent";

		/// <summary>
		/// The same six HbA1c bands in mmol/mol. Each percent key above has a matching key here by
		/// position: lower, middle and upper, for children and then adults.
		/// </summary>
		public const string STATISTHBA1CUNTERGRENZEKINDMOL = "wbKleiner58MMol";
		public const string STATISTHBA1CMITTELGRENZEKINDMOL = "wbGroesserGleich58KleinerGleich74MMol";
		public const string STATISTHBA1COBERGRENZEKINDMOL = "wbGroesser74MMol";
		public const string STATISTHBA1CUNTERGRENZEERWAMOL = "wbKleiner53MMol";
		public const string STATISTHBA1CMITTELGRENZEERWAMOL = "wbGroesserGleich53KleinerGleich63MMol";
		public const string STATISTHBA1COBERGRENZEERWAMOL = "wbGroesser63MMol";

		/// <summary>
		/// Values with the "Stl" prefix name row styles rather than text. Whatever resolves them
		/// receives these exact strings, so a renamed style needs the value here changed as well.
		/// </summary>
		public const string STILDATENZEILESTATISTIKGESAMTJAHR = "StlDataGridRowStatistikGesamtjahr";
		/// <summary>
		/// Article-bearing forms for outpatient examination, inpatient stay and telemedicine
		/// contact. The names state the grammatical case (genitive, accusative) or definite versus
		/// indefinite form.
		/// </summary>
		public const string AUFENTHALTAMBULANTBESTIMMTGENITIV = "wbUntersuchungAmbulantBestimmtGenitiv";
		public const string UNTERSUCHUNGAMBULANTUNBESTIMMT = "wbUntersuchungAmbulantUnbestimmt";
		public const string AUFENTHALTSTATIONAERBESTIMMTGENITIV = "wbAufenthaltStationaerBestimmtGenitiv";

		public const string AUFENTHALTSTATIONAERUNBESTIMMT = "wbAufenthaltStationaerUnbestimmt";
		public const string TELEMEDIZINKONTAKTBESTIMMTGENITIV = "wbTelemedizinkontaktBestimmtGenitiv";
		public const string TELEMEDIZINKONTAKTUNBESTIMMTAKKUSATIV = "wbTelemedizinkontaktUnbestimmtAkkusativ";

		/// <summary>
		/// Second style key with the "Stl" prefix, for the base grid row.
		/// </summary>
		public const string STILDATENZEILEBASIS = "StlBasisDataGridRow";

		/// <summary>
		/// Genitive article forms of patient for male, diverse and female.
		/// </summary>
		public const string PATIENTGENITIVARTIKEL = "wbPatientGenitivArtikel";
		public const string PATIENTDIVERSGENITIVARTIKEL = "wbPatientDiversGenitivArtikel";
		public const string PATIENTINGENITIVARTIKEL = "wbPatientinGenitivArtikel";

		/// <summary>
		/// Singular and plural of "day", as a pair to choose from by count.
		/// </summary>
		public const string TAGEINZAHL = "wbTag";
		public const string TAGMEHRZAHL = "wbTage";

		/// <summary>
		/// Warning for a failed appointment conversion, and a key for a required client update
		/// whose name speaks of the server.
		/// </summary>
		public const string MELDUNGWARNUNGTERMINUMWANDLUNGFEHLER = "wbMeldungWarnungTerminUmwandlungFehler";
		public const string MELDUNGUPDATESERVER = "wbMeldungUpdateClientNotwendig";

		/// <summary>
		/// Continuous glucose file and card-reader messages. Most reader messages come as a long
		/// and a KURZ variant, for example no device, no library and no port.
		/// </summary>
		public const string MELDUNGCGMSDATEINICHTIMPORTIERT = "wbMeldungCgmsDateiNichtImportiert";
		public const string MELDUNGCGMSDATEIKEINEDATEN = "wbMeldungCgmsDateiKeineDaten";
		public const string PORT = "wbPort";
		public const string MELDUNGLESEGERAETKEINEAUSWAHL = "wbMeldungLesegeraetKeineAuswahl";
		public const string MELDUNGLESEGERAETKEINEAUSWAHLKURZ = "wbMeldungLesegeraetKeineAuswahlKurz";
		public const string MELDUNGLESEGERAETKEINEDLL = "wbMeldungLesegeraetKeineDLL";
		public const string MELDUNGLESEGERAETKEINEDLLKURZ = "wbMeldungLesegeraetKeineDLLKurz";
		public const string MELDUNGLESEGERAETKEINPORT = "wbMeldungLesegeraetKeinPort";
		public const string MELDUNGLESEGERAETKEINPORTKURZ = "wbMeldungLesegeraetKeinPortKurz";
		public const string TASTATUR = "wbTastatur";
		public const string MELDUNGLESEGERAETPATIENTWIRKLICHUEBERNEHMEN = "wbMeldungLesegeraetPatientWirklichUebernehmen";
		public const string MELDUNGLESEGERAETPATIENTABWEICHUNGUEBERNAHME = "wbMeldungLesegeraetPatientAbweichungUebernahme";
		/// <summary>
		/// Pump-import errors: missing export tool or XML, wrong format or path, missing
		/// configuration or patient file, patient not found or mismatched, no file or date chosen.
		/// </summary>
		public const string MELDUNGPUMPEIMPORTSMARTPIXNICHTGEFUNDEN = "wbMeldungPumpeImportSmartPixNichtGefunden";
		public const string MELDUNGPUMPEIMPORTPROBLEM = "wbMeldungPumpeImportProblem";
		public const string MELDUNGPUMPEIMPORTPROBLEMKURZ = "wbMeldungPumpeImportProblemKurz";
		public const string MELDUNGPUMPEIMPORTSMARTPIXXMLNICHTGEFUNDEN = "wbMeldungPumpeImportSmartPixXmlNichtGefunden";
		public const string MELDUNGPUMPEIMPORTSMARTPIXXMLFALSCHESFORMAT = "wbMeldungPumpeImportSmartPixXmlFalschesFormat";
		public const string PFADUEBERGABESMARTPIXFALSCH = "wbPfadUebergabeSmartPixFalsch";
		public const string MELDUNGPUMPEIMPORTSOFTWAREKEINPFAD = "wbMeldungPumpeImportSoftwareKeinPfad";
		public const string MELDUNGVERZEICHNISEXISTIERTNICHT = "wbMeldungVerzeichnisExistiertNicht";
		public const string MELDUNGPUMPEIMPORTKONFIGURATIONSDATEIFEHLT = "wbMeldungPumpeImportKonfigurationsdateiFehlt";
		public const string MELDUNGPUMPEIMPORTPATIENTENDATENDATEIFEHLT = "wbMeldungPumpeImportPatientenDateiFehlt";
		/// <summary>
		/// The name is spelled MELDUG without an N; references must use that spelling.
		/// </summary>
		public const string MELDUGPUMPEIMPORTPATIENTNICHTGEFUNDEN = "wbMeldungPumpeImportPatientNichtGefunden";
		public const string MELDUNGPUMPEIMPORTKEINEDATEIGEWAEHLT = "wbMeldungPumpeImportKeineDateiGewaehlt";
		public const string MELDUNGPUMPEIMPORTPATIENTENUNGLEICH = "wbMeldungPumpeImportPatientenUngleich";
		public const string MELDUNGPUMPEIMPORTKEINDATUMGEWAEHLT = "wbMeldungPumpeImportKeinDatumGewaehlt";
		/// <summary>
		/// Bracketed error word, then delete-diagnosis message and label.
		/// </summary>
		public const string FEHLERINKLAMMERN = "wbFehlerInKlammern";
		public const string MELDUNGDIAGNOSELOESCHEN = "wbMeldungDiagnoseLoeschen";
		public const string DIAGNOSELOESCHEN = "wbDiagnoseLoeschen";

		/// <summary>
		/// Plural and singular labels for permanent and acute diagnoses. The plural and singular
		/// values use different word orders ("DiagnosenAkut" vs "DiagnoseAkut", "Dauerdiagnosen" vs
		/// "DauerDiagnose").
		/// </summary>
		public const string DAUERDIAGNOSEN = "wbDauerdiagnosen";
		public const string AKUTEDIAGNOSEN = "wbDiagnosenAkut";
		public const string DAUERDIAGNOSE = "wbDauerDiagnose";
		public const string AKUTEDIAGNOSE = "wbDiagnoseAkut";

		/// <summary>
		/// Two values with other prefixes, "reg" and "zkfrm", linked to input formats. Neither
		/// starts with "wb", so any code expecting that prefix would not match them.
		/// </summary>
		public const string REGULAERERAUSDRUCKEINGABEFORMAT = "regEingabeformat";
		public const string EINGABEFORMATLABOR = "zkfrmEinheitEingabeformat";

		/// <summary>
		/// Measurement count, sensor profile label and a message about a missing report save path.
		/// </summary>
		public const string MELDUNGANZAHLMESSWERTE = "wbAnzahlMesswerte";

		public const string CGMSPROFIL = "wbCGMSProfil";

		public const string MELDUNGPFADSYSTEMEINSTELLUNGENSPEICHERNPDFNICHTDA = "wbMeldungPfadSpeichernBerichteNichtDa";

		/// <summary>
		/// Letter-related labels: fax, subject lines for facility and telemedicine, reference mark,
		/// weekly insulin with an injection hint and a short units-per-week label.
		/// </summary>
		public const string FAX = "wbFax";

		public const string ARZTBRIEFBETREFFEINRICHTUNG = "wbArztbriefBetreffEinrichtung";
		public const string ARZTBRIEFBETREFFTELEMEDIZIN = "wbArztbriefBetreffTelemedizin";
		public const string MERKZEICHEN = "wbMerkzeichen";
		public const string WOCHENINSULIN = "wbWocheninsulin";
		public const string WOCHENINSULINHINWEISINJEKTION = "wbWocheninsulinHinweisInjektion";
		public const string EINHEITENPROWOCHEKURZ = "wbEinheitenProWocheKurz";

		/// <summary>
		/// Message for an e-mail address that fails validation; only the key is held here, and no
		/// validation rule.
		/// </summary>
		public const string MELDUNGEMAILADRESSENICHTVALIDE = "wbMeldungEMailAdresseNichtValide";


		/// <summary>
		/// Missing lab-value unit: message and its short title. The title's value contains
		/// "LAborwert" with two capitals, and the lookup receives it as written.
		/// </summary>
		public const string MELDUNGLABORWERTEINHEITFEHLT = "wbMeldungLaborwertEinheitNichtAngegeben";
		public const string MELDUNGLABORWERTEINHEITFEHLTTITEL = "wbMeldungLAborwertEinheitNichtAngegebenKurz";

		/// <summary>
		/// Short born label, last-examination singular and plural, insulin-list messages, and
		/// singular and plural forms for the chosen insulin.
		/// </summary>
		public const string GEBORENKURZ = "wbGeborenKurz";

		public const string MELDUNGUNTERSUCHUNGLETZTESINGULAR = "wbUntersuchungLetzte";
		public const string MELDUNGUNTERSUCHUNGLETZTEPLURAL = "wbUntersuchungLetztePlural";
		public const string MELDUNGROTELISTEINSULINGEWAEHLT = "wbMeldungRoteListeInsulinAusgewaehlt";
		public const string MELDUNGROTELISTEINSULINNACHTRAGEN = "wbMeldungRoteListeInsulinNachtragen";
		public const string INSULINFOLGENDESSINGULAR = "wbInsulinFolgendesGewaehltSingular";
		public const string INSULINFOLGENDESPLURAL = "wbInsulinFolgendesGewaehltPlural";
		/// <summary>
		/// Patient group limits: free period, period in months and the maximum number of criteria.
		/// Only the keys are here; the limits themselves are not stored in this class.
		/// </summary>
		public const string MELDUNGPATIENTENGRUPPEFREIWAEHLBARZEITRAUM = "wbMeldungPatientengruppeFreiWaehlbarZeitraum";
		public const string MELDUNGPATIENTENGRUPPEFREIWAEHLBARZEITRAUMMONAT = "wbMeldungPatientengruppeFreiWaehlbarZeitraumMonat";
		public const string MELDUNGPATIENTENGRUPPEFREIWAEHLBARKRITERIENMAXIMAL = "wbMeldungPatientengruppeFreiWaehlbarKriterienMaximal";
		/// <summary>
		/// Loose words: "not", user administration, user, treating physician in accusative, and the
		/// HbA1c normal range.
		/// </summary>
		public const string NICHT = "wbNicht";
		public const string BENUTZERVERWALTUNG = "wbBenutzerverwaltung";
		public const string BENUTZER = "wbBenutzer";
		public const string BETREUENDERARZTAKKUSATIV = "wbArztBetreuenderAkkusativ";
		public const string NORMALBEREICHHBA1C = "wbHbA1cNormalbereich";

		/// <summary>
		/// Six values in this class start with "vkt", five here and one under
		/// VEKTORPATIENTENTRANSFEREXPORT; they differ in kind from the "wb" text keys, so treat
		/// them as a separate group.
		/// </summary>
		public const string VEKTORANWENDER = "vktDPVAnwender";
		public const string VEKTORHBA1CBEWERTUNG = "vktHba1cBewertung";
		public const string VEKTOREINHEITENDEFINITION = "vktEinheitendefinition";
		public const string VEKTORABZEICHEN = "vktAbzeichen";
		public const string VEKTORPATIENTENGRUPPE = "vktPatientenGruppe";
		public const string MELDUNGLOESCHENNORMALBEREICHHBA1C = "wbMeldungNormalbereichHbA1cLoeschen";
		/// <summary>
		/// Generic add, edit and delete messages, then the patient-transfer export, recipient and
		/// transfer-file save keys.
		/// </summary>
		public const string MELDUNGHINZUFUEGEN = "wbMeldungHinzufuegen";
		public const string MELDUNGBEARBEITEN = "wbMeldungBearbeiten";
		public const string MELDUNGLOESCHEN = "wbMeldungLoeschen";
		public const string VEKTORPATIENTENTRANSFEREXPORT = "vktPatientenTransferExport";
		public const string EMPFAENGER = "wbEmpfaenger";
		public const string MELDUNGLOESCHENTRANSFEREMPFAENGER = "wbMeldungPatientenTransferEmpfaengerLoeschen";
		public const string MELDUNGLOESCHENBETREUENDERARZT = "wbMeldungBetreuenderArztLoeschen";
		public const string PATIENTENTRANSFERSPEICHERN = "wbPatiententransferTransferdateiSpeichern";

		/// <summary>
		/// Transfer file already present, missing write rights, choose another folder, and missing
		/// upload notification address.
		/// </summary>
		public const string MELDUNGPATIENTENTRANSFERDATEIDA = "wbMeldungPatienenTransferDateiDa";
		public const string WARNUNGSCHREIBRECHTE = "wbSchreibrechteWarnung";
		public const string ANDERESVERZEICHNISAUSWAEHLEN = "wbVerzeichnisAuswahlAnderes";
		public const string MELDUNGEMAILBENACHRICHTIGUNGUPLOADFEHLT = "wbMeldungEMailBenachrichtigungUploadFehlt";

		/// <summary>
		/// Upload result pair for the benchmarking export: failed and successful.
		/// </summary>
		public const string MELDUNGUPLOADEXPORTBENCHMARKINGFEHLGESCHLAGEN = "wbMeldungExportBenchmarkingUploadFehlgeschlagen";
		public const string MELDUNGUPLOADEXPORTBENCHMARKINGERFOLGREICH = "wbMeldungExportBenchmarkingUploadErfolgreich";

		/// <summary>
		/// Printer messages: label printer missing or not present, no printer chosen with its
		/// title, then database update and update error. The no-printer message value is spelled
		/// "Gewaeahlt" while its title's value is spelled "Gewaehlt".
		/// </summary>
		public const string MELDUNGDIABETESPASSDRUCKETIKETTENDRUCKERFEHLT = "wbMeldungDiabetespassDruckEtikettendruckerFehlt";
		public const string MELDUNGDIABETESPASSDRUCKETIKETTENDRUCKERNICHTVORHANDEN = "wbMeldungDiabetespassDruckEtikettendruckerNichVorhanden";
		public const string MELDUNGKEINDRUCKERAUSGEWAEHLT = "wbMeldungAusdruckKeinDruckerGewaeahlt";
		public const string MELDUNGKEINDRUCKERAUSGEWAEHLTTITEL = "wbMeldungAusdruckKeinDruckerGewaehltTitel";
		public const string UPDATEDATENBANK = "wbInstUpdateDatenbank";
		public const string UPDATEDATENBANKFEHLER = "wbInstUpdateDatenbankFehler";

		/// <summary>
		/// Folder not available, and active workstations, which could block an action while other
		/// stations are active.
		/// </summary>
		public const string MELDUNGVERZEICHNISNICHTVERFUEGBAR = "wbMeldungVerzeichnisNichtVerfuegbar";
		public const string MELDUNGARBEITSSTATIONENAKTIV = "wbMeldungArbeitsstationenAktive";

		/// <summary>
		/// Path not given and executable not found, each with an Info companion, as with the
		/// install keys.
		/// </summary>
		public const string DDOCPFADNICHTANGEGEBEN = "wbDDocPfadNichtAngegeben";
		public const string DDOCPFADNICHTANGEGEBENINFO = "wbDDocPfadNichtAngegebenInfo";

		public const string DDOCEXENICHTGEFUNDEN = "wbDDocExeNichtGefunden";
		public const string DDOCEXENICHTGEFUNDENINFO = "wbDDocExeNichtGefundenInfo";

		/// <summary>
		/// Input checks for shares above 100, a value too low, and a sensor period that does not
		/// fit, then mask and export-tool messages.
		/// </summary>
		public const string MELDUNGSUMMEANTEILEGROESSER100= "wbMeldungSummeAnteileGroesser100";
		public const string MELDUNGZUNIEDRIGNICHTGROESSER= "wbMeldungWertZuNiedrigNichtGroesser";
		public const string MELDUNGSENSORDATENZEITRAUM= "wbMeldungZeitraumSensordatenPasstNicht";
		public const string EIGENEMASKEGENITIV= "wbEigeneMaskeGenitiv";
		public const string MELDUNGSMARTPIXSOFTWARESTARTEN= "wbMeldungSmartPixSoftwareStarten";
		public const string MELDUNGSMARTPIXSOFTWAREEXPORTPFAD= "wbMeldungSmartPixSoftwareExportPfad";

		/// <summary>
		/// Caption new and edit labels.
		/// </summary>
		public const string BESCHRIFTUNGNEUANLEGEN= "wbBeschriftungAnlegenNeu";
		public const string BESCHRIFTUNGBEARBEITEN= "wbBeschriftungBearbeiten";

		/// <summary>
		/// Temporary change of the treating physician, long and short forms.
		/// </summary>
		public const string BETREUENDENARZTTEMPORAERAENDERN = "wbArztBetreuenderAnpassungTemporaer";
		public const string BETREUENDENARZTTEMPORAERAENDERNKURZ = "wbArztBetreuenderAnpassungTemporaerKurz";

		/// <summary>
		/// Custom mask checks: name taken or used by a standard field, missing calculation or
		/// selection list. The operator keys name formula rules: no leading operator, no adjacent
		/// field and constant, no two operators together, no trailing operator, and at least one
		/// operator.
		/// </summary>
		public const string BESCHRIFTUNGNEUANLEGENINFO= "wbBeschriftungAnlegenNeuInfo";
		public const string MELDUNGEIGENEMASKEFELDNAMEVERGEBEN= "wbMeldungEigeneMaskeFeldNameVergeben";
		public const string MELDUNGEIGENEMASKEFELDNAMESTANDARDFELD= "wbMeldungEigeneMaskeFeldNameStandardfeld";
		public const string MELDUNGEIGENEMASKEBERECHNUNGFEHLT= "wbMeldungEigeneMaskeBerechnungFehlt";
		public const string MELDUNGEIGENEMASKEAUSWAHLLISTEFEHLT= "wbMeldungEigeneMaskeAuswahllisteFehlt";
		public const string MELDUNGEIGENEMASKEBERECHNUNGSTARTOPERATOR = "wbMeldungEigeneMaskeBerechnungOperatorStart";
		public const string MELDUNGEIGENEMASKEBERECHNUNGFELDKONSTANTEHINTEREINANDER= "wbMeldungEigeneMaskeBerechnungFeldKonstanteHintereinander";
		public const string MELDUNGEIGENEMASKEBERECHNUNGOPERATOROPERATOR= "wbMeldungEigeneMaskeBerechnungOperatorOperator";
		public const string MELDUNGEIGENEMASKEBERECHNUNGOPERATORENDE= "wbMeldungEigeneMaskeBerechnungOperatorEnde";
		public const string MELDUNGEIGENEMASKEBERECHNUNGOPERATORMINDESTENSEINMAL= "wbMeldungEigeneMaskeBerechnungOperatorMindestensEinmal";

		/// <summary>
		/// Deleting custom mask fields and tabs. A field used in a calculation has its own delete
		/// message, separate from the general one.
		/// </summary>
		public const string MELDUNGEIGENEMASKEFELDLOESCHEN= "wbMeldungEigeneMaskeFeldLoeschen";
		public const string FELDLOESCHEN= "wbFeldLoeschen";
		public const string MELDUNGEIGENEMASKESPEICHERNKEINEFELDER= "wbMeldungEigeneMaskeSpeichernKeineFelder";
		public const string MELDUNGEIGENEMASKEFELDERLOESCHENMELDUNG= "wbMeldungEigeneMaskeFelderLoeschenMeldung";
		public const string MELDUNGEIGENEMASKEFELDLOESCHENZAHLBESTANDTEILBERECHNUNG= "wbMeldungEigeneMaskeFeldLoeschenZahlBestandteilBerechnung";
		public const string MELDUNGEIGENEMASKEREITERBESCHRIFTUNGFEHLT= "wbMeldungEigeneMaskeReiterBeschriftungFehlt";
		public const string MELDUNGEIGENEMASKENREITERLOESCHENSTEUERELEMENTE= "wbMeldungEigeneMaskeReiterLoeschenSteuerelemente";
		/// <summary>
		/// Table-name checks for custom masks: name taken, contains spaces, or used internally or
		/// by another custom mask, followed by the duplicate-option check for selection lists.
		/// </summary>
		public const string MELDUNGEIGENEMASKETABELLENNAMEVERGEBEN= "wbMeldungEigeneMaskeTabellenameVergeben";
		public const string MELDUNGEIGENEMASKETABELLELEERZEICHEN= "wbMeldungEigeneMaskeTabellennameLeerzeichen";
		public const string MELDUNGEIGENEMASKETABELLENNAMEVERGEBENDPVINTERN= "wbMeldungEigeneMaskeTabellenameVergebenIntern";
		public const string MELDUNGEIGENEMASKETABELLENNAMEVERGEBENEIGENEMASKE= "wbMeldungEigeneMaskeTabellenameVergebenEigeneMaske";
		public const string MELDUNGEIGENEMASKEAUSWAHLLISTEOPTIONMEHRFACH= "wbMeldungEigeneMaskeAuswahllisteOptionMehrfach";

		/// <summary>
		/// Delete confirmation for a whole custom mask.
		/// </summary>
		public const string MELDUNGEIGENEMASKELOESCHEN= "wbMeldungEigeneMaskeLoeschen";

		/// <summary>
		/// Labels for rows, columns and occurrence count, then sensor profile delete, export and
		/// backup genitives, export error, client update impossible and index reorganisation
		/// finished.
		/// </summary>
		public const string ZEILEN= "wbZeilen";
		public const string SPALTEN= "wbSpalten";
		public const string VORKOMMENANZAHL= "wbVorkommenAnzahl";
		public const string MELDUNGSENSORPROFILLOESCHEN = "wbMeldungSensorprofilLoeschen";
		public const string EXPORTDATEIGENITIV= "wbExportdateiGenitiv";
		public const string DATENSICHERUNGGENITIV= "wbDatensicherungGenitiv";
		public const string MELDUNGFEHLEREXPORT= "wbMeldungDatenexportFehler";
		public const string MELDUNGUPDATECLIENTNICHTMOEGLICH = "wbMeldungClientAktualisierungNichtMoeglich";
		public const string INDEXREORGANISATIONABGESCHLOSSEN = "wbIndexreorganisationAbgeschlossen";

		/// <summary>
		/// Direct insulin selection for all preparations, separately for pumps.
		/// </summary>
		public const string AUSWAHLINSULINPRAEPARATDIREKTALLE = "wbAuswahlInsulinPraeparatDirektAlle";
		public const string AUSWAHLINSULINPRAEPARATPUMPEDIREKTALLE = "wbAuswahlInsulinPraeparatInsulinPumpeDirektAlle";

		/// <summary>
		/// Hint key for the onset (manifestation) entry.
		/// </summary>
		public const string MANIFESTATIONHINWEISAUFRUF = "wbManifestationHinweisAufruf";

		/// <summary>
		/// Update notice heading followed by four numbered body keys, 1 to 4, which read as
		/// consecutive parts of one notice.
		/// </summary>
		public const string UEBERSCHRIFTINFOBENACHRICHTIGUNGUPDATE = "wbInstUeberschriftInfoBenachrichtigungUpdate";
		public const string INFOBENACHRICHTIGUNGUPDATE1 = "wbInstInfoBenachrichtigungUpdate1";
		public const string INFOBENACHRICHTIGUNGUPDATE2 = "wbInstInfoBenachrichtigungUpdate2";
		public const string INFOBENACHRICHTIGUNGUPDATE3 = "wbInstInfoBenachrichtigungUpdate3";
		public const string INFOBENACHRICHTIGUNGUPDATE4 = "wbInstInfoBenachrichtigungUpdate4";

		/// <summary>
		/// .NET Framework prerequisite missing, database update start and active-database notice.
		/// </summary>
		public const string MELDUNGNETFRAMEWORKNICHTVORHANDEN = "wbInstVoraussetzungNetFrameworkNichtVorhanden";
		public const string STARTEUPDATEDATENBANK = "wbInstUpdateDatenbankStart";
		public const string ANZEIGEBENACHRICHTIGUNGDATENBANKAKTIV = "wbInstAnzeigeBenachrichtigungDatenbankAktiv";
		/// <summary>
		/// The value starts with an upper-case "Wb"; it is received exactly as written, so a lookup
		/// that treats case as significant needs the same casing.
		/// </summary>
		public const string MELDUNGWARNUNGDATENSICHERUNGZURUECKSPIELENABGLEICH = "WbDatensicherungWarnungZurueckspielen";

		/// <summary>
		/// Labels for prepared pump data, insulin doses and basal rates.
		/// </summary>
		public const string IMPORTPUMPENDATENAUFBEREITET = "wbImportPumpendatenAufbereitet";
		public const string INSULINDOSEN= "wbInsulindosen";
		public const string BASALRATEN= "wbBasalraten";

		/// <summary>
		/// Vaccination: date prompt, missing date and letter wording.
		/// </summary>
		public const string MELDUNGIMPFUNGDATUMANGEBEN= "wbMeldungImpfungDatumAngeben";
		public const string DATUMIMPFUNGFEHLT= "wbImpfungDatumFehlt";
		public const string IMPFUNGARZTBRIEF= "wbImpfungArztbrief";

		/// <summary>
		/// Import path checks: two paths equal, manual path missing or absent, and no files for a
		/// manual import.
		/// </summary>
		public const string MELDUNGIMPORTPFADEGLEICH= "wbMeldungImportPfadeGleich";
		public const string MELDUNGIMPORTEINSTELLUNGENPFADMANUELLFEHLT= "wbMeldungImportEinstellungenPfadManuellFehlt";
		public const string MELDUNGIMPORTEINSTELLUNGENPFADMANUELLNICHTVORHANDEN = "wbMeldungImportEinstellungenPfadManuellNichtVorhanden";
		/// <summary>
		/// Like the restore warning above, this value starts with "Wb" rather than "wb".
		/// </summary>
		public const string MELDUNGIMPORTMANUELLKEINEDATEIEN = "WbMeldungImportManuellKeineDateien";

		/// <summary>
		/// Maximum hours per day, then labels for a site, day-patient care, order number singular
		/// and plural, and patients treated per year.
		/// </summary>
		public const string MELDUNGANZAHLSTUNDENPROTAG = "wbMeldungMaximaleStundenProTag";
		public const string UNIULM = "wbUniUlm";
		public const string TEILSTATIONAER = "wbTeilstationaer";
		public const string AUFTRAGSNUMMERSINGULAR = "wbAuftragsnummerSingular";
		public const string AUFTRAGSNUMMERPLURAL = "wbAuftragsnummerPlural";
		public const string ANZAHLBEHANDELTERPATIENTENPROJAHR= "wbPatientenBehandeltProJahr";
		/// <summary>
		/// Treating physicians and yearly patient counts: delete and the required year and patient
		/// entries, plus missing year and none given.
		/// </summary>
		public const string BETREUENDEAERZTE = "wbArztBetreuenderPlural";
		public const string PATIENTENZAHLEN= "wbPatientenzahlen";
		public const string MELDUNGPATIENTENZAHLENLOESCHEN = "wbMeldungPatientenzahlenLoeschen";
		public const string MELDUNGPATIENTENZAHLENANGABEJAHR= "wbMeldungPatientenzahlenAngabeJahr";
		public const string MELDUNGPATIENTENZAHLENANGABEPATIENTEN= "wbMeldungPatientenzahlenAngabePatienten";
		public const string JAHRPATIENTENZAHLENFEHLT= "wbJahrPatientenzahlenFehlt";
		public const string PATIENTENZAHLENKEINEANGEGEBEN= "wbPatientenzahlenKeineAngegeben";

		/// <summary>
		/// Warning that the share of sensor glucose data is low.
		/// </summary>
		public const string MELDUNGGLUKOSESENSORANTEILNIEDRIG= "wbMeldungGlukoseSensorAnteilNiedrig";

		/// <summary>
		/// Prompts shown when the benchmarking export is outdated or has never been made, first for
		/// structure quality and then for patient counts, each with a key that leads to the
		/// matching mask or entry.
		/// </summary>
		public const string STRUKTURQUALITAETNACHFRAGEEXPORTBENCHMARKINGNICHTAKTUELL= "wbStrukturQualitaetNachfrageExportBenchmarkingNichtAktuell";
		public const string STRUKTURQUALITAETNACHFRAGEEXPORTBENCHMARKINGNIE= "wbStrukturQualitaetNachfrageExportBenchmarkingNie";
		public const string STRUKTURQUALITAET= "wbStrukturQualitaet";
		public const string ZURMASKESTRUKTURQUALITAET= "wbStrukturQualitaetZurMaske";

		public const string PATIENTENZAHLENNACHFRAGEEXPORTBENCHMARKINGNIE= "wbPatientenzahlenNachfrageExportBenchmarkingNie";
		public const string PATIENTENZAHLENNACHFRAGEEXPORTBENCHMARKINGNICHTAKTUELL = "wbPatientenzahlenNachfrageExportBenchmarkingNichtAktuell";
		public const string ZUREINGABEPATIENTENZAHLEN = "wbPatientenzahlenZurEingabe";
		public const string PATIENTENZAHLENFRUEHEREJAHRE = "wbPatientenzahlenJahreFrueher";
		/// <summary>
		/// Empty description, short delivery instruction, then user lock keys: the message with its
		/// own title, and a question and an activate key for locking.
		/// </summary>
		public const string MELDUNGBEZEICHNUNGLEER = "wbMeldungBezeichnungLeer";
		public const string ZUSTELLANWEISUNGKURZ = "wbZustellanweisungKurz";
		public const string MELDUNGBENUTZERGESPERRT = "wbBenutzerGesperrt";
		public const string TITELMELDUNGBENUTZERGESPERRT = "wbBenutzerGesperrtTitel";
		public const string BENUTZERSPERRUNGNACHFRAGE = "wbBenutzerSperrenNachfrage";
		public const string BENUTZERSPERREAKTIVIEREN = "wbBenutzerSperrenAktivieren";
		/// <summary>
		/// Question about internal notes during patient transfer, missing participation start, and
		/// printer selection.
		/// </summary>
		public const string NACHFRAGEPATIENTENTRANSFERINTERNENOTIZEN  = "wbPatiententransferNachfrageNotizen";
		public const string TEILNAHMESTARTGADIAKIFEHLT = "wbTeilnahmeStartGadiakiFehlt";
		public const string DRUCKERAUSWAEHLEN = "wbDruckerAuswaehlen";

		/// <summary>
		/// Preventive medication: message when no therapy is chosen from the drug list, and its
		/// documentation label.
		/// </summary>
		public const string MELDUNGROTELISTEMEDIKATIONPRAEVENTIV = "wbMeldungMedikationPraeventivRoteListeKeineTherapie";
		public const string DOKUMENTATIONMEDIKATIONPRAEVENTIV = "wbMedikationPraeventivDokumentation";
	}
}
