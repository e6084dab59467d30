/*
 * Holds the recommended ("empfohlen") therapy values of the ICT class for each time of day: grams
 * of carbohydrate per insulin unit for zm3, evening and late, correction factors for every time
 * slot, delayed-insulin units, and the delayed-insulin type for early and zm1. Each setter stores
 * the new value in its backing field and then calls HinweisEigenschaftGeaendert with the
 * property's own name. The carbohydrate setters also call berechneMahlzeiteninsulin with the
 * value, the recommended flag and their time slot. The delayed-insulin types are objects that are
 * persisted through string companion properties ending in Srl, which convert with holeSpeicherWert
 * and ladeInsulinTyp.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.HilfsKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    public partial class ICT
        :
            BasisInsulintherapieInsulinmengeVerhaeltnis
    {
        #region Eigenschaften

        /// <summary>
        /// The DataMember name "gkh_zm3e" is the key under which data contract serialization writes
        /// and reads this value. Changing that string changes the stored key, while renaming the
        /// property leaves it alone. The other attributes tag the value as a grams-carbohydrate
        /// entry for zm3 in the recommended set, give its dictionary entry and mark it as
        /// user-changeable.
        /// </summary>
        [DataMember(Name = "gkh_zm3e")]
        [InsulintherapieGrammErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbGrammKohlenhydratProInsulinEinheiten", AuflistungenInsulinTherapie.tageszeiten.zm3, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double gKHZM3Empfohlen {
            get { return _gKHZM3Empfohlen; }
            set 
            { 
                // There is no equality check and no range check, so assigning the same value still
                // raises the notification and reruns the meal-insulin calculation, and zero or
                // negative values are stored as given.
                _gKHZM3Empfohlen = value; 
                HinweisEigenschaftGeaendert("gKHZM3Empfohlen"); 
                // The new value is passed in directly together with empfohlen and zm3, so the
                // recalculation targets only the recommended zm3 slot. It runs after the change
                // notification, so observers of gKHZM3Empfohlen are told first.
                berechneMahlzeiteninsulin(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, 
                                          AuflistungenInsulinTherapie.tageszeiten.zm3);
            }
        }

        /// <summary>
        /// Same pattern as the zm3 carbohydrate value, but for the evening slot, stored under
        /// "gkh_abe".
        /// </summary>
        [DataMember(Name = "gkh_abe")]
        [InsulintherapieGrammErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbGrammKohlenhydratProInsulinEinheiten", AuflistungenInsulinTherapie.tageszeiten.abend, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double gKHAbendEmpfohlen {
            get { return _gKHAbendEmpfohlen; }
            set 
            { 
                _gKHAbendEmpfohlen = value; 
                HinweisEigenschaftGeaendert("gKHAbendEmpfohlen");
                // Recalculates the recommended evening meal insulin from the value just assigned.
                berechneMahlzeiteninsulin(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, 
                                          AuflistungenInsulinTherapie.tageszeiten.abend);
            }
        }

        /// <summary>
        /// Late-slot carbohydrate ratio in the recommended set, stored under "gkh_spe". Its setter
        /// follows the same store, notify and recalculate order as the other carbohydrate setters.
        /// </summary>
        [DataMember(Name = "gkh_spe")]
        [InsulintherapieGrammErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbGrammKohlenhydratProInsulinEinheiten", AuflistungenInsulinTherapie.tageszeiten.spaet, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double gKHSpaetEmpfohlen {
            get { return _gKHSpaetEmpfohlen; }
            set 
            { 
                _gKHSpaetEmpfohlen = value; 
                HinweisEigenschaftGeaendert("gKHSpaetEmpfohlen"); 
                // The spaet time slot is passed here, so only the late recommended meal insulin is
                // recomputed.
                berechneMahlzeiteninsulin(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, 
                                          AuflistungenInsulinTherapie.tageszeiten.spaet);
            }
        }

        /// <summary>
        /// The correction-factor properties begin here, one for each time slot from early to late.
        /// Unlike the carbohydrate ratios, their setters only store and notify, so changing a
        /// correction factor does not trigger berechneMahlzeiteninsulin.
        /// </summary>
        [DataMember(Name = "kfa_fre")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbKorrekturfaktor", AuflistungenInsulinTherapie.tageszeiten.frueh, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorFruehEmpfohlen {
            get { return _korrekturfaktorFruehEmpfohlen; }
            set 
            { 
                _korrekturfaktorFruehEmpfohlen = value; 
                // The notification uses the literal property name, so a renamed property must have
                // this string updated too, or listeners will not match the change.
                HinweisEigenschaftGeaendert("korrekturfaktorFruehEmpfohlen"); 
            }
        }

        /// <summary>
        /// Correction factor for the zm1 slot, recommended set, stored under "kfa_zm1e".
        /// </summary>
        [DataMember(Name = "kfa_zm1e")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbKorrekturfaktor", AuflistungenInsulinTherapie.tageszeiten.zm1, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorZM1Empfohlen {
            get { return _korrekturfaktorZM1Empfohlen; }
            set 
            { 
                _korrekturfaktorZM1Empfohlen = value; 
                HinweisEigenschaftGeaendert("korrekturfaktorZM1Empfohlen"); 
            }
        }

        /// <summary>
        /// Correction factor for the zm2 slot, recommended set, stored under "kfa_zm2e".
        /// </summary>
        [DataMember(Name = "kfa_zm2e")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbKorrekturfaktor", AuflistungenInsulinTherapie.tageszeiten.zm2, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorZM2Empfohlen {
            get { return _korrekturfaktorZM2Empfohlen; }
            set 
            { 
                _korrekturfaktorZM2Empfohlen = value; 
                HinweisEigenschaftGeaendert("korrekturfaktorZM2Empfohlen"); 
            }
        }

        /// <summary>
        /// Correction factor for midday, recommended set, stored under "kfa_mie".
        /// </summary>
        [DataMember(Name = "kfa_mie")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbKorrekturfaktor", AuflistungenInsulinTherapie.tageszeiten.mittag, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorMittagEmpfohlen {
            get { return _korrekturfaktorMittagEmpfohlen; }
            set 
            { 
                _korrekturfaktorMittagEmpfohlen = value; 
                HinweisEigenschaftGeaendert("korrekturfaktorMittagEmpfohlen"); 
            }
        }

        /// <summary>
        /// Correction factor for the zm3 slot, recommended set, stored under "kfa_zm3e".
        /// </summary>
        [DataMember(Name = "kfa_zm3e")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbKorrekturfaktor", AuflistungenInsulinTherapie.tageszeiten.zm3, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorZM3Empfohlen {
            get { return _korrekturfaktorZM3Empfohlen; }
            set 
            { 
                _korrekturfaktorZM3Empfohlen = value; 
                HinweisEigenschaftGeaendert("korrekturfaktorZM3Empfohlen"); 
            }
        }

        /// <summary>
        /// Correction factor for the evening, recommended set, stored under "kfa_abe".
        /// </summary>
        [DataMember(Name = "kfa_abe")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbKorrekturfaktor", AuflistungenInsulinTherapie.tageszeiten.abend, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorAbendEmpfohlen {
            get { return _korrekturfaktorAbendEmpfohlen; }
            set 
            { 
                _korrekturfaktorAbendEmpfohlen = value; 
                HinweisEigenschaftGeaendert("korrekturfaktorAbendEmpfohlen"); 
            }
        }

        /// <summary>
        /// Correction factor for the late slot, recommended set, stored under "kfa_spe". It is the
        /// last of the correction-factor group.
        /// </summary>
        [DataMember(Name = "kfa_spe")]
        [InsulintherapieKorrekturfaktor]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbKorrekturfaktor", AuflistungenInsulinTherapie.tageszeiten.spaet, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorSpaetEmpfohlen {
            get { return _korrekturfaktorSpaetEmpfohlen; }
            set 
            { 
                _korrekturfaktorSpaetEmpfohlen = value; 
                HinweisEigenschaftGeaendert("korrekturfaktorSpaetEmpfohlen"); 
            }
        }

        /// <summary>
        /// The delayed-insulin unit properties begin here. Besides the time slot, they carry
        /// InsulintherapieArt with insulinTyp.verzoegert, which the carbohydrate and
        /// correction-factor entries lack. Their DataMember names use the "verz_" prefix.
        /// </summary>
        [DataMember(Name = "verz_fre")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", AuflistungenInsulinTherapie.tageszeiten.frueh, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenFruehEmpfohlen {
            get { return _verzoegerungsinsulinEinheitenFruehEmpfohlen; }
            set 
            { 
                _verzoegerungsinsulinEinheitenFruehEmpfohlen = value; 
                // Like the correction factors, these setters only store and notify. No dosage is
                // derived from them in this class part.
                HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenFruehEmpfohlen"); 
            }
        }

        /// <summary>
        /// Delayed-insulin units for the zm1 slot, recommended set, stored under "verz_zm1e".
        /// </summary>
        [DataMember(Name = "verz_zm1e")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", AuflistungenInsulinTherapie.tageszeiten.zm1, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenZM1Empfohlen {
            get { return _verzoegerungsinsulinEinheitenZM1Empfohlen; }
            set 
            { 
                _verzoegerungsinsulinEinheitenZM1Empfohlen = value; 
                HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenZM1Empfohlen"); 
            }
        }

        /// <summary>
        /// Delayed-insulin units for the zm2 slot, recommended set, stored under "verz_zm2e".
        /// </summary>
        [DataMember(Name = "verz_zm2e")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", AuflistungenInsulinTherapie.tageszeiten.zm2, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenZM2Empfohlen {
            get { return _verzoegerungsinsulinEinheitenZM2Empfohlen; }
            set 
            { 
                _verzoegerungsinsulinEinheitenZM2Empfohlen = value; 
                HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenZM2Empfohlen"); 
            }
        }

        /// <summary>
        /// Delayed-insulin units for midday, recommended set, stored under "verz_mie".
        /// </summary>
        [DataMember(Name = "verz_mie")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", AuflistungenInsulinTherapie.tageszeiten.mittag, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenMittagEmpfohlen {
            get { return _verzoegerungsinsulinEinheitenMittagEmpfohlen; }
            set 
            { 
                _verzoegerungsinsulinEinheitenMittagEmpfohlen = value; 
                HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenMittagEmpfohlen"); 
            }
        }

        /// <summary>
        /// Delayed-insulin units for the zm3 slot, recommended set, stored under "verz_zm3e".
        /// </summary>
        [DataMember(Name = "verz_zm3e")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]        
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", AuflistungenInsulinTherapie.tageszeiten.zm3, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenZM3Empfohlen {
            get { return _verzoegerungsinsulinEinheitenZM3Empfohlen; }
            set 
            { 
                _verzoegerungsinsulinEinheitenZM3Empfohlen = value; 
                HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenZM3Empfohlen"); 
            }
        }

        /// <summary>
        /// Delayed-insulin units for the evening, recommended set, stored under "verz_abe".
        /// </summary>
        [DataMember(Name = "verz_abe")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", AuflistungenInsulinTherapie.tageszeiten.abend, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenAbendEmpfohlen {
            get { return _verzoegerungsinsulinEinheitenAbendEmpfohlen; }
            set 
            { 
                _verzoegerungsinsulinEinheitenAbendEmpfohlen = value; 
                HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenAbendEmpfohlen"); 
            }
        }

        /// <summary>
        /// Delayed-insulin units for the late slot, recommended set, stored under "verz_spe".
        /// </summary>
        [DataMember(Name = "verz_spe")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbEinheitenVerzoegerungsinsulin", AuflistungenInsulinTherapie.tageszeiten.spaet, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double verzoegerungsinsulinEinheitenSpaetEmpfohlen {
            get { return _verzoegerungsinsulinEinheitenSpaetEmpfohlen; }
            set 
            { 
                _verzoegerungsinsulinEinheitenSpaetEmpfohlen = value; 
                HinweisEigenschaftGeaendert("verzoegerungsinsulinEinheitenSpaetEmpfohlen"); 
            }
        }

        /// <summary>
        /// This is the string form of the early delayed-insulin type and the only member of that
        /// pair with a DataMember attribute. The type therefore reaches serialized data as this
        /// string under "typk_fre".
        /// </summary>
        [DataMember(Name = "typk_fre")]
        [Woerterbucheintrag("wbInsulinVerzoegArt", AuflistungenInsulinTherapie.tageszeiten.frueh, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtFruehEmpfohlenSrl {
            // The getter reads through the typed property, not the field. A null field is
            // therefore first replaced by the empty type before holeSpeicherWert converts it, so
            // this getter never passes the raw null field along.
            get { return AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtFruehEmpfohlen); }
            // The setter turns the stored string back into a type with ladeInsulinTyp and assigns
            // it through the typed setter. The change notification is therefore raised under
            // "verzoegerungsinsulinArtFruehEmpfohlen", not under this Srl name.
            set { verzoegerungsinsulinArtFruehEmpfohlen = AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// This is the typed early delayed-insulin choice that the rest of the class works with.
        /// WertLeer("---") attaches the text of the empty choice as metadata.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt", AuflistungenInsulinTherapie.tageszeiten.frueh, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer("---")]
        public AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert verzoegerungsinsulinArtFruehEmpfohlen {
            get {
                // This lazily fills a null field with the result of ladeInsulinTypLeer and keeps
                // it. Later reads then return that same object instead of creating a new one each
                // time.
                if (_verzoegerungsinsulinArtFruehEmpfohlen == null) {
                    _verzoegerungsinsulinArtFruehEmpfohlen = AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                // The lazy replacement is a plain field write, so unlike the setter it raises no
                // change notification.
                return _verzoegerungsinsulinArtFruehEmpfohlen; }
            set 
            { 
                // The setter accepts null without a check. The next read then replaces it with the
                // empty type, as the getter above does.
                _verzoegerungsinsulinArtFruehEmpfohlen = value;             
                HinweisEigenschaftGeaendert("verzoegerungsinsulinArtFruehEmpfohlen");
            }
        }

        /// <summary>
        /// String companion for the zm1 delayed-insulin type, stored under "typk_zm1e". It works
        /// the same way as the early-slot pair.
        /// </summary>
        [DataMember(Name = "typk_zm1e")]
        [Woerterbucheintrag("wbInsulinVerzoegArt", AuflistungenInsulinTherapie.tageszeiten.zm1, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtZM1EmpfohlenSrl {
            // Reading through verzoegerungsinsulinArtZM1Empfohlen makes sure an unset zm1 type is
            // turned into the empty type before conversion.
            get { return AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtZM1Empfohlen); }
            // When the value is loaded back, it goes through the typed setter, so the notification
            // names the typed zm1 property.
            set { verzoegerungsinsulinArtZM1Empfohlen = AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// Typed zm1 delayed-insulin choice. Like the early one, it has no DataMember and is
        /// persisted only through its Srl string.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt", AuflistungenInsulinTherapie.tageszeiten.zm1, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer("---")]
        public AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert verzoegerungsinsulinArtZM1Empfohlen {
            get {
                // This uses the same lazy substitution of the empty type as the early slot, so a
                // never-assigned zm1 type reads as the empty choice.
                if (_verzoegerungsinsulinArtZM1Empfohlen == null) {
                    _verzoegerungsinsulinArtZM1Empfohlen = AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtZM1Empfohlen; }
            set 
            { 
                // Storing null here is allowed. It only lasts until the next read, which swaps in
                // the empty type without notifying.
                _verzoegerungsinsulinArtZM1Empfohlen = value;             
                HinweisEigenschaftGeaendert("verzoegerungsinsulinArtZM1Empfohlen");
            }
        }



        #endregion
    }
}
