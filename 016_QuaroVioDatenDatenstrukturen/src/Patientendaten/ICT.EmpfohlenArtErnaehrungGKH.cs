/*
 * Holds the doctor's recommended values for an intensive insulin scheme on the ICT class: a rapid
 * mealtime insulin type for five times of day, a carbohydrate amount in grams for seven times of
 * day, and a carbohydrate-per-unit ratio for four times of day. Each insulin type lives as an
 * InsulinTypKlar object and is exposed twice, typed for the program and as a string under a
 * DataMember name, with InsulinTypKlar.holeSpeicherWert and ladeInsulinTyp converting between the
 * two. Every write ends in HinweisEigenschaftGeaendert naming a typed property. Gram amounts then
 * rerun berechneGesamtErnaehrung, and ratios rerun berechneMahlzeiteninsulin for their own time of
 * day, so derived values follow each single assignment.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Datenstrukturen.Abstrakt.PatientenBasisDaten;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Allgemein.Mathematik;
using System;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.ComponentModel.DataAnnotations;
using Auflistungen = QuaroVio.Allgemein.Auflistungen;


namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Insulintherapie:
    /// 
    /// Empfohlene Mahlzeiteninsulinart, Ernährungsverteilung und Gramm Kohlenhydrat pro Insulineinheit je Tageszeit.
    /// </summary>
    public partial class ICT : BasisInsulintherapieInsulinmengeVerhaeltnis
    {
        #region Insulintherapie

        #region angewandte Insulintherapie Entscheidung des Arztes

        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_Zm2_EmpfohlenInsulinTyp / Spaltenname typa_zm2e
        /// </summary>
        [DataMember(Name="typa_zm2e")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public String mahlzeiteninsulinArtZM2EmpfohlenSrl
        {
            // Reads through the typed property rather than the backing field, so serializing a
            // value that was never set first creates the empty InsulinTypKlar and then converts
            // that object, not null, into the stored string under typa_zm2e.
            get { return InsulinTypKlar.holeSpeicherWert(this.mahlzeiteninsulinArtZM2Empfohlen); }
            // Goes through the typed setter, so loading a stored string also raises the change
            // notice, under the name mahlzeiteninsulinArtZM2Empfohlen and not under this string
            // property's name; if ladeInsulinTyp returns null, the typed getter swaps in the empty
            // type on the next read.
            set { this.mahlzeiteninsulinArtZM2Empfohlen = InsulinTypKlar.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_ZM2_EmpfohlenInsulinTyp / Spaltenname typa_zm2e
        /// </summary>
        [InsulintherapieStandardAttribute]
        [InsulintherapieArtAttribute(Auflistungen.AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeerAttribute("---")]
        public InsulinTypKlar mahlzeiteninsulinArtZM2Empfohlen
        {
            // Lazy read: a missing value is replaced once by the empty insulin type and kept in
            // the field, so later reads return that same instance instead of building a new one
            // each time.
            get
            {
                // A null field means either the value was never assigned or null was assigned
                // through the setter; both cases end in the same empty placeholder here.
                if (this._mahlzeiteninsulinArtZM2Empfohlen == null)
                {
                    // Storing the placeholder in the field, not just returning it, means a later
                    // holeSpeicherWert call sees the same object the user interface saw.
                    this._mahlzeiteninsulinArtZM2Empfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return this._mahlzeiteninsulinArtZM2Empfohlen;
            }
            set
            {
                // The setter does not compare with the old value, so assigning the same object
                // again still raises the notice.
                this._mahlzeiteninsulinArtZM2Empfohlen = value;
                // The literal must match the property name exactly; if the property is renamed
                // without this string, listeners that match by name no longer recognize the
                // change.
                HinweisEigenschaftGeaendert("mahlzeiteninsulinArtZM2Empfohlen");
            }
        }

        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_Mittag_EmpfohlenInsulinTyp / Spaltenname typa_mie
        /// </summary>
        [DataMember(Name="typa_mie")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public String mahlzeiteninsulinArtMittagEmpfohlenSrl
        {
            // Same string round trip as the ZM2 pair, stored under typa_mie; reading it can create
            // the empty placeholder as a side effect of the typed getter.
            get { return InsulinTypKlar.holeSpeicherWert(this.mahlzeiteninsulinArtMittagEmpfohlen); }
            // Assigning through the typed property keeps a single place that raises the notice for
            // both the string and the typed form of the midday type.
            set { this.mahlzeiteninsulinArtMittagEmpfohlen = InsulinTypKlar.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_Mittag_EmpfohlenInsulinTyp 
        /// </summary>
        [InsulintherapieStandardAttribute]
        [InsulintherapieArtAttribute(Auflistungen.AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeerAttribute("---")]
        public InsulinTypKlar mahlzeiteninsulinArtMittagEmpfohlen
        {
            // Never hands out a null field: the first read after construction or after a null
            // assignment fills it with the empty type.
            get
            {
                if (this._mahlzeiteninsulinArtMittagEmpfohlen == null)
                {
                    this._mahlzeiteninsulinArtMittagEmpfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return this._mahlzeiteninsulinArtMittagEmpfohlen;
            }
            set
            {
                // A null value is accepted and stored as is; the getter replaces it lazily rather
                // than the setter rejecting it.
                this._mahlzeiteninsulinArtMittagEmpfohlen = value;
                // Raised after the field is written, so a listener reading the property during the
                // notice already gets the new midday type.
                HinweisEigenschaftGeaendert("mahlzeiteninsulinArtMittagEmpfohlen");
            }
        }


        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_Zm3_EmpfohlenInsulinTyp 
        /// </summary>
        [DataMember(Name="typa_zm3e")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public String mahlzeiteninsulinArtZM3EmpfohlenSrl
        {
            // Converts the ZM3 type to its stored string for typa_zm3e, by way of the typed getter
            // so an unset value is written as the empty type's stored form.
            get { return InsulinTypKlar.holeSpeicherWert(this.mahlzeiteninsulinArtZM3Empfohlen); }
            // The parsed value lands in the typed setter, so one notice fires per load, named
            // after the typed ZM3 property.
            set { this.mahlzeiteninsulinArtZM3Empfohlen = InsulinTypKlar.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_Zm3_EmpfohlenInsulinTyp 
        /// </summary>
        [InsulintherapieStandardAttribute]
        [InsulintherapieArtAttribute(Auflistungen.AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeerAttribute("---")]
        public InsulinTypKlar mahlzeiteninsulinArtZM3Empfohlen
        {
            get
            {
                // Check and fill are not locked, so two threads reading an unset value at once may
                // each create an empty type, and the last write wins.
                if (this._mahlzeiteninsulinArtZM3Empfohlen == null)
                {
                    this._mahlzeiteninsulinArtZM3Empfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return this._mahlzeiteninsulinArtZM3Empfohlen;
            }
            set
            {
                this._mahlzeiteninsulinArtZM3Empfohlen = value;
                // Same ordering as the other type setters: store first, then notify.
                HinweisEigenschaftGeaendert("mahlzeiteninsulinArtZM3Empfohlen");
            }
        }


        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_Abend_EmpfohlenInsulinTyp / Spaltenname typa_abe
        /// </summary>
        [DataMember(Name="typa_abe")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public String mahlzeiteninsulinArtAbendEmpfohlenSrl
        {
            // Evening type in stored form for typa_abe; the conversion itself is left entirely to
            // InsulinTypKlar.holeSpeicherWert.
            get { return InsulinTypKlar.holeSpeicherWert(this.mahlzeiteninsulinArtAbendEmpfohlen); }
            // ladeInsulinTyp decides how an unknown or empty stored string is mapped; this setter
            // passes the result on without checks.
            set { this.mahlzeiteninsulinArtAbendEmpfohlen = InsulinTypKlar.ladeInsulinTyp(value); }
        }        

        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_Abend_EmpfohlenInsulinTyp / Spaltenname typa_abe
        /// </summary>
        [InsulintherapieStandardAttribute]
        [InsulintherapieArtAttribute(Auflistungen.AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeerAttribute("---")]
        public InsulinTypKlar mahlzeiteninsulinArtAbendEmpfohlen
        {
            get
            {
                if (this._mahlzeiteninsulinArtAbendEmpfohlen == null)
                {
                    // The empty type is the placeholder for a missing evening recommendation.
                    this._mahlzeiteninsulinArtAbendEmpfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return this._mahlzeiteninsulinArtAbendEmpfohlen;
            }
            set
            {
                this._mahlzeiteninsulinArtAbendEmpfohlen = value;
                HinweisEigenschaftGeaendert("mahlzeiteninsulinArtAbendEmpfohlen");
            }
        }

        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_Spaet_EmpfohlenInsulinTyp / Spaltenname typa_spe
        /// </summary>
        [DataMember(Name="typa_spe")]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public String mahlzeiteninsulinArtSpaetEmpfohlenSrl
        {
            // Late type in stored form for typa_spe, read via the typed getter so the placeholder
            // rule applies here too.
            get { return InsulinTypKlar.holeSpeicherWert(this.mahlzeiteninsulinArtSpaetEmpfohlen); }
            // As with the other string properties, the notice fires under
            // mahlzeiteninsulinArtSpaetEmpfohlen.
            set { this.mahlzeiteninsulinArtSpaetEmpfohlen = InsulinTypKlar.ladeInsulinTyp(value); }
        }

        /// <summary>
        /// Typ sofortiges Mahlzeiteninsulin klar_Spaet_EmpfohlenInsulinTyp / Spaltenname typa_spe
        /// </summary>
        [InsulintherapieStandardAttribute]
        [InsulintherapieArtAttribute(Auflistungen.AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        [WoerterbucheintragAttribute("wbInsulinSchnellAllgemeinArt", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeerAttribute("---")]
        public InsulinTypKlar mahlzeiteninsulinArtSpaetEmpfohlen
        {
            get
            {
                if (this._mahlzeiteninsulinArtSpaetEmpfohlen == null)
                {
                    this._mahlzeiteninsulinArtSpaetEmpfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return this._mahlzeiteninsulinArtSpaetEmpfohlen;
            }
            set
            {
                this._mahlzeiteninsulinArtSpaetEmpfohlen = value;
                // Last of the five type setters; each one differs only in its field, its time of
                // day and this name literal, so a new time slot needs all three changed together.
                HinweisEigenschaftGeaendert("mahlzeiteninsulinArtSpaetEmpfohlen");
            }
        }



        /// <summary>
        /// Ernährungsverteilung Früh in Gramm
        /// </summary>
        [DataMember(Name="dbe_fre")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double durchschnittlicheErnaehrungFruehEmpfohlen
        {
            // Returns the stored gram amount as is; unlike the insulin types no placeholder is
            // substituted.
            get { return this._durchschnittlicheErnaehrungFruehEmpfohlen; }
            set
            {
                // The field is written before the notice and the recalculation, so anything
                // reading this property during either step sees the new amount.
                this._durchschnittlicheErnaehrungFruehEmpfohlen = value;
                // The notice comes before the total is recomputed, so listeners may see the old
                // total while handling this change.
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungFruehEmpfohlen");
                // Reruns the total for the recommended set, passing the runtime type so a derived
                // class hands over its own type. For example, assigning 40 here and then 50 at
                // Mittag runs the recalculation twice, once per assignment. A serializer that
                // fills DataMember properties also calls this setter, once for each stored amount.
                this.berechneGesamtErnaehrung(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType());
            }
        }
        
        /// <summary>
        /// Ernährungsverteilung ZM1 in Gramm / Spaltenname dbe_zm1e
        /// </summary>
        [DataMember(Name="dbe_zm1e")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double durchschnittlicheErnaehrungZM1Empfohlen
        {
            get { return this._durchschnittlicheErnaehrungZM1Empfohlen; }
            set
            {
                // No range check: negative or fractional grams are stored and passed on as given.
                this._durchschnittlicheErnaehrungZM1Empfohlen = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungZM1Empfohlen");
                // Same recalculation call as the morning amount; each of the seven gram setters
                // recomputes the total from scratch after its own change.
                this.berechneGesamtErnaehrung(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType());
            }
        }

        /// <summary>
        /// Ernährungsverteilung ZM2 in Gramm / Spaltenname dbe_zm2e
        /// </summary>        
        [DataMember(Name="dbe_zm2e")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double durchschnittlicheErnaehrungZM2Empfohlen
        {
            get { return this._durchschnittlicheErnaehrungZM2Empfohlen; }
            set
            {
                // Stores the ZM2 amount, which is serialized directly as a Double under dbe_zm2e
                // with no string conversion in between.
                this._durchschnittlicheErnaehrungZM2Empfohlen = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungZM2Empfohlen");
                // Passes empfohlen, so this change concerns the recommended values and not the
                // earlier ones.
                this.berechneGesamtErnaehrung(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType());
            }
        }

        /// <summary>
        /// Ernährungsverteilung Mittag in Gramm / Spaltenname dbe_mie
        /// </summary>
        [DataMember(Name="dbe_mie")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double durchschnittlicheErnaehrungMittagEmpfohlen
        {
            get { return this._durchschnittlicheErnaehrungMittagEmpfohlen; }
            set
            {
                // The midday amount follows the same store, notify, recompute order as the other
                // gram setters.
                this._durchschnittlicheErnaehrungMittagEmpfohlen = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungMittagEmpfohlen");
                // Assigning the same value again still triggers the notice and a full
                // recomputation, since no equality check comes first.
                this.berechneGesamtErnaehrung(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType());
            }
        }

        /// <summary>
        /// Ernährungsverteilung ZM3 in Gramm / Spaltenname dbe_zm3e
        /// </summary>
        [DataMember(Name="dbe_zm3e")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double durchschnittlicheErnaehrungZM3Empfohlen
        {
            get { return this._durchschnittlicheErnaehrungZM3Empfohlen; }
            set
            {
                // The ZM3 amount is serialized directly under dbe_zm3e.
                this._durchschnittlicheErnaehrungZM3Empfohlen = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungZM3Empfohlen");
                // Recomputes after the ZM3 change; during loading this may run before the later
                // amounts have been assigned.
                this.berechneGesamtErnaehrung(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType());
            }
        }

        /// <summary>
        /// Ernährungsverteilung Abend in Gramm / Spaltenname dbe_abe
        /// </summary>
        [DataMember(Name="dbe_abe")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double durchschnittlicheErnaehrungAbendEmpfohlen
        {
            get { return this._durchschnittlicheErnaehrungAbendEmpfohlen; }
            set
            {
                // Evening amount, serialized under dbe_abe.
                this._durchschnittlicheErnaehrungAbendEmpfohlen = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungAbendEmpfohlen");
                // A double such as NaN is stored and forwarded unchanged, so the recalculation
                // receives it as well.
                this.berechneGesamtErnaehrung(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType());
            }
        }

        /// <summary>
        /// Ernährungsverteilung Spaet in Gramm / Spaltenname dbe_spe
        /// </summary>
        [DataMember(Name="dbe_spe")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double durchschnittlicheErnaehrungSpaetEmpfohlen
        {
            get { return this._durchschnittlicheErnaehrungSpaetEmpfohlen; }
            set
            {
                // Late amount, the last of the seven gram values in this part.
                this._durchschnittlicheErnaehrungSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert("durchschnittlicheErnaehrungSpaetEmpfohlen");
                // Same call as in every gram setter, so the total reflects the late amount right
                // after this assignment.
                this.berechneGesamtErnaehrung(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType());
            }
        }


        /// <summary>
        /// KHwert/IE Früh / Spaltenname gkh_fre
        /// </summary>
        [DataMember(Name="gkh_fre")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double gKHFruehEmpfohlen
        {
            // Returns the stored ratio of grams of carbohydrate per insulin unit for the morning.
            get { return this._gKHFruehEmpfohlen; }
            set
            {
                // Written before the calculation so the field already holds the ratio that is
                // passed on below.
                this._gKHFruehEmpfohlen = value;
                // Notifies before the mealtime insulin is recomputed, so the ratio is announced
                // first and derived values follow.
                HinweisEigenschaftGeaendert("gKHFruehEmpfohlen");
                // Hands the new ratio to berechneMahlzeiteninsulin together with empfohlen and
                // frueh; for example assigning 10 passes (10, empfohlen, frueh). The value is
                // passed directly, not reread from the field, and a serializer filling gkh_fre
                // also runs this, possibly before the gram amounts are loaded.
                this.berechneMahlzeiteninsulin(value, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh);
            }
        }

        /// <summary>
        /// KHwert/IE ZM1 / Spaltenname gkh_zm1e
        /// </summary>
        [DataMember(Name="gkh_zm1e")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double gKHZM1Empfohlen
        {
            get { return this._gKHZM1Empfohlen; }
            set
            {
                // Zero or negative ratios are stored without checks and forwarded to the
                // calculation as they are.
                this._gKHZM1Empfohlen = value;
                HinweisEigenschaftGeaendert("gKHZM1Empfohlen");
                // Identifies the ZM1 slot of the recommended set, so the calculation knows which
                // time of day the ratio belongs to.
                this.berechneMahlzeiteninsulin(value, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1);
            }
        }

        /// <summary>
        /// KHwert/IE ZM2 / Spaltenname gkh_zm2e
        /// </summary>
        [DataMember(Name="gkh_zm2e")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double gKHZM2Empfohlen
        {
            get { return this._gKHZM2Empfohlen; }
            set
            {
                // The ZM2 ratio is stored under gkh_zm2e and recomputes its own slot only through
                // this call.
                this._gKHZM2Empfohlen = value;
                HinweisEigenschaftGeaendert("gKHZM2Empfohlen");
                // Same pattern as the morning ratio, with zm2 as the time of day.
                this.berechneMahlzeiteninsulin(value, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2);
            }
        }

        /// <summary>
        /// KHwert/IE Mittag / Spaltenname gkh_mie
        /// </summary>
        [DataMember(Name="gkh_mie")]
        [InsulintherapieGrammErnaehrungAttribute]
        [InsulintherapieTageszeitAttribute(Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlenAttribute(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WoerterbucheintragAttribute("wbGrammKohlenhydratProInsulinEinheiten", Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public Double gKHMittagEmpfohlen
        {
            get { return this._gKHMittagEmpfohlen; }
            set
            {
                // Stores the midday ratio, the last of the four ratios declared here.
                this._gKHMittagEmpfohlen = value;
                HinweisEigenschaftGeaendert("gKHMittagEmpfohlen");
                // Passes mittag, so a change to the midday ratio recomputes the recommended midday
                // mealtime insulin.
                this.berechneMahlzeiteninsulin(value, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag);
            }
        }
	   #endregion

        #endregion
    }
}
