/*
 * Models a patient's preventive medication entry, keyed by patient number and serialised under
 * "medpraev". It holds the drug, therapy start and end, side-effect flags, dosing scheme, total
 * dose and a free-text note. Every property setter raises a change notification. Drug and dosing
 * are persisted as integers through the …Srl properties, and dates as strings through Umrechner,
 * so deserialising also passes through the date setters. The date checks run only while
 * validierungErlaubt is set, which setzeEigenschaftenFuerBearbeitung switches on. A rejected date
 * keeps the old value, and a start-to-end span of 28 days or more needs the user's confirmation.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.MedikationPraeventiv;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using Meldungen = QuaroVio.Allgemein.Funktionen.Meldungen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Name = "medpraev", Namespace = ""), VektorAttribute("vktMedikamente"),
     DatenVonPatient, KlassenListe(typeof(MedikationPraeventivListe)),
     Woerterbucheintrag("wbMedikationPraeventiv")]
    public class MedikationPraeventiv : BasisUntersuchungsdaten
    {
        #region deklarationen

        private int _patnummer;
        private QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur _signatur;
        private Medikament _medikament;
        private DateTime? _therapiebeginn;
        private DateTime? _therapieende;
        private bool _nebenwirkungenInfusionsreaktion;
        private bool _nebenwirkungenSerumerkrankung;
        private bool _nebenwirkungenEBVReaktivierung;
        private string _nebenwirkungenSonstige;
        private Dosierung _dosierung;
        private int _dosisGesamt;
        private string _sonstiges;

        #endregion deklarationen

        #region properties

        [DataMember(Name = "pat_nr"), Woerterbucheintrag("wbPatientennummer")]
        public int patnummer
        {
            get { return _patnummer; }
            set { _patnummer = value; HinweisEigenschaftGeaendert("patnummer"); }
        }

        [DataMember(Name = "signatur"), Woerterbucheintrag("wbSignatur")]
        public QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur
        {
            get { return _signatur; }
            set { _signatur = value; HinweisEigenschaftGeaendert("signatur"); }
        }

        [DataMember(Name = "art_medi"), Woerterbucheintrag("wbMedikament")]
        public int MedikamentSrl
        {
            // Persisted integer form of Medikament. Reading converts the current option to its
            // stored value; writing looks the option up by the number's string form and goes
            // through the Medikament setter, so it also notifies.
            get { return Medikament.HoleSpeicherwertMedikament(Medikament);}
            set { Medikament = Medikament.holeOption(value.ToString());}
        }

        [VomBenutzerAenderbar, Woerterbucheintrag("wbMedikament")]
        public Medikament Medikament
        {
            get { return _medikament; }
            set { _medikament = value; HinweisEigenschaftGeaendert("Medikament"); }
        }

        [DataMember(Name = "beginn"), Woerterbucheintrag("wbTherapiebeginn")]
        public string TherapiebeginnSrl
        {
            // Writing goes through the Therapiebeginn setter, so the same validation applies when
            // a serialised value is assigned while validierungErlaubt is on.
            get { return Umrechner.holeDatum(Therapiebeginn); }
            set { Therapiebeginn = Umrechner.setzeDatum(value); }
        }

        [VomBenutzerAenderbar,
         Woerterbucheintrag("wbTherapiebeginn")]
        public DateTime? Therapiebeginn
        {
            get { return _therapiebeginn; }
            set
            {
                // The new value is both the date to check and the start of the range, while the
                // current end stays the range end.
                if (PruefeTherapieDatum(value, value, Therapieende, "wbTherapiebeginn"))
                {
                    _therapiebeginn = value;
                }
                // Notifies even when the value was rejected, so listeners re-read the property and
                // get the unchanged start date.
                HinweisEigenschaftGeaendert("Therapiebeginn");
            }
        }

        [DataMember(Name = "ende"), Woerterbucheintrag("wbTherapieende")]
        public string TherapieendeSrl
        {
            get { return Umrechner.holeDatum(Therapieende); }
            // Writing passes through the Therapieende setter and its checks, mirroring
            // TherapiebeginnSrl.
            set { Therapieende = Umrechner.setzeDatum(value); }
        }

        [VomBenutzerAenderbar, Woerterbucheintrag("wbTherapieende")]
        public DateTime? Therapieende
        {
            get { return _therapieende; }
            set
            {
                // Mirrors the start setter: the new value is checked as the end, against the
                // current start.
                if (PruefeTherapieDatum(value, Therapiebeginn, value, "wbTherapieende"))
                {
                    _therapieende = value;
                }
                HinweisEigenschaftGeaendert("Therapieende");
            }
        }

        [DataMember(Name = "nw_infus"), VomBenutzerAenderbar,
         Woerterbucheintrag("wbNebenwirkungen", "wbInfusionsreaktion", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public bool NebenwirkungenInfusionsreaktion
        {
            get { return _nebenwirkungenInfusionsreaktion; }
            set { _nebenwirkungenInfusionsreaktion = value; HinweisEigenschaftGeaendert("NebenwirkungenInfusionsreaktion"); }
        }

        [DataMember(Name = "nw_serum"), VomBenutzerAenderbar,
         Woerterbucheintrag("wbNebenwirkungen", "wbSerumerkrankung", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public bool NebenwirkungenSerumerkrankung
        {
            get { return _nebenwirkungenSerumerkrankung; }
            set { _nebenwirkungenSerumerkrankung = value; HinweisEigenschaftGeaendert("NebenwirkungenSerumerkrankung"); }
        }

        [DataMember(Name = "nw_ebv"), VomBenutzerAenderbar,
         Woerterbucheintrag("wbNebenwirkungen", "wbEpsteinBarrVirusReaktivierung", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public bool NebenwirkungenEBVReaktivierung
        {
            get { return _nebenwirkungenEBVReaktivierung; }
            set { _nebenwirkungenEBVReaktivierung = value; HinweisEigenschaftGeaendert("NebenwirkungenEBVReaktivierung"); }
        }

        [DataMember(Name = "nw_sonst"), VomBenutzerAenderbar,
         Woerterbucheintrag("wbNebenwirkungen", "wbSonstige", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation), ZeichenkettenKonvertierung]
        public string NebenwirkungenSonstige
        {
            get { return _nebenwirkungenSonstige; }
            set { _nebenwirkungenSonstige = value; HinweisEigenschaftGeaendert("NebenwirkungenSonstige"); }
        }

        [DataMember(Name = "dos_art"), Woerterbucheintrag("wbDosierung")]
        public int DosierungSrl
        {
            get { return Dosierung.HoleSpeicherwertDosierung(Dosierung); }
            set { Dosierung = Dosierung.holeOption(value.ToString()); }
        }

        [VomBenutzerAenderbar, Woerterbucheintrag("wbDosierung")]
        public Dosierung Dosierung
        {
            get { return _dosierung; }
            set { _dosierung = value; HinweisEigenschaftGeaendert("Dosierung"); }
        }

        [DataMember(Name = "dos_ges"), VomBenutzerAenderbar, Woerterbucheintrag("wbDosisGesamt")]
        public int DosisGesamt
        {
            get { return _dosisGesamt; }
            set { _dosisGesamt = value; HinweisEigenschaftGeaendert("DosisGesamt"); }
        }

        [DataMember(Name = "anmerk"), VomBenutzerAenderbar, Woerterbucheintrag("wbSonstiges"), ZeichenkettenKonvertierung]
        public string Sonstiges
        {
            get { return _sonstiges; }
            set { _sonstiges = value; HinweisEigenschaftGeaendert("Sonstiges"); }
        }

        #endregion properties

        #region konstruktoren

        public MedikationPraeventiv()
        {
        }

        public MedikationPraeventiv(int patnummer, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            this.patnummer = patnummer;
            this.signatur = signatur;
        }

        #endregion konstruktoren

        #region methoden

        #region validierung

        /// <summary>
        /// Both checks must pass. Because &amp;&amp; short-circuits, the range comparison and its
        /// duration question are skipped when the single date is already invalid.
        /// </summary>
        private bool PruefeTherapieDatum(DateTime? datumPruefung, DateTime? datumBeginn, DateTime? datumEnde,string wbDatumeingabe)
        {
            return ValidiereDatumTherapie(datumPruefung, wbDatumeingabe) && VergleicheDatumTherapie(datumBeginn, datumEnde);
        }

        private bool ValidiereDatumTherapie(DateTime? datumTherapie, string wbDatum)
        {
            // With validation off, any value, including one out of range, is accepted.
            if (!validierungErlaubt) { return true; }
            // A date that PruefeDatumLeer reports as empty is accepted without the patient-related
            // check.
            if (PruefeDatumLeer(datumTherapie, false)) { return true; }
            // Otherwise the date is checked against the patient's master data in strktStammdaten;
            // the dictionary key names the field in any message.
            return validiereDatumPatientenbezogen(datumTherapie, wbDatum, strktStammdaten);
        }

        private bool VergleicheDatumTherapie(DateTime? datumBeginn, DateTime? datumEnde)
        {
            if (!validierungErlaubt) { return true; }
            // An end without a start is refused with a warning. This also applies when the end is
            // assigned before the start while validation is enabled.
            if (datumBeginn == null && datumEnde != null)
            {
                Meldungen.MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumTherapiebeginnLeer"));
                return false;
            }
            // The ordering check is delegated to vergleicheDatum with the end and start labels; on
            // failure the date is refused without a further message here.
            if (!BasisEingabeDatum.vergleicheDatum(datumBeginn, datumEnde, "wbMeldungDatumVorDatum", SprachDateien.ladeZeichenKetten("wbTherapieende"), SprachDateien.ladeZeichenKetten("wbTherapiebeginn")))
            {
                return false;
            }
            if (datumBeginn != null && datumEnde != null)
            {
                // The duration counts both the first and the last day. For example, start 1 March
                // and end 28 March give 27 TotalDays, and the int cast plus 1 makes 28, which
                // triggers the question. Fractional days are dropped by the cast.
                TimeSpan? tBereich = datumEnde - datumBeginn;
                double? dBereich = tBereich?.TotalDays;
                int dauerTherapie = (int)dBereich + 1;
                if (dauerTherapie >= 28)
                {
                    // The dialog defaults to No, and any answer other than Yes refuses the date,
                    // so closing the dialog also keeps the old value.
                    if (!Meldungen.MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungMedikationPraeventivDauer", dauerTherapie), MessageBoxResult.No).Equals(MessageBoxResult.Yes))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Always reports the record as valid; the date checks run in the setters instead.
        /// </summary>
        public bool ValidiereDaten()
        {
            return true;
        }
        public bool PruefeDatensatzBehalten()
        {
            // The user is asked only when PruefeObDatenEingetragen, given a list holding the
            // Medikament property, reports no entered data. Answering anything but Yes means the
            // record should not be kept.
            if (!PruefeObDatenEingetragen(this, new List<PropertyInfo> { GetType().GetProperty("Medikament") }))
            {
                if (!Meldungen.MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungMedikationPraeventiv"), MessageBoxResult.No).Equals(MessageBoxResult.Yes))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion validierung

        #region methoden

        private void setzeStandardwerte()
        {
            // The default drug is assigned only when none is set, so a loaded drug is never
            // overwritten.
            if (Medikament == null)
            {
                Medikament = Medikament.HoleOptionTeplizumab();
            }
        }

        public void setzeEigenschaftenFuerBearbeitung()
        {
            // Marks the record as loaded and enables date validation before defaults are filled.
            // Date edits from here on are checked, while values assigned earlier during loading
            // were not.
            datenGeladen = true;
            validierungErlaubt = true;
            setzeStandardwerte();
        }

        #endregion methoden

        #region procedural

        public static MedikationPraeventiv LadeDatensatzBearbeitung(int patnummer, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            // One record per patient, found through column pat_nr.
            MedikationPraeventiv medipraev = DatenbehaelterUntersuchungsdaten.ladeStammdaten<MedikationPraeventivListe, MedikationPraeventiv>(patnummer, "pat_nr", BEZEICHNUNGXMLALIAS);
            if (medipraev == null)
            {
                // A patient without a stored record gets a new one, flagged as not yet in the
                // database.
                medipraev = new MedikationPraeventiv(patnummer, signatur) { datenInDatenbank = false };
            }
            medipraev.setzeEigenschaftenFuerBearbeitung();
            return medipraev;
        }
        public static MedikationPraeventiv LadeDatensatzDatenbank(int patnummer)
        {
            return DatenbehaelterUntersuchungsdaten.ladeStammdaten<MedikationPraeventivListe, MedikationPraeventiv>(patnummer, "pat_nr", BEZEICHNUNGXMLALIAS);
        }
        public static MedikationPraeventiv LadeDatensatzImport(int patnummer, string pfad)
        {
            return DatenbehaelterUntersuchungsdaten.ladeStammdaten<MedikationPraeventivListe, MedikationPraeventiv>(patnummer, "pat_nr", BEZEICHNUNGXMLALIAS, pfad);
        }
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // Existence is checked by patient number alone.
            return DatenbehaelterUntersuchungsdaten.IstDatensatzVorhanden<MedikationPraeventivListe, MedikationPraeventiv>(patNum);
        }

        public static bool IstDatensatzVorhandenMedikation(int patientenNummer, int speicherwertMedikament)
        {
            // Builds a filter on the stored drug field. For example, stored value 3 gives
            // "art_medi == 3".
            string feldWert = $"art_medi == {speicherwertMedikament}";
            return DatenbehaelterUntersuchungsdaten.IstDatensatzVorhanden<MedikationPraeventivListe, MedikationPraeventiv>(patientenNummer, feldWert);
        }

        public static void speichereDatensatz(MedikationPraeventiv datensatz)
        {
            // Saves without a date, keyed by column pat_nr with the record's patient number.
            DatenbehaelterUntersuchungsdaten.speichereDatensatzOhneDatum<MedikationPraeventivListe, MedikationPraeventiv>(datensatz, string.Empty, BEZEICHNUNGXMLALIAS, datensatz.patnummer, "pat_nr");
        }

        #endregion procedural

        #region konstanten

        /// <summary>
        /// Must equal the DataContract name on the class; it is passed to every load and save call.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "medpraev";

        /// <summary>
        /// Table name read once from the language files when the type is initialised.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblMedikationPraeventiv");

        public static string ProzedurDatenLaden = "datenzugriff";

        private const int ANZAHLTAGETHERAPIE = 14;

        private const int DOSISPROQUADRATMETERGESAMTFACHINFORMATION = 11240;

        #endregion konstanten

        #endregion methoden
    }
}
