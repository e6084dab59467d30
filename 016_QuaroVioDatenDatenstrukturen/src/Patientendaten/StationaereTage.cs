/*
 * Holds one day of a patient's inpatient stay: blood glucose at eight times of day, a yes/no
 * continuous-measurement choice, insulin doses and insulin types for four day slots, per-meal unit
 * counts and daily totals. DataMember names map each property to a short stored field name. The
 * static methods load the days of one patient and date as a StationaereTageListe through
 * DatenbehaelterUntersuchungsdaten, add a first day when none is found, and write the whole list
 * back through a DatenbehaelterDBF set up with procedure name, table name, patient number, date
 * and the list's datenGeladen flag.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Beschreibung für StationaereTage
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [VektorAttribute("vktStationaer")]
    [WoerterbucheintragAttribute("wbStationaereTage")]
    [KlassenListeAttribute(typeof (StationaereTageListe))]
    [DatenVonPatientAttribute]
    public class StationaereTage : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Day number within the stay; datumStationaererTag treats values above zero as one-based,
        /// so day 1 is the examination date itself.
        /// </summary>
        private int _stationaererBehandlungstag;
        private double _blutzucker3Uhr;
        private double _blutzuckerNuechtern;
        private double _blutzuckerNachFruehstueck;
        private double _blutzuckerVorMittagessen;
        private double _blutzuckerNachMittagessen;
        private double _blutzuckerVorAbendessen;
        private double _blutzuckerNachAbendessen;
        private double _blutzucker24Uhr;
        /// <summary>
        /// Kept as a JaNein option object; the stored form is the string exposed by cgmsSrl, which
        /// converts in both directions.
        /// </summary>
        private JaNein _cgms;
        private int _korrekturfaktor;
        private double _altinsulindosisMorgens;
        private double _verzoegerungsinsulindosisMorgens;
        private double _altinsulindosisMittags;
        private double _verzoegerungsinsulindosisMittags;
        private double _altinsulindosisAbends;
        private double _verzoegerungsinsulindosisAbends;
        private double _altinsulindosisSpaet;
        private double _verzoegerungsinsulindosisSpaet;
        private string _verzoegerungsinsulinartMorgens;
        private string _verzoegerungsinsulinartMittags;
        private string _verzoegerungsinsulinartAbends;
        private string _verzoegerungsinsulinartSpaet;
        private string _altinsulinartMorgens;
        private string _altinsulinartMittags;
        private string _altinsulinartAbends;
        private string _altinsulinartSpaet;
        /// <summary>
        /// Seven per-slot unit counts, stored as be07 to be20; nothing in this class adds them up,
        /// so _gesamteinheiten is only what a caller sets.
        /// </summary>
        private double _anzahlEinheitenFrueh;
        private double _anzahlEinheitenZM1;
        private double _anzahlEinheitenZM2;
        private double _anzahlEinheitenMittag;
        private double _anzahlEinheitenZM3;
        private double _anzahlEinheitenAbend;
        private double _anzahlEinheitenSpaet;
        private double _gesamteinheiten;
        private int _gesamtkalorien;

        /// <summary>
        /// Static and initialised once when the class is first used, from the language files;
        /// bezeichnungTabelle returns it and both list save methods pass it as the table name.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblStationaereTage");
        public static string ProzedurDatenLaden = "datenzugriff";

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            // Every instance reports the same shared table name.
            get { return _bezeichnungTabelle; }
        }

        public StationaereTage()
        {
        }

        /// <summary>
        /// Plain setter with no change notification, unlike the glucose and cgms properties.
        /// </summary>
        [DataMember(Name = "tag")]
        [WoerterbucheintragAttribute("wbStationaererBehandlungstag")]
        public int stationaererBehandlungstag
        {
            get { return _stationaererBehandlungstag; }
            set { _stationaererBehandlungstag = value; }
        }

        /// <summary>
        /// The glucose setters store the value and then call HinweisEigenschaftGeaendert with the
        /// property's own name; the dictionary attribute combines a shared glucose entry with a
        /// time-of-day entry.
        /// </summary>
        [DataMember(Name = "bz_3")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbBlutzucker", "wbDreiUhrMorgens", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public double blutzucker3Uhr
        {
            get { return _blutzucker3Uhr; }
            set
            {
                _blutzucker3Uhr = value;
                HinweisEigenschaftGeaendert("blutzucker3Uhr");
            }
        }

        [DataMember(Name = "bz_6")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbBlutzucker", "wbNuechtern", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public double blutzuckerNuechtern
        {
            get { return _blutzuckerNuechtern; }
            set
            {
                _blutzuckerNuechtern = value;
                HinweisEigenschaftGeaendert("blutzuckerNuechtern");
            }
        }

        [DataMember(Name = "bz_9")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbBlutzucker", "wbFruehstueckNachZweiStunden", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public double blutzuckerNachFruehstueck
        {
            get { return _blutzuckerNachFruehstueck; }
            set
            {
                _blutzuckerNachFruehstueck = value;
                HinweisEigenschaftGeaendert("blutzuckerNachFruehstueck");
            }
        }

        [DataMember(Name = "bz_12")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbBlutzucker", "wbMittagessenVor", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public double blutzuckerVorMittagessen
        {
            get { return _blutzuckerVorMittagessen; }
            set
            {
                _blutzuckerVorMittagessen = value;
                HinweisEigenschaftGeaendert("blutzuckerVorMittagessen");
            }
        }

        [DataMember(Name = "bz_15")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbBlutzucker", "wbMittagessenNachZweiStunden", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public double blutzuckerNachMittagessen
        {
            get { return _blutzuckerNachMittagessen; }
            set
            {
                _blutzuckerNachMittagessen = value;
                HinweisEigenschaftGeaendert("blutzuckerNachMittagessen");
            }
        }

        [DataMember(Name = "bz_18")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbBlutzucker", "wbAbendessenVor", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public double blutzuckerVorAbendessen
        {
            get { return _blutzuckerVorAbendessen; }
            set
            {
                _blutzuckerVorAbendessen = value;
                HinweisEigenschaftGeaendert("blutzuckerVorAbendessen");
            }
        }

        [DataMember(Name = "bz_20")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbBlutzucker", "wbAbendessenNachZweiStunden", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public double blutzuckerNachAbendessen
        {
            get { return _blutzuckerNachAbendessen; }
            set
            {
                _blutzuckerNachAbendessen = value;
                HinweisEigenschaftGeaendert("blutzuckerNachAbendessen");
            }
        }

        [DataMember(Name = "bz_24")]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbBlutzucker", "wb24Uhr", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public double blutzucker24Uhr
        {
            get { return _blutzucker24Uhr; }
            set
            {
                _blutzucker24Uhr = value;
                HinweisEigenschaftGeaendert("blutzucker24Uhr");
            }
        }

        /// <summary>
        /// Stored form of cgms: the getter turns the current option into its stored value with
        /// AuswahlOption.holeAuswahlSpeicherWert, and the setter maps a stored string back with
        /// JaNein.holeOption and assigns through cgms, so reading data in also raises the "cgms"
        /// change notice.
        /// </summary>
        [DataMember(Name = "cgms")]
        [WoerterbucheintragAttribute("wbBlutzuckerMessungKontinuierlich")]
        public string cgmsSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(cgms); }
            set { cgms = JaNein.holeOption(value); }
        }

        /// <summary>
        /// Has no DataMember, so it reaches storage only through cgmsSrl.
        /// </summary>
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbBlutzuckerMessungKontinuierlich")]
        public JaNein cgms
        {
            get { return _cgms; }
            set
            {
                _cgms = value;
                HinweisEigenschaftGeaendert("cgms");
            }
        }

        /// <summary>
        /// From here to gesamtkalorien the setters only store the value; they raise no change
        /// notice even though the properties are marked user-editable.
        /// </summary>
        [DataMember(Name = "kfa")]
        [VomBenutzerAenderbar]
        public int korrekturfaktor
        {
            get { return _korrekturfaktor; }
            set { _korrekturfaktor = value; }
        }

        /// <summary>
        /// Doses come in pairs per slot: stored names with "s" hold the Altinsulin dose and those
        /// with "l" the Verzoegerungsinsulin dose, with suffixes mor, mit, abe and spa for morning,
        /// midday, evening and late.
        /// </summary>
        [DataMember(Name = "k_a_smor")]
        [VomBenutzerAenderbar]
        public double altinsulindosisMorgens
        {
            get { return _altinsulindosisMorgens; }
            set { _altinsulindosisMorgens = value; }
        }

        [DataMember(Name = "k_a_lmor")]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulindosisMorgens
        {
            get { return _verzoegerungsinsulindosisMorgens; }
            set { _verzoegerungsinsulindosisMorgens = value; }
        }

        [DataMember(Name = "k_a_smit")]
        [VomBenutzerAenderbar]
        public double altinsulindosisMittags
        {
            get { return _altinsulindosisMittags; }
            set { _altinsulindosisMittags = value; }
        }

        [DataMember(Name = "k_a_lmit")]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulindosisMittags
        {
            get { return _verzoegerungsinsulindosisMittags; }
            set { _verzoegerungsinsulindosisMittags = value; }
        }

        [DataMember(Name = "k_a_sabe")]
        [VomBenutzerAenderbar]
        public double altinsulindosisAbends
        {
            get { return _altinsulindosisAbends; }
            set { _altinsulindosisAbends = value; }
        }

        [DataMember(Name = "k_a_labe")]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulindosisAbends
        {
            get { return _verzoegerungsinsulindosisAbends; }
            set { _verzoegerungsinsulindosisAbends = value; }
        }

        [DataMember(Name = "k_a_sspa")]
        [VomBenutzerAenderbar]
        public double altinsulindosisSpaet
        {
            get { return _altinsulindosisSpaet; }
            set { _altinsulindosisSpaet = value; }
        }

        [DataMember(Name = "k_a_lspa")]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulindosisSpaet
        {
            get { return _verzoegerungsinsulindosisSpaet; }
            set { _verzoegerungsinsulindosisSpaet = value; }
        }

        /// <summary>
        /// Insulin type is free text per slot with no check against a list; unset values stay null.
        /// </summary>
        [DataMember(Name = "typ_morg")]
        [VomBenutzerAenderbar]
        public string verzoegerungsinsulinartMorgens
        {
            get { return _verzoegerungsinsulinartMorgens; }
            set { _verzoegerungsinsulinartMorgens = value; }
        }

        [DataMember(Name = "typ_mitt")]
        [VomBenutzerAenderbar]
        public string verzoegerungsinsulinartMittags
        {
            get { return _verzoegerungsinsulinartMittags; }
            set { _verzoegerungsinsulinartMittags = value; }
        }

        [DataMember(Name = "typ_abend")]
        [VomBenutzerAenderbar]
        public string verzoegerungsinsulinartAbends
        {
            get { return _verzoegerungsinsulinartAbends; }
            set { _verzoegerungsinsulinartAbends = value; }
        }

        [DataMember(Name = "typ_spat")]
        [VomBenutzerAenderbar]
        public string verzoegerungsinsulinartSpaet
        {
            get { return _verzoegerungsinsulinartSpaet; }
            set { _verzoegerungsinsulinartSpaet = value; }
        }

        [DataMember(Name = "alt_morg")]
        [VomBenutzerAenderbar]
        public string altinsulinartMorgens
        {
            get { return _altinsulinartMorgens; }
            set { _altinsulinartMorgens = value; }
        }

        [DataMember(Name = "alt_mitt")]
        [VomBenutzerAenderbar]
        public string altinsulinartMittags
        {
            get { return _altinsulinartMittags; }
            set { _altinsulinartMittags = value; }
        }

        [DataMember(Name = "alt_abend")]
        [VomBenutzerAenderbar]
        public string altinsulinartAbends
        {
            get { return _altinsulinartAbends; }
            set { _altinsulinartAbends = value; }
        }

        [DataMember(Name = "alt_spat")]
        [VomBenutzerAenderbar]
        public string altinsulinartSpaet
        {
            get { return _altinsulinartSpaet; }
            set { _altinsulinartSpaet = value; }
        }

        /// <summary>
        /// Unit counts per meal slot; the number in each stored name rises with the slot, from be07
        /// for the early slot to be20 for the late one.
        /// </summary>
        [DataMember(Name = "be07")]
        [VomBenutzerAenderbar]
        public double anzahlEinheitenFrueh
        {
            get { return _anzahlEinheitenFrueh; }
            set { _anzahlEinheitenFrueh = value; }
        }

        [DataMember(Name = "be09")]
        [VomBenutzerAenderbar]
        public double anzahlEinheitenZM1
        {
            get { return _anzahlEinheitenZM1; }
            set { _anzahlEinheitenZM1 = value; }
        }

        [DataMember(Name = "be10")]
        [VomBenutzerAenderbar]
        public double anzahlEinheitenZM2
        {
            get { return _anzahlEinheitenZM2; }
            set { _anzahlEinheitenZM2 = value; }
        }

        [DataMember(Name = "be12")]
        [VomBenutzerAenderbar]
        public double anzahlEinheitenMittag
        {
            get { return _anzahlEinheitenMittag; }
            set { _anzahlEinheitenMittag = value; }
        }

        [DataMember(Name = "be15")]
        [VomBenutzerAenderbar]
        public double anzahlEinheitenZM3
        {
            get { return _anzahlEinheitenZM3; }
            set { _anzahlEinheitenZM3 = value; }
        }

        [DataMember(Name = "be18")]
        [VomBenutzerAenderbar]
        public double anzahlEinheitenAbend
        {
            get { return _anzahlEinheitenAbend; }
            set { _anzahlEinheitenAbend = value; }
        }

        [DataMember(Name = "be20")]
        [VomBenutzerAenderbar]
        public double anzahlEinheitenSpaet
        {
            get { return _anzahlEinheitenSpaet; }
            set { _anzahlEinheitenSpaet = value; }
        }

        /// <summary>
        /// Stored as given; it is not computed from the seven slot values above.
        /// </summary>
        [DataMember(Name = "ges_be")]
        [VomBenutzerAenderbar]
        public double gesamteinheiten
        {
            get { return _gesamteinheiten; }
            set { _gesamteinheiten = value; }
        }

        /// <summary>
        /// Daily calorie total, held as a whole number and set directly by callers.
        /// </summary>
        [DataMember(Name = "ges_kal")]
        [VomBenutzerAenderbar]
        public int gesamtkalorien
        {
            get { return _gesamtkalorien; }
            set { _gesamtkalorien = value; }
        }

        /// <summary>
        /// Calendar date of this stay day, not serialized. Example: untersuchungsdatum 10 March and
        /// day 3 gives 10 March plus 2 days, 12 March; day 0 or a negative day falls back to
        /// untersuchungsdatum itself.
        /// </summary>
        public DateTime datumStationaererTag
        {
            get { return stationaererBehandlungstag > 0 ? untersuchungsdatum.AddDays(stationaererBehandlungstag - 1) : untersuchungsdatum; }
        }

        /// <summary>
        /// Always true for this record type.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the same alias that the save methods pass as xmlDatenVertrag.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get { return BEZEICHNUNGXMLALIAS; }
        }

        /// <summary>
        /// New records keep the type defaults: numbers 0, strings null.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }

        /// <summary>
        /// Loads a single record for the patient and date by delegating to the shared container
        /// with this type and its list type.
        /// </summary>
        public static StationaereTage ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<StationaereTageListe, StationaereTage>(stamm, datum, signatur);
        }

        /// <summary>
        /// Checks only by patient number and date, without loading the record.
        /// </summary>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<StationaereTageListe, StationaereTage>(patNum, datum);
        }

        /// <summary>
        /// Loads every day stored for the patient and date. When none exists, a new first day is
        /// added and the list is rebuilt; otherwise each loaded day is marked as already in the
        /// database. In both cases datenGeladen ends true, and the save methods send that flag as
        /// text.
        /// </summary>
        public static StationaereTageListe ladeStationaereTage(Stamm stamm, DateTime datum, Signatur signatur)
        {
            StationaereTageListe lstStationaereTage = DatenbehaelterUntersuchungsdaten.ladeDatensatzListe<StationaereTageListe, StationaereTage>(stamm.patnummer, datum);
            if(lstStationaereTage.Count == 0)
            {
                // Adds one new day for this patient and date, using the given signature.
                lstStationaereTage.fuegeNeuenTagHinzu(stamm, datum, signatur);
                // The rebuilt list returned by aktualisiereListe replaces the local one, so the
                // caller gets that instance and not the empty list that was first loaded.
                lstStationaereTage = lstStationaereTage.aktualisiereListe();
            }
            else
            {
                // Only days that came from storage are marked; a newly added day in the other
                // branch keeps its own datenInDatenbank value.
                foreach (StationaereTage eTage in lstStationaereTage)
                {
                    eTage.datenInDatenbank = true;
                }
            }
            lstStationaereTage.datenGeladen = true;
            return lstStationaereTage;
        }

        /// <summary>
        /// Same as the overload above, but the loading call also takes kriterium; loaded days are
        /// not marked as in the database, and datenGeladen is set false, so a later save sends
        /// "False".
        /// </summary>
        public static StationaereTageListe ladeStationaereTage(Stamm stamm, DateTime datum, Signatur signatur, string kriterium)
        {
            StationaereTageListe lstStationaereTage = DatenbehaelterUntersuchungsdaten.ladeDatensatzListe<StationaereTageListe, StationaereTage>(stamm.patnummer, datum, kriterium);
            if (lstStationaereTage.Count == 0)
            {
                lstStationaereTage.fuegeNeuenTagHinzu(stamm, datum, signatur);
                lstStationaereTage = lstStationaereTage.aktualisiereListe();
            }
            // Set in both branches, so even a list holding only a freshly added day reports false.
            lstStationaereTage.datenGeladen = false;
            return lstStationaereTage;
        }

        /// <summary>
        /// Saves the stay days attached to a visit, after filling each day with the visit's surname
        /// and first name.
        /// </summary>
        public static void speichereStationaereDaten(Verlauf verl)
        {
            // Returns without saving when the visit is not of the inpatient kind or has no day
            // list, so other visit kinds never write this table.
            if (!verl.art.Equals(AuflistungenVerlauf.artUntersuchung.stationaer) || verl.lstStationaereTage == null)
            {
                return;
            }
            // Every day of the list takes its names from the visit before the list is sent.
            foreach (StationaereTage eTage in verl.lstStationaereTage)
            {
                eTage.nachname = verl.nachname;
                eTage.vorname = verl.vorname;
            }
            // Patient and date come from the visit (datumOriginal); sonstige1 carries datenGeladen
            // as "True" or "False" through bool.ToString.
            DatenbehaelterDBF<StationaereTageListe, StationaereTage> c = new DatenbehaelterDBF<StationaereTageListe, StationaereTage>
                                                                        {
                                                                            vfpFunktion = "speicherestationaeredaten",
                                                                            xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                                                                            tabelle = _bezeichnungTabelle,
                                                                            patient = verl.patnummer,
                                                                            termin = verl.datumOriginal,
                                                                            sonstige1 = verl.lstStationaereTage.datenGeladen.ToString()
                                                                        };

            // Writes the whole list in one call, not day by day.
            c.speichereDatensatz(verl.lstStationaereTage);
        }
        
        /// <summary>
        /// Saves a list for an explicit patient number and date, with no visit-kind check and no
        /// copying of names; a null list throws NullReferenceException when datenGeladen is read.
        /// </summary>
        public static void SpeichereStationaereDaten(StationaereTageListe lstStationaereTage, int patNum, DateTime datum)
        {
            DatenbehaelterDBF<StationaereTageListe, StationaereTage> c = new DatenbehaelterDBF<StationaereTageListe, StationaereTage>
                                                                        {
                                                                            vfpFunktion = "speicherestationaeredaten",
                                                                            xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                                                                            tabelle = _bezeichnungTabelle,
                                                                            patient = patNum,
                                                                            termin = datum,
                                                                            sonstige1 = lstStationaereTage.datenGeladen.ToString()
                                                                        };

            c.speichereDatensatz(lstStationaereTage);
        }

        /// <summary>
        /// Returns without doing anything; days are written through the two list save methods.
        /// </summary>
        public static void speichereDatensatz(StationaereTage datensatz)
        {
        }

        /// <summary>
        /// Delegates moving a record to another examination date to the shared container.
        /// </summary>
        public static void aendereUntersuchungsdatum(StationaereTage datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<StationaereTageListe, StationaereTage>(datensatz);
        }
    }
}
