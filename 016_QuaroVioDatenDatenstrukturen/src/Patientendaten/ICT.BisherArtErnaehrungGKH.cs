/*
 * Holds the previous ("Bisher") values for one part of ICT: the fast-acting insulin type per time
 * of day, the average intake per time of day, grams of carbohydrate per insulin unit per time of
 * day, and a morning correction factor. The typed InsulinTypKlar properties are persisted through
 * string companions that convert with InsulinTypKlar.holeSpeicherWert on write and ladeInsulinTyp
 * on read. Every setter stores its backing field and then passes the property name to
 * HinweisEigenschaftGeaendert. The intake and gram setters then also call a recalculation, so
 * writing one time slot can update derived values. Attributes tag each property with therapy kind,
 * time of day and the bisher side, so attribute-driven code can select properties by those tags.
 */
#region Using

using System.Runtime.Serialization;

using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using QuaroVio.Allgemein.Attribute;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Basis.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Basis;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

#endregion


namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{

    public partial class ICT : BasisInsulintherapieInsulinmengeVerhaeltnis
    {
        #region Fruehstueck

        #region Mittag

        #region ========  mahlzeiteninsulinArtMittagBisher  ======================

        /// <summary>
        /// Typed previous fast-insulin type for midday. It carries no DataMember attribute, so the
        /// data contract serializer does not write it directly.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(insulinTyp.schnell)]
        [InsulintherapieTageszeit(tageszeiten.mittag)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", tageszeiten.mittag, bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public InsulinTypKlar mahlzeiteninsulinArtMittagBisher
        {
            get
            {
                // Lazy default: a null backing field, whether it was never set or was set to null,
                // is replaced on read by the empty type from ladeInsulinTypLeer and stored. Later
                // reads return that same stored object, so the getter does not hand out null for
                // the field's own state.
                if (_mahlzeiteninsulinArtMittagBisher == null)
                {
                    _mahlzeiteninsulinArtMittagBisher = InsulinTypKlar.ladeInsulinTypLeer();
                }

                return _mahlzeiteninsulinArtMittagBisher;
            }
            set
            {
                // The field is assigned before the notice, so anything reacting to the notice
                // reads the new value. The name string is not checked by the compiler and must be
                // updated when the property is renamed.
                _mahlzeiteninsulinArtMittagBisher = value;
                HinweisEigenschaftGeaendert("mahlzeiteninsulinArtMittagBisher");
            }
        }


        /// <summary>
        /// Serialized under the key "typa_zm3b" even though it sits in the midday region: reads and
        /// writes go to mahlzeiteninsulinArtZM3Bisher, not to the midday type. Renaming the
        /// DataMember key would stop existing stored data from mapping onto this property.
        /// </summary>
        [DataMember(Name = "typa_zm3b")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", tageszeiten.zm3, bisherEmpfohlen.bisher)]
        public string mahlzeiteninsulinArtZM3BisherSrl
        {
            get
            {
                // Reads through the typed property, so serializing an unset slot passes the lazily
                // created empty type to holeSpeicherWert rather than null.
                return InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinArtZM3Bisher);
            }
            set
            {
                // Writes through the typed property, so loading stored data raises the change
                // notice for mahlzeiteninsulinArtZM3Bisher, exactly as a user edit would.
                mahlzeiteninsulinArtZM3Bisher = InsulinTypKlar.ladeInsulinTyp(value);
            }
        }


        #endregion  ====  mahlzeiteninsulinArtMittagBisher  ======================

        #endregion Mittag

		#region ZM3

        #region ========  mahlzeiteninsulinArtZM3Bisher  ======================

        /// <summary>
        /// Third-snack counterpart of the midday type, with the same lazy empty default and the
        /// same change notice. Its serialized form is mahlzeiteninsulinArtZM3BisherSrl.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(insulinTyp.schnell)]
        [InsulintherapieTageszeit(tageszeiten.zm3)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", tageszeiten.zm3, bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public InsulinTypKlar mahlzeiteninsulinArtZM3Bisher
        {
            get
            {
                if (_mahlzeiteninsulinArtZM3Bisher == null)
                {
                    _mahlzeiteninsulinArtZM3Bisher = InsulinTypKlar.ladeInsulinTypLeer();
                }

                return _mahlzeiteninsulinArtZM3Bisher;
            }
            set
            {
                _mahlzeiteninsulinArtZM3Bisher = value;
                HinweisEigenschaftGeaendert("mahlzeiteninsulinArtZM3Bisher");
            }
        }


        /// <summary>
        /// Key "typa_abb" maps to the evening type, not the third-snack one. The round trip is
        /// holeSpeicherWert on write and ladeInsulinTyp on read.
        /// </summary>
        [DataMember(Name = "typa_abb")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", tageszeiten.abend, bisherEmpfohlen.bisher)]
        public string mahlzeiteninsulinArtAbendBisherSrl
        {
            get
            {
                return InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinArtAbendBisher);
            }
            set
            {
                mahlzeiteninsulinArtAbendBisher = InsulinTypKlar.ladeInsulinTyp(value);
            }
        }

        #endregion  ====  mahlzeiteninsulinArtZM3Bisher  ======================

        #endregion ZM3
		
		#region Abend

        #region ========  mahlzeiteninsulinArtAbendBisher  ======================

        /// <summary>
        /// Evening previous fast-insulin type, persisted through mahlzeiteninsulinArtAbendBisherSrl
        /// under "typa_abb".
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(insulinTyp.schnell)]
        [InsulintherapieTageszeit(tageszeiten.abend)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", tageszeiten.abend, bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public InsulinTypKlar mahlzeiteninsulinArtAbendBisher
        {
            get
            {
                if (_mahlzeiteninsulinArtAbendBisher == null)
                {
                    // As in the other type getters, the empty type is created only on first read,
                    // so an object that is never read here keeps a null field.
                    _mahlzeiteninsulinArtAbendBisher = InsulinTypKlar.ladeInsulinTypLeer();
                }

                return _mahlzeiteninsulinArtAbendBisher;
            }
            set
            {
                _mahlzeiteninsulinArtAbendBisher = value;
                HinweisEigenschaftGeaendert("mahlzeiteninsulinArtAbendBisher");
            }
        }


        /// <summary>
        /// Key "typa_spb" maps to the late type. As with the other string companions,
        /// deserialization goes through the typed setter and raises its change notice.
        /// </summary>
        [DataMember(Name = "typa_spb")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", tageszeiten.spaet, bisherEmpfohlen.bisher)]
        public string mahlzeiteninsulinArtSpaetBisherSrl
        {
            get
            {
                return InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinArtSpaetBisher);
            }
            set
            {
                mahlzeiteninsulinArtSpaetBisher = InsulinTypKlar.ladeInsulinTyp(value);
            }
        }

        #endregion  ====  mahlzeiteninsulinArtAbendBisher  ======================

        #endregion Abend
		
		#region Spaet

        #region ========  mahlzeiteninsulinArtSpaetBisher  ======================

        /// <summary>
        /// Late previous fast-insulin type; it backs mahlzeiteninsulinArtSpaetBisherSrl.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(insulinTyp.schnell)]
        [InsulintherapieTageszeit(tageszeiten.spaet)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", tageszeiten.spaet, bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public InsulinTypKlar mahlzeiteninsulinArtSpaetBisher
        {
            get
            {
                if (_mahlzeiteninsulinArtSpaetBisher == null)
                {
                    _mahlzeiteninsulinArtSpaetBisher = InsulinTypKlar.ladeInsulinTypLeer();
                }

                return _mahlzeiteninsulinArtSpaetBisher;
            }
            set
            {
                _mahlzeiteninsulinArtSpaetBisher = value;
                HinweisEigenschaftGeaendert("mahlzeiteninsulinArtSpaetBisher");
            }
        }


        /// <summary>
        /// Previous average intake for the morning, persisted as "dbe_frb". No range check is made
        /// here, so zero, negative or NaN values are stored and passed on to the recalculation
        /// unchanged.
        /// </summary>
        [DataMember(Name = "dbe_frb")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.frueh)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double durchschnittlicheErnaehrungFruehBisher
        {
            get
            {
                return _durchschnittlicheErnaehrungFruehBisher;
            }
            set
            {
                // Order matters here. The field is written before the notice and before
                // berechneGesamtErnaehrung, so if the recalculation reads the slot properties, it
                // sees the new morning value.
                _durchschnittlicheErnaehrungFruehBisher = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungFruehBisher");

                // Recalculates the total for the bisher side. GetType() passes the runtime type,
                // so a subclass instance is passed as its own type rather than as ICT. All seven
                // intake setters make this same call.
                berechneGesamtErnaehrung(bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// First-snack slot, key "dbe_zm1b", with the same pattern as the morning. Setting all
        /// seven slots in a row triggers seven recalculations, each seeing only the slots assigned
        /// so far. The same happens during deserialization, where each intake member runs its
        /// setter.
        /// </summary>
        [DataMember(Name = "dbe_zm1b")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.zm1)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double durchschnittlicheErnaehrungZM1Bisher
        {
            get
            {
                return _durchschnittlicheErnaehrungZM1Bisher;
            }
            set
            {
                _durchschnittlicheErnaehrungZM1Bisher = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungZM1Bisher");

                berechneGesamtErnaehrung(bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Second-snack slot, key "dbe_zm2b"; it triggers the same bisher total recalculation after
        /// the notice.
        /// </summary>
        [DataMember(Name = "dbe_zm2b")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.zm2)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double durchschnittlicheErnaehrungZM2Bisher
        {
            get
            {
                return _durchschnittlicheErnaehrungZM2Bisher;
            }
            set
            {
                _durchschnittlicheErnaehrungZM2Bisher = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungZM2Bisher");

                berechneGesamtErnaehrung(bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Midday slot, key "dbe_mib"; it follows the same store, notify, recalculate order.
        /// </summary>
        [DataMember(Name = "dbe_mib")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.mittag)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double durchschnittlicheErnaehrungMittagBisher
        {
            get
            {
                return _durchschnittlicheErnaehrungMittagBisher;
            }
            set
            {
                _durchschnittlicheErnaehrungMittagBisher = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungMittagBisher");

                berechneGesamtErnaehrung(bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Third-snack slot, key "dbe_zm3b"; it follows the same store, notify, recalculate order.
        /// </summary>
        [DataMember(Name = "dbe_zm3b")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.zm3)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double durchschnittlicheErnaehrungZM3Bisher
        {
            get
            {
                return _durchschnittlicheErnaehrungZM3Bisher;
            }
            set
            {
                _durchschnittlicheErnaehrungZM3Bisher = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungZM3Bisher");

                berechneGesamtErnaehrung(bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Evening slot, key "dbe_abb"; it follows the same store, notify, recalculate order.
        /// </summary>
        [DataMember(Name = "dbe_abb")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.abend)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double durchschnittlicheErnaehrungAbendBisher
        {
            get
            {
                return _durchschnittlicheErnaehrungAbendBisher;
            }
            set
            {
                _durchschnittlicheErnaehrungAbendBisher = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungAbendBisher");

                berechneGesamtErnaehrung(bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Late slot, key "dbe_spb"; it is the last of the seven intake slots, each of which calls
        /// berechneGesamtErnaehrung.
        /// </summary>
        [DataMember(Name = "dbe_spb")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.spaet)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double durchschnittlicheErnaehrungSpaetBisher
        {
            get
            {
                return _durchschnittlicheErnaehrungSpaetBisher;
            }
            set
            {
                _durchschnittlicheErnaehrungSpaetBisher = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungSpaetBisher");

                berechneGesamtErnaehrung(bisherEmpfohlen.bisher, GetType());
            }
        }


        #endregion  ====  mahlzeiteninsulinArtSpaetBisher  ======================

        #endregion Spaet

        #region ========  gKHnnBisher und mahlzeiteninsulinArtnnBisher  ======================

        /// <summary>
        /// Previous grams of carbohydrate per insulin unit for the morning, key "gkh_frb". Unlike
        /// the intake setters, this setter passes the new value itself to
        /// berechneMahlzeiteninsulin, together with the side and the time of day, so the
        /// recalculation is told which slot changed.
        /// </summary>
        [DataMember(Name = "gkh_frb")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.frueh)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", tageszeiten.frueh, bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double gKHFruehBisher
        {
            get
            {
                return _gKHFruehBisher;
            }
            set
            {
                // The field is stored before the call, so berechneMahlzeiteninsulin gets the same
                // number both through its argument and through the property. Example: setting 12
                // stores 12, raises the notice for "gKHFruehBisher", then calls
                // berechneMahlzeiteninsulin(12, bisher, frueh).
                _gKHFruehBisher = value;
                HinweisEigenschaftGeaendert("gKHFruehBisher");

                berechneMahlzeiteninsulin(value, bisherEmpfohlen.bisher, tageszeiten.frueh);
            }
        }

        /// <summary>
        /// First-snack slot, key "gkh_zm1b". The tageszeiten value passed to
        /// berechneMahlzeiteninsulin must match the one in the InsulintherapieTageszeit attribute
        /// for the slot to be handled consistently.
        /// </summary>
        [DataMember(Name = "gkh_zm1b")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.zm1)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", tageszeiten.zm1, bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double gKHZM1Bisher
        {
            get
            {
                return _gKHZM1Bisher;
            }
            set
            {
                _gKHZM1Bisher = value;
                HinweisEigenschaftGeaendert("gKHZM1Bisher");

                berechneMahlzeiteninsulin(value, bisherEmpfohlen.bisher, tageszeiten.zm1);
            }
        }

        /// <summary>
        /// Second-snack slot, key "gkh_zm2b"; it passes tageszeiten.zm2 along with the new value.
        /// </summary>
        [DataMember(Name = "gkh_zm2b")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.zm2)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", tageszeiten.zm2, bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double gKHZM2Bisher
        {
            get
            {
                return _gKHZM2Bisher;
            }
            set
            {
                _gKHZM2Bisher = value;
                HinweisEigenschaftGeaendert("gKHZM2Bisher");

                berechneMahlzeiteninsulin(value, bisherEmpfohlen.bisher, tageszeiten.zm2);
            }
        }

        /// <summary>
        /// Midday slot, key "gkh_mib"; it passes tageszeiten.mittag along with the new value.
        /// </summary>
        [DataMember(Name = "gkh_mib")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.mittag)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", tageszeiten.mittag, bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double gKHMittagBisher
        {
            get
            {
                return _gKHMittagBisher;
            }
            set
            {
                _gKHMittagBisher = value;
                HinweisEigenschaftGeaendert("gKHMittagBisher");

                berechneMahlzeiteninsulin(value, bisherEmpfohlen.bisher, tageszeiten.mittag);
            }
        }

        /// <summary>
        /// Third-snack slot, key "gkh_zm3b"; it passes tageszeiten.zm3 along with the new value.
        /// </summary>
        [DataMember(Name = "gkh_zm3b")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.zm3)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", tageszeiten.zm3, bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double gKHZM3Bisher
        {
            get
            {
                return _gKHZM3Bisher;
            }
            set
            {
                _gKHZM3Bisher = value;
                HinweisEigenschaftGeaendert("gKHZM3Bisher");

                berechneMahlzeiteninsulin(value, bisherEmpfohlen.bisher, tageszeiten.zm3);
            }
        }

        /// <summary>
        /// Evening slot, key "gkh_abb". Example: setting 10 calls berechneMahlzeiteninsulin(10,
        /// bisher, abend) after the notice.
        /// </summary>
        [DataMember(Name = "gkh_abb")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.abend)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", tageszeiten.abend, bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double gKHAbendBisher
        {
            get
            {
                return _gKHAbendBisher;
            }
            set
            {
                _gKHAbendBisher = value;
                HinweisEigenschaftGeaendert("gKHAbendBisher");

                berechneMahlzeiteninsulin(value, bisherEmpfohlen.bisher, tageszeiten.abend);
            }
        }

        /// <summary>
        /// Late slot, key "gkh_spb"; it passes tageszeiten.spaet along with the new value.
        /// </summary>
        [DataMember(Name = "gkh_spb")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeit(tageszeiten.spaet)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", tageszeiten.spaet, bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double gKHSpaetBisher
        {
            get
            {
                return _gKHSpaetBisher;
            }
            set
            {
                _gKHSpaetBisher = value;
                HinweisEigenschaftGeaendert("gKHSpaetBisher");

                berechneMahlzeiteninsulin(value, bisherEmpfohlen.bisher, tageszeiten.spaet);
            }
        }

        #endregion ========  gKHnnBisher und mahlzeiteninsulinArtnnBisher  ======================

        #region ========  korrekturfaktorFruehBisher  ======================

        /// <summary>
        /// Previous morning correction factor, key "kfa_frb". Unlike the intake and gram setters,
        /// it triggers no recalculation, only the change notice.
        /// </summary>
        [DataMember(Name = "kfa_frb")]
        [InsulintherapieKorrekturfaktorAttribute]
        [InsulintherapieTageszeit(tageszeiten.frueh)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbKorrekturfaktor", tageszeiten.frueh, bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double korrekturfaktorFruehBisher
        {
            get
            {
                return _korrekturfaktorFruehBisher;
            }
            set
            {
                _korrekturfaktorFruehBisher = value;
                HinweisEigenschaftGeaendert("korrekturfaktorFruehBisher");
            }
        }

        #endregion ========  korrekturfaktorFruehBisher  ======================

        #endregion Fruehstueck
    }
}
