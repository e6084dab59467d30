/*
 * Holds the additional lab values of one patient for one examination date and keeps derived
 * blood-count and display values in step with them. The class is serialized through its data
 * contract, and only the members marked as data members are written, so MCV, MCH, MCHC and the
 * HbA1c display state are computed on the instance and not stored. Setting haemoglobin,
 * haematokrit or erythrozyten runs berechneWerteBlutbild, which converts haematokrit to percent
 * and haemoglobin to g/dl through the base-class einheitendefinition and then computes the three
 * indices. Setting the external HbA1c mean or standard deviation updates the display text and
 * visibility. The static methods pass the list and item types to DatenbehaelterUntersuchungsdaten
 * for loading, checking, saving and moving, and the arztbrief methods turn "value|value" strings
 * into a FeldDefinition for the doctor's letter.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System.Windows;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Die Klasse enthält die zusätzlichen Laborwerte der Patienten
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(LaborZusatzListe))]
    [Woerterbucheintrag("wbLaborwerteWeitere")]
    public class LaborZusatz : BasisUntersuchungsdatenPatient
    {
        #region Definition der Eigenschaften

        private double _cystatinC;
        /// <summary>
        /// Cystatin C
        /// </summary>
        [DataMember(Name = "cys_c")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbCystatinC")]
        public double cystatinC
        {
            get => _cystatinC;
            set
            {
                _cystatinC = value;
                HinweisEigenschaftGeaendert(nameof(cystatinC));
            }
        }

        /// <summary>
        /// Stored in the unit chosen in einheitendefinition; holeHaemoglobin_gdl converts it to
        /// g/dl before MCH and MCHC are computed.
        /// </summary>
        private double _haemoglobin;
        /// <summary>
        /// Hämoglobin
        /// </summary>
        [DataMember(Name = "hb")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHaemoglobin")]
        public double haemoglobin
        {
            get => _haemoglobin;
            set
            {
                _haemoglobin = value;
                // The field is assigned before the recalculation because berechneWerteBlutbild
                // reads the property, so it must already see the new value; the change
                // notification follows afterwards.
                berechneWerteBlutbild();
                HinweisEigenschaftGeaendert(nameof(haemoglobin));
            }
        }

        /// <summary>
        /// Stored either in percent or in l/l depending on einheitendefinition;
        /// holeHaematokritInProzent normalises it to percent for MCV and MCHC.
        /// </summary>
        private double _haematokrit;
        /// <summary>
        /// Hämatokrit
        /// </summary>
        [DataMember(Name = ("hk"))]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHaematokrit")]
        public double haematokrit
        {
            get => _haematokrit;
            set
            {
                _haematokrit = value;
                berechneWerteBlutbild();
                HinweisEigenschaftGeaendert(nameof(haematokrit));
            }
        }

        /// <summary>
        /// Expected in Mio/µl; it is the divisor for MCV and MCH, so a value of 0 makes both of
        /// them 0.
        /// </summary>
        private double _erythrozyten;
        /// <summary>
        /// Erythrozyten
        /// </summary>
        [DataMember(Name = "ery")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbErythrozyten")]
        public double erythrozyten
        {
            get => _erythrozyten;
            set
            {
                _erythrozyten = value;
                berechneWerteBlutbild();
                HinweisEigenschaftGeaendert(nameof(erythrozyten));
            }
        }

        /// <summary>
        /// Unlike the red-cell values, this setter does not trigger any recalculation.
        /// </summary>
        private double _leukozyten;
        /// <summary>
        /// Leukozyten
        /// </summary>
        [DataMember(Name = "leuko")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbLeukozyten")]
        public double leukozyten
        {
            get => _leukozyten;
            set
            {
                _leukozyten = value;
                HinweisEigenschaftGeaendert(nameof(leukozyten));
            }
        }

        /// <summary>
        /// Derived value with no DataMember attribute, so it is not written by the data contract;
        /// berechneWerteBlutbild overwrites it whenever haemoglobin, haematokrit or erythrozyten
        /// change.
        /// </summary>
        private double _mcv;
        /// <summary>
        /// MCV
        /// </summary>
        [Woerterbucheintrag("wbMittleresKorpuskulaeresVolumenKurz")]
        public double mcv
        {
            get => _mcv;
            set
            {
                _mcv = value;
                HinweisEigenschaftGeaendert(nameof(mcv));
            }
        }

        /// <summary>
        /// Derived like mcv and not serialized; it is only recomputed when haemoglobin is in a
        /// recognized unit, otherwise the last value stays.
        /// </summary>
        private double _mch;
        /// <summary>
        /// MCH
        /// </summary>
        [Woerterbucheintrag("wbMittlererKorpuskulaererHaemoglobingehaltKurz")]
        public double mch
        {
            get => _mch;
            set
            {
                _mch = value;
                HinweisEigenschaftGeaendert(nameof(mch));
            }
        }

        /// <summary>
        /// Marked as user-editable, but it has no DataMember attribute, and any edit is overwritten
        /// the next time berechneWerteBlutbild finds both haemoglobin and haematokrit in recognized
        /// units.
        /// </summary>
        private double _mchc;
        /// <summary>
        /// MCHC
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMittlereKorpuskulaereHaemoglobinKonzentrationKurz")]
        public double mchc
        {
            get => _mchc;
            set
            {
                _mchc = value;
                HinweisEigenschaftGeaendert(nameof(mchc));
            }
        }

        private double _eisen;
        /// <summary>
        /// Eisen
        /// </summary>
        [DataMember(Name = "eisen")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbEisen")]
        public double eisen
        {
            get => _eisen;
            set
            {
                _eisen = value;
                HinweisEigenschaftGeaendert(nameof(eisen));
            }
        }

        private double _ferritin;
        /// <summary>
        /// Ferritin
        /// </summary>
        [DataMember(Name = "ferritin")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFerritin")]
        public double ferritin
        {
            get => _ferritin;
            set
            {
                _ferritin = value;
                HinweisEigenschaftGeaendert(nameof(ferritin));
            }
        }

        private double _transferrin;
        /// <summary>
        /// Transferrin
        /// </summary>
        [DataMember(Name = "transferrn")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTransferrin")]
        public double transferrin
        {
            get => _transferrin;
            set
            {
                _transferrin = value;
                HinweisEigenschaftGeaendert(nameof(transferrin));
            }
        }

        private double _crp;
        /// <summary>
        /// Crp
        /// </summary>
        [DataMember(Name = "crp")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbCReaktivesProteinKurz")]
        public double crp
        {
            get => _crp;
            set
            {
                _crp = value;
                HinweisEigenschaftGeaendert(nameof(crp));
            }
        }

        private double _homocystein;
        /// <summary>
        /// Homocystein
        /// </summary>
        [DataMember(Name = ("hcy"))]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHomocystein")]
        public double homocystein
        {
            get => _homocystein;
            set
            {
                _homocystein = value;
                HinweisEigenschaftGeaendert(nameof(homocystein));
            }
        }

        private double _harnsaeure;
        /// <summary>
        /// Harnsäure
        /// </summary>
        [DataMember(Name = "harnsaeure")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHarnsaeure")]
        public double harnsaeure
        {
            get => _harnsaeure;
            set
            {
                _harnsaeure = value;
                HinweisEigenschaftGeaendert(nameof(harnsaeure));
            }
        }

        private double _lpa;
        /// <summary>
        /// Lpa (Lipoprotein(a))
        /// </summary>
        [DataMember(Name = ("lpa"))]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbLipoproteinAKurz")]
        public double lpa
        {
            get => _lpa;
            set
            {
                _lpa = value;
                HinweisEigenschaftGeaendert(nameof(lpa));
            }
        }

        private double _apoB;
        /// <summary>
        /// ApoB
        /// </summary>
        [DataMember(Name = "apob")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbApoBKurz")]
        [AnmerkungenWoerterbucheintrag("wbApoB")]
        public double apoB
        {
            get => _apoB;
            set
            {
                _apoB = value;
                HinweisEigenschaftGeaendert(nameof(apoB));
            }
        }

        private double _vitaminB12;
        /// <summary>
        /// Vitamin B12
        /// </summary>
        [DataMember(Name = ("vit_b12"))]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVitaminB12")]
        public double vitaminB12
        {
            get => _vitaminB12;
            set
            {
                _vitaminB12 = value;
                HinweisEigenschaftGeaendert(nameof(vitaminB12));
            }
        }

        private double _vitaminD;
        /// <summary>
        /// Vitamin D
        /// </summary>
        [DataMember(Name = "vit_d")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVitaminD")]
        public double vitaminD
        {
            get => _vitaminD;
            set
            {
                _vitaminD = value;
                HinweisEigenschaftGeaendert(nameof(vitaminD));
            }
        }

        private double _creatinKinase;
        /// <summary>
        /// Creatin-Kinase
        /// </summary>
        [DataMember(Name = ("ck"))]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbCreatinKinase")]
        [Woerterbucheintrag("wbCreatinKinaseKurz")]
        public double creatinKinase
        {
            get => _creatinKinase;
            set
            {
                _creatinKinase = value;
                HinweisEigenschaftGeaendert(nameof(creatinKinase));
            }
        }

        private double _amylase;
        /// <summary>
        /// Amylase
        /// </summary>
        [DataMember(Name = "amylase")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAmylase")]
        public double amylase
        {
            get => _amylase;
            set
            {
                _amylase = value;
                HinweisEigenschaftGeaendert(nameof(amylase));
            }
        }

        private double _lipase;
        /// <summary>
        /// Lipase
        /// </summary>
        [DataMember(Name = ("lipase"))]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbLipase")]
        public double lipase
        {
            get => _lipase;
            set
            {
                _lipase = value;
                HinweisEigenschaftGeaendert(nameof(lipase));
            }
        }

        /// <summary>
        /// The three antibody results are free text and start as empty strings rather than null.
        /// </summary>
        private string _immunologieEndomysium = "";
        /// <summary>
        /// Endomysium-Antikörper
        /// </summary>
        [DataMember(Name = ("ak_endom"))]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbEndomysium")]
        public string immunologieEndomysium
        {
            get => _immunologieEndomysium;
            set
            {
                _immunologieEndomysium = value;
                HinweisEigenschaftGeaendert(nameof(immunologieEndomysium));
            }
        }

        private string _immunologieIgAGesamt = "";
        /// <summary>
        /// IgA gesamt
        /// </summary>
        [DataMember(Name = ("ak_igages"))]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbImmunglobulinAGesamtKurz")]
        public string immunologieIgAGesamt
        {
            get => _immunologieIgAGesamt;
            set
            {
                _immunologieIgAGesamt = value;
                HinweisEigenschaftGeaendert(nameof(immunologieIgAGesamt));
            }
        }

        private string _immunologieTGAIgG = "";
        /// <summary>
        /// Transglutaminase-Autoantikörper (TGA) IgG
        /// </summary>
        [DataMember(Name = ("ak_tgaigg"))]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbGewebeTransglutaminaseAntikoerperIgG")]
        [Woerterbucheintrag("wbGewebeTransglutaminaseAntikoerperIgGKurz")]
        public string immunologieTGAIgG
        {
            get => _immunologieTGAIgG;
            set
            {
                _immunologieTGAIgG = value;
                HinweisEigenschaftGeaendert(nameof(immunologieTGAIgG));
            }
        }

        /// <summary>
        /// A value of zero counts as "no external value" in PruefeExternerHbA1cVorhanden, so any
        /// positive mean makes the external HbA1c visible.
        /// </summary>
        private double _hbA1cExternMittelwert;
        /// <summary>
        /// Externe HbA1cMittelwert
        /// </summary>
        [DataMember(Name = "exthbmw")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHbA1cExtern", "wbMittelwert",
            AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public double HbA1cExternMittelwert
        {
            get { return _hbA1cExternMittelwert; }
            set
            {
                _hbA1cExternMittelwert = value;
                HinweisEigenschaftGeaendert(nameof(HbA1cExternMittelwert));
                // Runs after the notification for this property, and it raises its own
                // notifications for the display text and the visibility.
                ermittleAnzeigeExternerHbA1c();
            }
        }

        private double _hbA1cExternStandardabweichung;
        /// <summary>
        /// Externe Standardabweichung für HbA1c
        /// </summary>
        [DataMember(Name = "exthbsd")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHbA1cExtern",
            "wbStandardabweichung", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public double HbA1cExternStandardabweichung
        {
            get { return _hbA1cExternStandardabweichung; }
            set
            {
                _hbA1cExternStandardabweichung = value;
                HinweisEigenschaftGeaendert(nameof(HbA1cExternStandardabweichung));
                ermittleAnzeigeExternerHbA1c();
            }
        }

        /// <summary>
        /// Set only by ermittleAnzeigeExternerHbA1c, either to the localized "wbWertExtern" text or
        /// to an empty string; it is not a data member.
        /// </summary>
        private string _hbA1cExternAnzeige;
        /// <summary>
        /// Anzeige externer HbA1c
        /// </summary>
        public string HbA1cExternAnzeige
        {
            get
            {
                return _hbA1cExternAnzeige;
            }
            set
            {
                _hbA1cExternAnzeige = value;
                HinweisEigenschaftGeaendert(nameof(HbA1cExternAnzeige));
            }
        }

        /// <summary>
        /// Starts out collapsed, so a new instance shows no external HbA1c until one of the two
        /// external values is set to a positive number.
        /// </summary>
        private Visibility _sichtbarkeitHbA1cExtern = Visibility.Collapsed;
        /// <summary>
        /// Steuerung der Sichtbarkeit Externer HbA1c im Arztbrief
        /// </summary>
        public Visibility SichtbarkeitHbA1cExtern
        {
            get
            {
                return _sichtbarkeitHbA1cExtern;
            }
            set
            {
                _sichtbarkeitHbA1cExtern = value;
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitHbA1cExtern));
            }
        }

        private bool _wertHbA1cUeberKontextmenue;
        public bool WertHbA1cUeberKontextmenue
        {
            get => _wertHbA1cUeberKontextmenue;
            set
            {
                _wertHbA1cUeberKontextmenue = value;
                HinweisEigenschaftGeaendert(nameof(WertHbA1cUeberKontextmenue));
            }
        }

        /// <summary>
        /// definiert das Verhalten des Datensatzes beim Umschalten des Untersuchungsdatum
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => true;

        /// <summary>
        /// Returns the alias that the data container uses as the XML contract name for this record
        /// type.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        #endregion

        #region Methoden der Klasse

        /// <summary>
        /// Standarkonstruktor
        /// Zugriff über die anderen Konstruktoren
        /// </summary>
        public LaborZusatz() { }

        /// <summary>
        /// Konstruktor mit Parametern
        /// </summary>
        /// <param name="patNum"></param>
        /// <param name="untersdat"></param>
        public LaborZusatz(int patNum, DateTime untersdat)
        {
            // Both properties come from the base class; only the patient number and date are set,
            // and the unit definition is not loaded here.
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        /// <summary>
        /// Liestt die Laborwerte aus der Datenbank
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="datum"></param>
        /// <param name="signatur"></param>
        /// <returns></returns>
        public static LaborZusatz ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            // The list type and the item type are passed together so the generic container can
            // deserialize into LaborZusatzListe and return a single LaborZusatz for the patient
            // from stamm and the given date.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<LaborZusatzListe, LaborZusatz>(stamm, datum, signatur);
        }

        /// <summary>
        /// Prüft, ob ein Datensatz der Klasse in der Datenbank vorhanden ist
        /// </summary>
        /// <param name="patNum"></param>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // Checks for a record of this type for the patient on exactly this date.
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<LaborZusatzListe, LaborZusatz>(patNum, datum);
        }

        /// <summary>
        /// Speichert die Daten eines Datensatzes
        /// </summary>
        /// <param name="datensatz"></param>
        public static void speichereDatensatz(LaborZusatz datensatz)
        {
            // Delegates to the same generic container used for loading, with the same list and
            // item types.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<LaborZusatzListe, LaborZusatz>(datensatz);
        }

        /// <summary>
        /// Verschiebt den Datensatz mit den Labortestwerten auf ein anderes Untersuchungsdatum
        /// </summary>
        /// <param name="datensatz"></param>
        public static void aendereUntersuchungsdatum(LaborZusatz datensatz)
        {
            // Moves the record to the date now held in datensatz; the container decides which
            // stored row is affected.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<LaborZusatzListe, LaborZusatz>(datensatz);
        }

        /// <summary>
        /// Löscht den Datensatz zur übergebenen PatID
        /// </summary>
        /// <param name="patNr"></param>
        public static void loescheDatensatz(int patNr, DateTime datum)
        {
            // Calls the base-class overload with this class's alias and table name, so deleting
            // needs only the patient number and the date.
            loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patNr, datum);
        }

        /// <summary>
        /// Berechnet die Werte, die vom Untersuchungsdatum abhängig sind
        /// </summary>
        public void berechneUntersuchungsdatumabhaengigeEigenschaften()
        {
            // Must run first, because berechneWerteBlutbild reads einheitendefinition to decide
            // how to convert haematokrit and haemoglobin.
            setzeEinheitendefinition();
            berechneWerteBlutbild();
        }

        /// <summary>
        /// Berechnet die Blutbildwerte
        /// </summary>
        private void berechneWerteBlutbild()
        {
            // MCV is always recalculated, from haematokrit in percent when its unit is recognized;
            // MCH and MCHC are only
            // updated when haemoglobin (and for MCHC also haematokrit) is in a recognized unit.
            var tmpHaematokrit = holeHaematokritInProzent(out var erfolgreichHk);
            // If the haematokrit unit was not recognized or no unit definition exists, the raw
            // stored value is used, so MCV is still computed even though MCH and MCHC may not be.
            mcv = berechneMCV(erythrozyten, erfolgreichHk ? tmpHaematokrit : haematokrit);
            // Example: with Hb stored as 140 g/l, the conversion returns the g/dl value, which
            // then feeds MCH and, if haematokrit also converted, MCHC.
            var tmpHaemoglobin = holeHaemoglobin_gdl(out var erfolgreich);
            if (erfolgreich)
            {
                mch = berechneMCH(tmpHaemoglobin);
                // MCHC needs both values in known units, so a failed haematokrit conversion leaves
                // mchc at its earlier value while mch is still updated.
                if (erfolgreichHk)
                {
                    mchc = berechneMCHC(tmpHaemoglobin, tmpHaematokrit);
                }
            }
        }

        /// <summary>
        /// Berechnet das MCV
        /// Vorgaben: Hämatokrit in Prozent, Erythrozyten in Mio/µl
        /// Ergebnis in fl
        /// </summary>
        /// <returns>0, wenn Parameter nicht vorhanden, sonst errechneter Wert</returns>
        private double berechneMCV()
        {
            // Uses the stored haematokrit as it is, without unit conversion, so the result is
            // correct only when that value is already in percent.
            return berechneMCV(erythrozyten, haematokrit);
        }

        /// <summary>
        /// Berechnet das MCV
        /// Vorgaben: Hämatokrit in Prozent, Erythrozyten in Mio/µl
        /// Ergebnis in fl
        /// </summary>
        /// <returns>0, wenn Parameter nicht vorhanden, sonst errechneter Wert</returns>
        /// <param name="tmpErythrozyten">Erythrozyten in Mio/µl</param>
        /// <param name="tmpHaematokrit">Hämatokrit in Prozent</param>
        private double berechneMCV(double tmpErythrozyten, double tmpHaematokrit)
        {
            // Starts at 0 so that a missing erythrocyte count yields 0 instead of a division by
            // zero.
            var tmpMCV = 0d;
            // Only positive counts are used; a count of 0 or less returns 0.
            if (tmpErythrozyten > 0)
            {
                // Percent divided by Mio/µl times 10 gives fl. Example: Hk 42 and Ery 4.5 give 42
                // / 4.5 * 10 = 93.33.
                tmpMCV = tmpHaematokrit / tmpErythrozyten * 10;
            }

            // Rounded to one decimal, so the example gives 93.3; Math.Round uses banker's rounding
            // on exact halves.
            return Math.Round(tmpMCV, 1);
        }

        /// <summary>
        /// Berechnet das MCH
        /// Vorgaben: Hämoglobin in g/dl; Erythrozyten in Mio/µl
        /// Ergebnis in pg
        /// </summary>
        /// <param name="tmpHaemaoglobin">Hämoglobin in g/dl</param>
        /// <returns>0, wenn Parameter nicht vorhanden, sonst errechneter Wert</returns>
        private double berechneMCH(double tmpHaemaoglobin)
        {
            var tmpMCH = 0d;
            // Reads the erythrocyte property of the instance, not a parameter, so callers must
            // have set erythrozyten first, as arztbriefMCH does.
            if (erythrozyten > 0)
            {
                // Example: Hb 14 g/dl and Ery 4.5 Mio/µl give 14 / 4.5 * 10 = 31.11, which is
                // rounded to 31.1 pg on the next step.
                tmpMCH = tmpHaemaoglobin / erythrozyten * 10;
            }

            tmpMCH = Math.Round(tmpMCH, 1);

            return tmpMCH;
        }


        /// <summary>
        /// Berechnet das MCHC
        /// Vorgaben: Hämoglobin in g/dl; Hämatokrit in Prozent
        /// Ergebnis in g/dl (gemeint ist g/100ml Blut)
        /// </summary>
        /// <param name="tmpHaemaoglobin">Hämoglobin in g/dl</param>
        /// <param name="tmpHaematokrit">Hämatokrit in %</param>
        /// <returns>0, wenn Parameter nicht vorhanden, sonst errechneter Wert</returns>
        private double berechneMCHC(double tmpHaemaoglobin, double tmpHaematokrit)
        {
            var tmpMCHC = 0d;
            // A haematokrit of 0 or less returns 0 and avoids dividing by zero.
            if (tmpHaematokrit > 0)
            {
                // Example: Hb 14 g/dl and Hk 42 % give 14 / 42 * 100 = 33.33, which is rounded to
                // 33.3.
                tmpMCHC = tmpHaemaoglobin / tmpHaematokrit * 100;
            }

            tmpMCHC = Math.Round(tmpMCHC, 1);

            return tmpMCHC;
        }

        /// <summary>
        /// Liefert den Hämatokrit in Prozent,
        /// je nachdem wie er ursprünglich eingegeben wurde
        /// </summary>
        /// <param name="erfolgreich">false, wenn die Einheit des Hk nicht erkannt wurde</param>
        /// <returns>Hämatokrit in Prozent</returns>
        private double holeHaematokritInProzent(out bool erfolgreich)
        {
            // Works on a copy, so the stored haematokrit is never changed by the conversion.
            var tmpHaematokrit = haematokrit;
            erfolgreich = true;
            // Without a unit definition no conversion is possible, so the raw value comes back and
            // the caller is told the result is unreliable.
            if (einheitendefinition == null)
            {
                erfolgreich = false;
                return tmpHaematokrit;
            }
            // A zero value is returned as 0 with success true, without checking the unit, so an
            // empty field never raises the wrong-unit message.
            if (tmpHaematokrit != 0)
            {
                switch (AuswahlOption.holeAuswahlSpeicherWert(einheitendefinition.haematokrit))
                {
                    case ("%"):
                        break;
                    // Example: 0.42 l/l is converted through the two unit definitions into the
                    // percent value, which then enters the MCV and MCHC formulas.
                    case ("l/l"):
                        tmpHaematokrit =
                            Einheit.rechneWertInAndereEinheitUm(tmpHaematokrit,
                                Einheit.ladeEinheit("Einheiten.Einheit_hk", "l/l"),
                                Einheit.ladeEinheit("Einheiten.Einheit_hk", "%"));
                        break;
                    // Any other stored unit leads here; the stop message is shown only while
                    // validierungErlaubt is set, but the result is set to 0 and failure either
                    // way.
                    default:
                        if (validierungErlaubt)
                        {
                            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                                "wbMeldungEinheitFalsch", new object[]
                                    {
                                        SprachDateien.ladeZeichenKetten("wbHaematokrit")
                                    })
                            );
                        }

                        // Returning 0 along with false lets berechneWerteBlutbild fall back to the
                        // raw value for MCV and skip MCHC.
                        erfolgreich = false;
                        tmpHaematokrit = 0;
                        break;
                }
            }
            return tmpHaematokrit;
        }

        /// <summary>
        /// Liefert das Hämaglobin in g/dl,
        /// je nachdem wie er ursprünglich eingegeben wurde
        /// </summary>
        /// <param name="erfolgreich">false, wenn die Einheit des Hb nicht erkannt wurde</param>
        private double holeHaemoglobin_gdl(out bool erfolgreich)
        {
            // Works on a copy like the haematokrit helper, so the stored haemoglobin keeps the
            // unit it was entered in.
            var tmpHaemoglobin = haemoglobin;
            erfolgreich = true;
            // With no unit definition, the raw value is returned with false, so MCH and MCHC are
            // not recomputed.
            if (einheitendefinition == null)
            {
                erfolgreich = false;
                return tmpHaemoglobin;
            }
            // A zero haemoglobin skips the unit check and returns 0 with success true, which then
            // gives an MCH and MCHC of 0.
            if (tmpHaemoglobin != 0)
            {
                switch (AuswahlOption.holeAuswahlSpeicherWert(einheitendefinition.haemoglobin))
                {
                    case ("g/dl"):
                        break;
                    // mmol/l and g/l are both converted to g/dl through Einheit using the
                    // "Einheiten.Einheit_hb" definitions, because the MCH and MCHC formulas expect
                    // g/dl.
                    case ("mmol/l"):
                        tmpHaemoglobin = Einheit.rechneWertInAndereEinheitUm(tmpHaemoglobin,
                            Einheit.ladeEinheit("Einheiten.Einheit_hb", "mmol/l"),
                            Einheit.ladeEinheit("Einheiten.Einheit_hb", "g/dl"));
                        break;
                    case ("g/l"):
                        tmpHaemoglobin = Einheit.rechneWertInAndereEinheitUm(tmpHaemoglobin,
                            Einheit.ladeEinheit("Einheiten.Einheit_hb", "g/l"),
                            Einheit.ladeEinheit("Einheiten.Einheit_hb", "g/dl"));
                        break;
                    // An unrecognized unit returns 0 with false; the message shown depends on
                    // validierungErlaubt, as in the haematokrit helper.
                    default:
                        if (validierungErlaubt)
                        {
                            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                                "wbMeldungEinheitFalsch", new object[] { SprachDateien.ladeZeichenKetten("wbHaemoglobin") })
                            );
                        }

                        erfolgreich = false;
                        tmpHaemoglobin = 0;
                        break;
                }
            }
            return tmpHaemoglobin;
        }

        /// <summary>
        /// Funktion liefert das MCV aus Hk und Ery für den Arztbrief
        /// </summary>
        /// <param name="parameter">Hämatokrit-Wert "|" Erythrozyten-Wert (Übergabe in englisch formatierter Zeichenkette)</param>
        /// <returns>das berechnete Ergebnis</returns>
        public FeldDefinition arztbriefMCV(string parameter)
        {
            var ergebnis = "";
            try
            {
                // The parameter must hold two parts; a missing second part throws inside the try
                // and ends as an empty result after the error is reported.
                var tmpParameter = parameter.Split('|');
                double tmpHb, tmpEry;
                // The first part is used as the haematokrit and the second as the erythrocytes; if
                // either fails to parse as an English-formatted number, the result stays empty.
                if (Umrechner.testeUmrechnungZahlKulturEnglisch(tmpParameter[0], out tmpHb)
                    && Umrechner.testeUmrechnungZahlKulturEnglisch(tmpParameter[1], out tmpEry))
                {
                    // No unit conversion happens here, so the haematokrit in the parameter must
                    // already be in percent, and the properties of the instance are not touched.
                    var tmpErg = berechneMCV(tmpEry, tmpHb);
                    // A result of 0, which comes from a missing erythrocyte count, is shown as an
                    // empty field rather than "0".
                    if (tmpErg > 0)
                    {
                        ergebnis = tmpErg.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }

            // Always returns a FeldDefinition, with an empty wert when the input was unusable or
            // the computation failed.
            return new FeldDefinition() { wert = ergebnis };
        }

        /// <summary>
        /// Funktion liefert das MCH aus Hb, Ery und Untersuchungsdatum für den Arztbrief
        /// </summary>
        /// <param name="parameter">Hämoglobin-Wert "|" Erythrozyten-Wert (Übergabe in englisch formatierter Zeichenkette)</param>
        /// <param name="datum">Untersuchungsdatum, für die Einheiten-Abfrage erforderlich</param>
        /// <returns>das berechnete Ergebnis</returns>
        public FeldDefinition arztbriefMCH(string parameter, DateTime datum)
        {
            var ergebnis = "";
            try
            {
                var tmpParameter = parameter.Split('|');
                double tmpHb, tmpEry;
                if (Umrechner.testeUmrechnungZahlKulturEnglisch(tmpParameter[0], out tmpHb)
                    && Umrechner.testeUmrechnungZahlKulturEnglisch(tmpParameter[1], out tmpEry))
                {
                    // Assigning the properties runs their setters, so this instance's blood-count
                    // values and notifications are updated as well; if parsing fails, the values
                    // already stored are used instead.
                    haemoglobin = tmpHb;
                    erythrozyten = tmpEry;
                }

                // Called before the conversion so that holeHaemoglobin_gdl reads the unit
                // definition for the letter's examination date.
                setzeEinheitendefinition(datum);
                // MCH is built from the converted haemoglobin and the erythrozyten property set
                // above; a failed conversion leaves the result empty.
                var tmpHaemoglobin = holeHaemoglobin_gdl(out var erfolgreich);
                if (erfolgreich)
                {
                    var tmpErg = berechneMCH(tmpHaemoglobin);
                    if (tmpErg > 0)
                    {
                        ergebnis = tmpErg.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }

            return new FeldDefinition() { wert = ergebnis };
        }

        /// <summary>
        /// Funktion liefert das MCHC aus Hb, Hk und Untersuchungsdatum für den Arztbrief
        /// </summary>
        /// <param name="parameter">Hämoglobin-Wert "|" Hämatokrit (Übergabe in englisch formatierter Zeichenkette)</param>
        /// <param name="datum">Untersuchungsdatum, für die Einheiten-Abfrage erforderlich</param>
        /// <returns>das berechnete Ergebnis</returns>
        public FeldDefinition arztbriefMCHC(string parameter, DateTime datum)
        {
            var ergebnis = "";
            try
            {
                var tmpParameter = parameter.Split('|');
                double tmpHb, tmpHk;
                if (Umrechner.testeUmrechnungZahlKulturEnglisch(tmpParameter[0], out tmpHb)
                    && Umrechner.testeUmrechnungZahlKulturEnglisch(tmpParameter[1], out tmpHk))
                {
                    // As in arztbriefMCH, the setters run and recompute the derived values;
                    // unparsable input leaves the earlier stored haemoglobin and haematokrit in
                    // place.
                    haemoglobin = tmpHb;
                    haematokrit = tmpHk;
                }

                // Sets the unit definition for the given date, because both conversions below
                // depend on it.
                setzeEinheitendefinition(datum);
                var tmpHaemoglobin = holeHaemoglobin_gdl(out var erfolgreichHb);
                // Both conversions always run, so each of them can show its own wrong-unit message
                // when validierungErlaubt is set.
                var tmpHaematokrit = holeHaematokritInProzent(out var erfolgreichHk);
                // MCHC is only computed when both values are in recognized units; otherwise the
                // field stays empty.
                if (erfolgreichHb && erfolgreichHk)
                {
                    var tmpErg = berechneMCHC(tmpHaemoglobin, tmpHaematokrit);
                    if (tmpErg > 0)
                    {
                        ergebnis = tmpErg.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }

            return new FeldDefinition() { wert = ergebnis };
        }

        /// <summary>
        /// Ermittelt die Anzeige im Arztbrief für den externen HbA1c
        /// </summary>
        private void ermittleAnzeigeExternerHbA1c()
        {
            // Example: a mean of 0 with a standard deviation of 0.4 still counts as present, so
            // the "wbWertExtern" text is shown and the field becomes visible.
            if (PruefeExternerHbA1cVorhanden())
            {
                HbA1cExternAnzeige = SprachDateien.ladeZeichenKetten("wbWertExtern");
                SichtbarkeitHbA1cExtern = Visibility.Visible;
            }
            else
            {
                HbA1cExternAnzeige = string.Empty;
                SichtbarkeitHbA1cExtern = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Prüft ob externer HbA1c vorhanden ist
        /// </summary>
        public bool PruefeExternerHbA1cVorhanden()
        {
            // Only positive values count, so zero or negative entries in both fields mean "no
            // external HbA1c".
            if (HbA1cExternMittelwert > 0
                || HbA1cExternStandardabweichung > 0
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setzt den HbA1c, Mittelwert und Standardabweichung auf Null
        /// </summary>
        public void LeereExternenHbA1c()
        {
            // Each assignment runs its setter, so the display is recalculated twice and ends empty
            // and collapsed once both values are 0.
            HbA1cExternMittelwert = 0;
            HbA1cExternStandardabweichung = 0;
        }

        /// <summary>
        /// Name der Tabelle
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblLaborZusatz");

        /// <summary>
        /// Setzt die SQL-Prozedur, welche für das Laden der <see cref="LaborZusatz"/> benutzt werden soll.
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Setzt die Standard Werte für diese Datenklasse
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }

        #endregion
    }
}
