using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.ZusatzDatenstrukturen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.ZusatzDatenstrukturen.ToleranzGrenzen;
using QuaroVio.Allgemein.ZusatzDatenstrukturen.ToleranzGrenzen.BasisKlassenToleranzGrenze;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.ToleranzDatenkonflikt;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.BasisDatenKlassen;
using QuaroVio.Allgemein.BasisKlassen.FehlerKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    public partial class ICT : BasisInsulintherapieInsulinmengeVerhaeltnis
    {
        #region EigenschaftenEinzeln

        //Eigenschaften und Serialisirungshilfen (direkt über diese Zugreifen)

        /// <summary>
        /// "typk_zm3b" - bisherige(s) Verzögerungsinsulin/Depotinsulin/Basalinsulin 
        /// hat (können mehrere sein - alle direkt auflisten) Verzögerungsinsulin/Depotinsulin/Basalinsulin bekommen, geteilt nach Tageszeit, ggf. bedarfsweise mit nennen, dabei bitte ebenfalls Handelsnamen des/der Insuline/Insuline angeben und ob diese Insuline bei den Mahlzeiten (schnelles Insulin im Fläschchen) (und Bedarfsinsuline) noch gespritzt werden.
        /// </summary>
        [DataMember(Name = "typk_zm3b")]
        [WoerterbucheintragAttribute("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.zm3,
            AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtZM3BisherSrl
        {
            // Reads through the typed property, not the field, so an unset value is first replaced
            // by the empty insulin type. The stored string therefore always comes from a non-null
            // object.
            get { return InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtZM3Bisher); }
            // Writes through the typed property so the change notification fires on load as well.
            // Whatever ladeInsulinTyp returns, including null, is stored, and the getter then
            // repairs a null on the next read.
            set { verzoegerungsinsulinArtZM3Bisher = InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.zm3,
            AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeerAttribute("---")]
        public InsulinTypVerzoegert verzoegerungsinsulinArtZM3Bisher
        {
            get
            {
                // The getter never returns null: a missing value, whether never set, set to null,
                // or skipped by deserialization, is replaced by the empty insulin type. That
                // replacement is stored without raising a change notification.
                if (_verzoegerungsinsulinArtZM3Bisher == null)
                {
                    _verzoegerungsinsulinArtZM3Bisher = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtZM3Bisher;
            }
            // Null is accepted here. The next read turns it into the empty type.
            set { _verzoegerungsinsulinArtZM3Bisher = value; HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtZM3Bisher)); }
        }
        
        /// <summary>
        /// "typk_abb" - bisherige(s) Verzögerungsinsulin/Depotinsulin/Basalinsulin 
        /// hat (können mehrere sein - alle direkt auflisten) Verzögerungsinsulin/Depotinsulin/Basalinsulin bekommen, geteilt nach Tageszeit, ggf. bedarfsweise mit nennen, dabei bitte ebenfalls Handelsnamen des/der Insuline/Insuline angeben und ob diese Insuline bei den Mahlzeiten (schnelles Insulin im Fläschchen) (und Bedarfsinsuline) noch gespritzt werden.
        /// </summary>
        [DataMember(Name = "typk_abb")]
        [WoerterbucheintragAttribute("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.abend,
            AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtAbendBisherSrl
        {
            // Same round trip as the ZM3 value, for the evening slot under the key "typk_abb".
            get { return InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtAbendBisher); }
            // Goes through the typed setter, so deserialization also triggers the change
            // notification.
            set { verzoegerungsinsulinArtAbendBisher = InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.abend,
            AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeerAttribute("---")]
        public InsulinTypVerzoegert verzoegerungsinsulinArtAbendBisher
        {
            get
            {
                // Lazy fallback to the empty type, as for the ZM3 slot. It is assigned silently.
                if (_verzoegerungsinsulinArtAbendBisher == null)
                {
                    _verzoegerungsinsulinArtAbendBisher = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtAbendBisher;
            }
            set { _verzoegerungsinsulinArtAbendBisher = value; HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtAbendBisher)); }
        }

        /// <summary>
        /// "typk_spb" - bisherige(s) Verzögerungsinsulin/Depotinsulin/Basalinsulin 
        /// hat (können mehrere sein - alle direkt auflisten) Verzögerungsinsulin/Depotinsulin/Basalinsulin bekommen, geteilt nach Tageszeit, ggf. bedarfsweise mit nennen, dabei bitte ebenfalls Handelsnamen des/der Insuline/Insuline angeben und ob diese Insuline bei den Mahlzeiten (schnelles Insulin im Fläschchen) (und Bedarfsinsuline) noch gespritzt werden.
        /// </summary>
        [DataMember(Name = "typk_spb")]
        [WoerterbucheintragAttribute("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.spaet,
            AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtSpaetBisherSrl
        {
            // The serialized late-evening value is taken from the typed property, so it is never
            // built from a null field.
            get { return InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtSpaetBisher); }
            // Loaded strings pass through ladeInsulinTyp. A null result is repaired lazily by the
            // getter.
            set { verzoegerungsinsulinArtSpaetBisher = InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.spaet,
            AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeerAttribute("---")]
        public InsulinTypVerzoegert verzoegerungsinsulinArtSpaetBisher
        {
            get
            {
                // Same lazy empty-type fallback as the other long-acting slots.
                if (_verzoegerungsinsulinArtSpaetBisher == null)
                {
                    _verzoegerungsinsulinArtSpaetBisher = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtSpaetBisher;
            }
            set { _verzoegerungsinsulinArtSpaetBisher = value; HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtSpaetBisher)); }
        }

        /// <summary>
        /// "gkal_b" - Kalorienangabe gesamt, also Kalorien Mahlzeiten + Kalorien Snacks
        /// </summary>
        [DataMember(Name = "gkal_b")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbTherapieBisher", "wbKalorienGesamt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public double gesamtkalorienBisher
        {
            get { return _gesamtkalorienBisher; }
            set { _gesamtkalorienBisher = value; HinweisEigenschaftGeaendert(nameof(gesamtkalorienBisher)); }
        }

        /// <summary>
        /// "praep_b" - wenn Verzögerungsinsulin verwendet wird (also kein CSII)- bisherige(s) Insulin(präparate)
        /// </summary>
        [DataMember(Name = "praep_b")]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbTherapieBisher", "wbInsulinpraeparate", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierungAttribute]
        public string insulinpraeparatBisher
        {
            get { return _insulinpraeparatBisher; }
            set { _insulinpraeparatBisher = value; HinweisEigenschaftGeaendert(nameof(insulinpraeparatBisher)); }
        }

        /// <summary>
        /// "ins_abw" - Ist im Vergleich zur empfohlenen Insulindosis? Falls 'ja', wie 
        /// </summary>
        [DataMember(Name = "ins_abw")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbInsulindosisAbweichend")]
        [AnmerkungenWoerterbucheintrag("wbInsulindosisAbweichendAnmerkung")]
        [VomBenutzerAenderbar]
        public double durchschnittlichAbweichendeDosis
        {
            get { return _durchschnittlichAbweichendeDosis; }
            set { _durchschnittlichAbweichendeDosis = value; HinweisEigenschaftGeaendert(nameof(durchschnittlichAbweichendeDosis)); }
        }
        
        /// <summary>
        /// "bolr_b" - falls CSII: Bolusrechnerfunktion bisher
        /// </summary>
        /// <remarks>Auswahlmöglichkeiten: nein, ja</remarks>
        [DataMember(Name = "bolr_b")]
        [WoerterbucheintragAttribute("wbTherapieBisher", "wbBolusrechner", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public int bolusrechnerBisherSrl
        {
            // The data contract stores this flag as an int under "bolr_b". The bool property is
            // the working value, and this property only converts in both directions.
            get { return QuaroVio.Allgemein.Funktionen.Umrechner.boolToInt(bolusrechnerBisher); }
            // Any int is mapped through Umrechner.intToBool. The assignment goes through the bool
            // property so the change is announced.
            set { bolusrechnerBisher = Umrechner.intToBool(value); }
        }
        /// <summary>
        /// "bolr_b" - falls CSII: Bolusrechnerfunktion bisher
        /// </summary>
        
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbTherapieBisher", "wbBolusrechner", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public bool bolusrechnerBisher
        {
            get { return _bolusrechnerBisher; }
            set { _bolusrechnerBisher = value; HinweisEigenschaftGeaendert(nameof(bolusrechnerBisher)); }
        }

        /// <summary>
        /// "smrtpn_b" - falls (also kein CSII) - bisher SmartPen/elektronische Pendosierungsangaben vorhanden?
        /// </summary>
        /// <remarks>Auswahlmöglichkeiten: nein, ja</remarks>
        [DataMember(Name = "smrtpn_b")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbTherapieBisher", "wbSmartPen", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public bool SmartPenBisher
        {
            get { return _smartPenBisher; }
            set { _smartPenBisher = value; HinweisEigenschaftGeaendert(nameof(SmartPenBisher)); }
        }

        /// <summary>
        /// automatisch
        /// </summary>
        [WertBerechnet()]
        [InsulintherapieVerteilungErnaehrung]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbErnaehrungEinheitenGesamtBisher")]
        public double gesamtErnaehrungBisher
        {
            get { return _gesamtErnaehrungBisher; }
            set { _gesamtErnaehrungBisher = value; HinweisEigenschaftGeaendert(nameof(gesamtErnaehrungBisher)); }
        }

        /// <summary>
        /// "ebe_fre" - Eingabe der empfohlenen Insulindosis Frühstück in Einheiten 
        /// </summary>
        [DataMember(Name = "ebe_fre")]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieTageszeitAttribute(AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        // Hinweis: hier darf "WertLeer" NICHT stehen, da ansonsten das gebolusGes auf 0 zurück führen würde, 
        // sollte die entsprechende Eigenschaft nicht initialisiert angegeben werden!
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double mahlzeiteninsulinEinheitenFruehEmpfohlen
        {
            get { return _mahlzeiteninsulinEinheitenFruehEmpfohlen; }
            set
            {
                // Every value is accepted as given, including zero, negative values and NaN. No
                // range check happens here, so berechneGKH receives whatever the caller or the
                // deserializer supplied.
                _mahlzeiteninsulinEinheitenFruehEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenFruehEmpfohlen));
                // The recalculation runs after the field is stored and the change is announced,
                // and it is given the new value directly rather than reading it back. Moving it
                // above the assignment would let berechneGKH see the old dose if it reads the
                // stored fields.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, AuflistungenInsulinTherapie.tageszeiten.frueh);
            }
        }

        /// <summary>
        /// "ebe_zm1e" - Eingabe der empfohlenen Insulindosis zweites Frühstück in Einheiten 
        /// </summary>
        [DataMember(Name = "ebe_zm1e")]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieTageszeitAttribute(AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        // Hinweis: hier darf "WertLeer" NICHT stehen, da ansonsten das gebolusGes auf 0 zurück führen würde, 
        // sollte die entsprechende Eigenschaft nicht initialisiert angegeben werden!
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double mahlzeiteninsulinEinheitenZM1Empfohlen
        {
            get { return _mahlzeiteninsulinEinheitenZM1Empfohlen; }
            set
            {
                _mahlzeiteninsulinEinheitenZM1Empfohlen = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenZM1Empfohlen));
                // Same order as the breakfast dose: store, announce, then recalculate for the
                // second breakfast slot only. Each setter passes its own time of day, so copying a
                // setter without changing that argument would recalculate the wrong meal.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, AuflistungenInsulinTherapie.tageszeiten.zm1);
            }
        }

        /// <summary>
        /// "ebe_zm2e" - Eingabe der empfohlenen Insulindosis Zwischenmahlzeit 2 in Einheiten 
        /// </summary>
        [DataMember(Name = "ebe_zm2e")]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieTageszeitAttribute(AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        // Hinweis: hier darf "WertLeer" NICHT stehen, da ansonsten das gebolusGes auf 0 zurück führen würde, 
        // sollte die entsprechende Eigenschaft nicht initialisiert angegeben werden!
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double mahlzeiteninsulinEinheitenZM2Empfohlen
        {
            get { return _mahlzeiteninsulinEinheitenZM2Empfohlen; }
            set
            {
                _mahlzeiteninsulinEinheitenZM2Empfohlen = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenZM2Empfohlen));
                // Recalculation for the second snack slot. The tag passed here must match the
                // InsulintherapieTageszeit attribute on this property.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, AuflistungenInsulinTherapie.tageszeiten.zm2);
            }
        }

        /// <summary>
        /// "ebe_mie" - Eingabe der empfohlenen Insulindosis Mittagessen in Einheiten 
        /// </summary>
        [DataMember(Name = "ebe_mie")]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieTageszeitAttribute(AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        // Hinweis: hier darf "WertLeer" NICHT stehen, da ansonsten das gebolusGes auf 0 zurück führen würde, 
        // sollte die entsprechende Eigenschaft nicht initialisiert angegeben werden!
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double mahlzeiteninsulinEinheitenMittagEmpfohlen
        {
            get { return _mahlzeiteninsulinEinheitenMittagEmpfohlen; }
            set
            {
                _mahlzeiteninsulinEinheitenMittagEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenMittagEmpfohlen));
                // Recalculation for lunch. It runs on every assignment, including the one made
                // while the record is deserialized from "ebe_mie".
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, AuflistungenInsulinTherapie.tageszeiten.mittag);
            }
        }

        /// <summary>
        /// "ebe_zm3e" - Eingabe der empfohlenen Insulindosis zweites Mittagessen in Einheiten 
        /// </summary>
        [DataMember(Name = "ebe_zm3e")]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieTageszeitAttribute(AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        // Hinweis: hier darf "WertLeer" NICHT stehen, da ansonsten das gebolusGes auf 0 zurück führen würde, 
        // sollte die entsprechende Eigenschaft nicht initialisiert angegeben werden!
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double mahlzeiteninsulinEinheitenZM3Empfohlen
        {
            get { return _mahlzeiteninsulinEinheitenZM3Empfohlen; }
            set
            {
                _mahlzeiteninsulinEinheitenZM3Empfohlen = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenZM3Empfohlen));
                // Recalculation for the third snack slot. It fires even when the new value equals
                // the old one, because there is no equality check.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, AuflistungenInsulinTherapie.tageszeiten.zm3);
            }
        }

        /// <summary>
        /// "ebe_abe" - Eingabe der empfohlenen Insulindosis Abendessen in Einheiten 
        /// </summary>
        [DataMember(Name = "ebe_abe")]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieTageszeitAttribute(AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        // Hinweis: hier darf "WertLeer" NICHT stehen, da ansonsten das gebolusGes auf 0 zurück führen würde, 
        // sollte die entsprechende Eigenschaft nicht initialisiert angegeben werden!
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double mahlzeiteninsulinEinheitenAbendEmpfohlen
        {
            get { return _mahlzeiteninsulinEinheitenAbendEmpfohlen; }
            set
            {
                _mahlzeiteninsulinEinheitenAbendEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenAbendEmpfohlen));
                // Recalculation for dinner. The value is used exactly as stored, without rounding.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, AuflistungenInsulinTherapie.tageszeiten.abend);
            }
        }

        /// <summary>
        /// "ebe_spe" - Eingabe der empfohlenen Insulindosis Spätmahlzeit in Einheiten 
        /// </summary>
        [DataMember(Name = "ebe_spe")]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieTageszeitAttribute(AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        // Hinweis: hier darf "WertLeer" NICHT stehen, da ansonsten das gebolusGes auf 0 zurück führen würde, 
        // sollte die entsprechende Eigenschaft nicht initialisiert angegeben werden!
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double mahlzeiteninsulinEinheitenSpaetEmpfohlen
        {
            get { return _mahlzeiteninsulinEinheitenSpaetEmpfohlen; }
            set
            {
                _mahlzeiteninsulinEinheitenSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenSpaetEmpfohlen));
                // Recalculation for the late meal. As in the other meal setters, the notification
                // is raised before the totals change, so listeners that read totals during the
                // notification still see the old sums.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, AuflistungenInsulinTherapie.tageszeiten.spaet);
            }
        }
        
        /// <summary>
        /// "typa_fre" - Angabe der Art des zu Empfehlung der Insulindosis des Frühstücks benutzten/benutzbaren Insulins
        /// </summary>
        [DataMember(Name = "typa_fre")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt",
            AuflistungenInsulinTherapie.tageszeiten.frueh,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string mahlzeiteninsulinArtFruehEmpfohlenSrl
        {
            // Reads through the typed property, so the stored value comes from the empty type when
            // nothing was chosen.
            get { return InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinArtFruehEmpfohlen); }
            // Setting the string raises the change notification via the typed property. No
            // meal-dose recalculation is triggered, because only the unit properties call
            // berechneGKH.
            set { mahlzeiteninsulinArtFruehEmpfohlen = InsulinTypKlar.ladeInsulinTyp(value); }
        }

        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt",
            AuflistungenInsulinTherapie.tageszeiten.frueh,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeerAttribute("---")]
        public InsulinTypKlar mahlzeiteninsulinArtFruehEmpfohlen
        {
            get
            {
                // Never returns null. A null is replaced by the empty rapid-acting type without a
                // notification.
                if (_mahlzeiteninsulinArtFruehEmpfohlen == null)
                {
                    _mahlzeiteninsulinArtFruehEmpfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _mahlzeiteninsulinArtFruehEmpfohlen;
            }
            // Null is allowed and is repaired on the next read.
            set { _mahlzeiteninsulinArtFruehEmpfohlen = value; HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinArtFruehEmpfohlen)); }
        }

        /// <summary>
        /// "typa_zm1e" - Angabe der Art des zu Empfehlung der Insulindosis des zweiten Frühstücks benutzten/benutzbaren Insulins
        /// </summary>
        [DataMember(Name = "typa_zm1e")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt",
            AuflistungenInsulinTherapie.tageszeiten.zm1,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string mahlzeiteninsulinArtZM1EmpfohlenSrl
        {
            // Serialized under "typa_zm1e" from the non-null typed value.
            get { return InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinArtZM1Empfohlen); }
            // Deserialized strings pass through ladeInsulinTyp, and the typed setter announces the
            // change.
            set { mahlzeiteninsulinArtZM1Empfohlen = InsulinTypKlar.ladeInsulinTyp(value); }
        }

        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt",
            AuflistungenInsulinTherapie.tageszeiten.zm1,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeerAttribute("---")]
        public InsulinTypKlar mahlzeiteninsulinArtZM1Empfohlen
        {
            get
            {
                // Same lazy empty-type fallback as for breakfast.
                if (_mahlzeiteninsulinArtZM1Empfohlen == null)
                {
                    _mahlzeiteninsulinArtZM1Empfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _mahlzeiteninsulinArtZM1Empfohlen;
            }
            set { _mahlzeiteninsulinArtZM1Empfohlen = value; HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinArtZM1Empfohlen)); }
        }
        #endregion EigenschaftenEinzeln
    }
}
