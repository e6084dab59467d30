/*
 * Holds one patient's medication record for one examination date as a set of per-drug options,
 * grouped into kinds by ArtMedikamentAttribute. Each drug has a private option field, a typed
 * property whose setter raises HinweisEigenschaftGeaendert, and a string twin marked DataMember
 * that converts to and from the short stored value, so only those strings and the
 * istBisherigeMedikation flag are serialized. Reflection over the ArtMedikament, GruppeMedikament
 * and WertBerechnet attributes drives the per-kind totals, the bulk resets to "n", copying from an
 * earlier record and the emptiness checks. The diuretic setters keep the general and specific
 * diuretic entries consistent, and the static methods load, check and save records through
 * DatenbehaelterUntersuchungsdaten with MedikationListe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Medikamente;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The DataContract name and empty namespace fix the serialized root name independently of the
    /// C# class name, so changing them affects reading stored records. KlassenListeAttribute names
    /// MedikationListe, which is also the first type argument of every
    /// DatenbehaelterUntersuchungsdaten call in the data-management region at the end of the class.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [VektorAttribute("vktMedikamente"), WoerterbucheintragAttribute("wbMedikation")]
    [KlassenListeAttribute(typeof(MedikationListe))]
    [DatenVonPatientAttribute()]
    public class Medikation : BasisUntersuchungsdatenPatient
    {
        #region Medikamente

        /// <summary>
        /// Backing field for one drug; it stays null until the typed setter, the string twin during
        /// deserialization, or initialisiereMedikamente assigns an option. The field's type,
        /// JaNeinKontraindikation here and JaNeinLeer for many other drugs, decides which option
        /// class holeOption and holeAuswahlOptionSpeicherwert must produce for it.
        /// </summary>
        private JaNeinKontraindikation _alphaGlucosidasehemmerAcarbose;
        /// <summary>
        /// DataMember marks the string twin, not the option property, so the serialized form holds
        /// only the short stored value. The Name given here is the stored key: renaming the C#
        /// property is harmless, but changing this Name stops existing data from reaching the
        /// field. The getter converts the option with holeAuswahlSpeicherWert, and the setter
        /// rebuilds one with holeOption and assigns it through the typed property, so loading also
        /// runs that setter's side effects.
        /// </summary>
        [DataMember(Name = "alp_acarb")]
        [WoerterbucheintragAttribute("wbAcarbose", AuflistungenMedikation.artMedikament.AlphaGlucosidasehemmer)]
        public string alphaGlucosidasehemmerAcarboseSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(alphaGlucosidasehemmerAcarbose); } set { alphaGlucosidasehemmerAcarbose = JaNeinKontraindikation.holeOption(value); } }
        /// <summary>
        /// ArtMedikamentAttribute sits on the typed property and not on its string twin, and every
        /// reflection scan below filters on it; this keeps the string properties out of the
        /// (AuswahlOption) casts and out of SetValue calls that pass option objects. The kind given
        /// here decides which total counts this drug and which bulk setters reach it.
        /// </summary>
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAcarbose"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.AlphaGlucosidasehemmer)]
        public JaNeinKontraindikation alphaGlucosidasehemmerAcarbose { get { return _alphaGlucosidasehemmerAcarbose; } set { _alphaGlucosidasehemmerAcarbose = value; HinweisEigenschaftGeaendert("alphaGlucosidasehemmerAcarbose"); } }

        /// <summary>
        /// Second entry of the AlphaGlucosidasehemmer kind; like every entry of this kind it is a
        /// JaNeinKontraindikation, so the kind's total can meet stored values that are neither "j"
        /// nor "n" and ignores them.
        /// </summary>
        private JaNeinKontraindikation _alphaGlucosidasehemmerMiglitol;
        [DataMember(Name = "alp_miglit")]
        [WoerterbucheintragAttribute("wbMiglitol", AuflistungenMedikation.artMedikament.AlphaGlucosidasehemmer)]
        public string alphaGlucosidasehemmerMiglitolSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(alphaGlucosidasehemmerMiglitol); } set { alphaGlucosidasehemmerMiglitol = JaNeinKontraindikation.holeOption(value); } }
        /// <summary>
        /// The typed setter only writes the field and raises the notice with its own name, so
        /// setting this entry changes no other entry.
        /// </summary>
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbMiglitol"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.AlphaGlucosidasehemmer)]
        public JaNeinKontraindikation alphaGlucosidasehemmerMiglitol { get { return _alphaGlucosidasehemmerMiglitol; } set { _alphaGlucosidasehemmerMiglitol = value; HinweisEigenschaftGeaendert("alphaGlucosidasehemmerMiglitol"); } }

        private JaNeinKontraindikation _alphaGlucosidasehemmerSonstige;
        /// <summary>
        /// The string twin of the catch-all entry carries the kind-specific dictionary key, while
        /// the typed property below carries the shared key wbSonstige; the same split recurs for
        /// the other Sonstige entries except under Herzinsuffizienz, where both use wbSonstige.
        /// </summary>
        [DataMember(Name = "alp_sonst")]
        [WoerterbucheintragAttribute("wbAlphaGlucosidasehemmerSonstige", AuflistungenMedikation.artMedikament.AlphaGlucosidasehemmer)]
        public string alphaGlucosidasehemmerSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(alphaGlucosidasehemmerSonstige); } set { alphaGlucosidasehemmerSonstige = JaNeinKontraindikation.holeOption(value); } }
        /// <summary>
        /// Because of the shared key wbSonstige, the typed Sonstige properties of all kinds point
        /// to one dictionary entry and are told apart only by their ArtMedikamentAttribute.
        /// </summary>
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.AlphaGlucosidasehemmer)]
        public JaNeinKontraindikation alphaGlucosidasehemmerSonstige { get { return _alphaGlucosidasehemmerSonstige; } set { _alphaGlucosidasehemmerSonstige = value; HinweisEigenschaftGeaendert("alphaGlucosidasehemmerSonstige"); } }

        /// <summary>
        /// Computed total for the AlphaGlucosidasehemmer kind, recomputed by reflection on every
        /// read; no field stores it. It has no setter, which is why every bulk setter skips
        /// WertBerechnet properties: PropertyInfo.SetValue on a read-only property throws.
        /// GruppeMedikament Diabetes makes it one of the six totals that
        /// setzeMedikamenteDiabetesAufNein uses to find the kinds to reset. Example: Acarbose "n",
        /// Miglitol "j", Sonstige unset gives Ja.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.AlphaGlucosidasehemmer), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Diabetes), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer alphaGlucosidasehemmerGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.AlphaGlucosidasehemmer);

        /// <summary>
        /// The Hypertonie kind mixes option types: ACEHemmer, Betablocker and DiuretikaThiazid are
        /// JaNeinKontraindikation, the other ten entries JaNeinLeer. The kind's total is still a
        /// JaNeinLeer, built only from the stored values "j" and "n".
        /// </summary>
        private JaNeinKontraindikation _hypertonieACEHemmer;
        [DataMember(Name = "hyp_acehem")]
        [WoerterbucheintragAttribute("wbAngiotensinConvertingEnzymeHemmer", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieACEHemmerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieACEHemmer); } set { hypertonieACEHemmer = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAngiotensinConvertingEnzymeHemmer"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinKontraindikation hypertonieACEHemmer { get { return _hypertonieACEHemmer; } set { _hypertonieACEHemmer = value; HinweisEigenschaftGeaendert("hypertonieACEHemmer"); } }

        /// <summary>
        /// The string setter calls JaNeinLeer.holeOption to match this field's type; the twin must
        /// use the same option class as the field, because its result is assigned to the typed
        /// property.
        /// </summary>
        private JaNeinLeer _hypertonieReninhemmer;
        [DataMember(Name = "hyp_renin")]
        [WoerterbucheintragAttribute("wbReninhemmer", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieReninhemmerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieReninhemmer); } set { hypertonieReninhemmer = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbReninhemmer"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer hypertonieReninhemmer { get { return _hypertonieReninhemmer; } set { _hypertonieReninhemmer = value; HinweisEigenschaftGeaendert("hypertonieReninhemmer"); } }

        private JaNeinLeer _hypertonieATRezeptorAntagonisten;
        /// <summary>
        /// The stored key here does not follow the property name; only this string is matched
        /// against stored data, so it has to stay unchanged even if the property is renamed.
        /// </summary>
        [DataMember(Name = "hyp_acerez")]
        [WoerterbucheintragAttribute("wbAngiotensinRezeptorAntagonisten", AuflistungenMedikation.artMedikament.Hypertonie)]
        [AnmerkungenWoerterbucheintragAttribute("wbAngiotensinRezeptorAntagonistenLang")]
        public string hypertonieATRezeptorAntagonistenSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieATRezeptorAntagonisten); } set { hypertonieATRezeptorAntagonisten = JaNeinLeer.holeOption(value); } }
        /// <summary>
        /// Unlike the Aldosteronantagonist entries below, this typed property carries no
        /// AnmerkungenWoerterbucheintragAttribute; only its string twin does.
        /// </summary>
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAngiotensinRezeptorAntagonisten"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer hypertonieATRezeptorAntagonisten { get { return _hypertonieATRezeptorAntagonisten; } set { _hypertonieATRezeptorAntagonisten = value; HinweisEigenschaftGeaendert("hypertonieATRezeptorAntagonisten"); } }

        private JaNeinLeer _hypertonieCalciumantagonisten;
        [DataMember(Name = "hyp_caant")]
        [WoerterbucheintragAttribute("wbCalciumantagonisten", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieCalciumantagonistenSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieCalciumantagonisten); } set { hypertonieCalciumantagonisten = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbCalciumantagonisten"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer hypertonieCalciumantagonisten { get { return _hypertonieCalciumantagonisten; } set { _hypertonieCalciumantagonisten = value; HinweisEigenschaftGeaendert("hypertonieCalciumantagonisten"); } }

        private JaNeinKontraindikation _hypertonieBetablocker;
        [DataMember(Name = "hyp_beta")]
        [WoerterbucheintragAttribute("wbBetablocker", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieBetablockerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieBetablocker); } set { hypertonieBetablocker = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbBetablocker"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinKontraindikation hypertonieBetablocker { get { return _hypertonieBetablocker; } set { _hypertonieBetablocker = value; HinweisEigenschaftGeaendert("hypertonieBetablocker"); } }

        private JaNeinLeer _hypertonieAlphablocker;
        [DataMember(Name = "hyp_alpha")]
        [WoerterbucheintragAttribute("wbAlphablocker", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieAlphablockerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieAlphablocker); } set { hypertonieAlphablocker = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAlphablocker"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer hypertonieAlphablocker { get { return _hypertonieAlphablocker; } set { _hypertonieAlphablocker = value; HinweisEigenschaftGeaendert("hypertonieAlphablocker"); } }

        private JaNeinLeer _hypertonieVasodilatantien;
        [DataMember(Name = "hyp_vaso")]
        [WoerterbucheintragAttribute("wbVasodilatantien", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieVasodilatantienSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieVasodilatantien); } set { hypertonieVasodilatantien = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbVasodilatantien"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer hypertonieVasodilatantien { get { return _hypertonieVasodilatantien; } set { _hypertonieVasodilatantien = value; HinweisEigenschaftGeaendert("hypertonieVasodilatantien"); } }

        private JaNeinLeer _hypertonieAldosteronantagonist;
        /// <summary>
        /// This property and its twin start with a capital H, and the setter passes
        /// "HypertonieAldosteronantagonist" exactly as the property is named; each setter in this
        /// class passes its own property name as a literal, so keep the string in step with the
        /// name when renaming.
        /// </summary>
        [DataMember(Name = "hyp_mra")]
        [WoerterbucheintragAttribute("wbAldosteronantagonist", AuflistungenMedikation.artMedikament.Hypertonie)]
        [AnmerkungenWoerterbucheintragAttribute("wbAldosteronantagonistInfo")]
        public string HypertonieAldosteronantagonistSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HypertonieAldosteronantagonist); } set { HypertonieAldosteronantagonist = JaNeinLeer.holeOption(value); } }
        /// <summary>
        /// Here both the typed property and its string twin carry the remark key
        /// wbAldosteronantagonistInfo.
        /// </summary>
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAldosteronantagonist"), AnmerkungenWoerterbucheintragAttribute("wbAldosteronantagonistInfo"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer HypertonieAldosteronantagonist { get { return _hypertonieAldosteronantagonist; } set { _hypertonieAldosteronantagonist = value; HinweisEigenschaftGeaendert("HypertonieAldosteronantagonist"); } }

        /// <summary>
        /// Non-steroidal counterpart of the entry above, with its own field and stored key; setting
        /// one leaves the other unchanged, and both count toward the Hypertonie total.
        /// </summary>
        private JaNeinLeer _hypertonieMineralokortikoidrezeptorAntagonistNichtsteroidal;
        [DataMember(Name = "hyp_mrans")]
        [WoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidalKurz", AuflistungenMedikation.artMedikament.Hypertonie)]
        [AnmerkungenWoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidal")]
        public string HypertonieMineralokortikoidrezeptorAntagonistNichtsteroidalSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HypertonieMineralokortikoidrezeptorAntagonistNichtsteroidal); } set { HypertonieMineralokortikoidrezeptorAntagonistNichtsteroidal = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidalKurz"), AnmerkungenWoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidal"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer HypertonieMineralokortikoidrezeptorAntagonistNichtsteroidal { get { return _hypertonieMineralokortikoidrezeptorAntagonistNichtsteroidal; } set { _hypertonieMineralokortikoidrezeptorAntagonistNichtsteroidal = value; HinweisEigenschaftGeaendert("HypertonieMineralokortikoidrezeptorAntagonistNichtsteroidal"); } }

        /// <summary>
        /// General diuretic entry; unlike the plain entries, its setter enforces a rule with the
        /// two specific diuretic entries below whenever validierungErlaubt is true.
        /// </summary>
        private JaNeinLeer _hypertonieDiuretika;
        [DataMember(Name = "hyp_diur")]
        [WoerterbucheintragAttribute("wbDiuretika", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieDiuretikaSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieDiuretika); } set { hypertonieDiuretika = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbDiuretika"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer hypertonieDiuretika
        {
            get { return _hypertonieDiuretika; }
            set
            {
                // The field is written before the check because setzeDiuretikaSpeziellNein reads
                // hypertonieDiuretika through the getter; checking first would act on the old
                // value. Example: old Ja, new Nein, Schleifen Ja: after the assignment the check
                // sees Nein and resets Schleifen and Thiazid to Nein.
                _hypertonieDiuretika = value;
                // Gated by validierungErlaubt, so while it is false an incoming Nein is stored
                // without clearing the specific entries; setzeStandardwerte runs the same rule
                // without this gate.
                if (validierungErlaubt) setzeDiuretikaSpeziellNein();
                // The notice for this property is raised after any nested setter calls, so the
                // notices for the specific entries come first.
                HinweisEigenschaftGeaendert("hypertonieDiuretika");
            }
        }

        private JaNeinLeer _hypertonieDiuretikaSchleifen;
        [DataMember(Name = "hyp_dius")]
        [WoerterbucheintragAttribute("wbDiuretikaSchleifen", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieDiuretikaSchleifenSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieDiuretikaSchleifen); } set { hypertonieDiuretikaSchleifen = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbDiuretikaSchleifen"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer hypertonieDiuretikaSchleifen
        {
            get { return _hypertonieDiuretikaSchleifen; }
            set
            {
                _hypertonieDiuretikaSchleifen = value;
                // A specific diuretic marked "j" forces the general entry to Ja through its
                // setter; "n" or an empty value leaves the general entry untouched. No loop
                // arises, because the general setter then sees Ja, for which
                // setzeDiuretikaSpeziellNein does nothing.
                if (validierungErlaubt) setzeDiuretika(value);
                HinweisEigenschaftGeaendert("hypertonieDiuretikaSchleifen");
            }
        }

        /// <summary>
        /// JaNeinKontraindikation, unlike the JaNeinLeer loop-diuretic entry above, so it may hold
        /// a value other than "j" and "n"; setzeDiuretika ignores such a value because it compares
        /// the stored value with "j" only.
        /// </summary>
        private JaNeinKontraindikation _hypertonieDiuretikaThiazid;
        [DataMember(Name = "hyp_diut")]
        [WoerterbucheintragAttribute("wbDiuretikaThiazid", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieDiuretikaThiazidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieDiuretikaThiazid); } set { hypertonieDiuretikaThiazid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbDiuretikaThiazid"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinKontraindikation hypertonieDiuretikaThiazid
        {
            get { return _hypertonieDiuretikaThiazid; }
            set
            {
                _hypertonieDiuretikaThiazid = value;
                // The JaNeinKontraindikation value is passed as an AuswahlOption, so one
                // setzeDiuretika serves both option types.
                if (validierungErlaubt) setzeDiuretika(value);
                HinweisEigenschaftGeaendert("hypertonieDiuretikaThiazid");
            }
        }

        private JaNeinLeer _hypertonieSonstige;
        [DataMember(Name = "hyp_sonst")]
        [WoerterbucheintragAttribute("wbHypertonieSonstige", AuflistungenMedikation.artMedikament.Hypertonie)]
        public string hypertonieSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(hypertonieSonstige); } set { hypertonieSonstige = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie)]
        public JaNeinLeer hypertonieSonstige { get { return _hypertonieSonstige; } set { _hypertonieSonstige = value; HinweisEigenschaftGeaendert("hypertonieSonstige"); } }

        /// <summary>
        /// GruppeMedikament Weitere keeps the Hypertonie kind out of
        /// setzeMedikamenteDiabetesAufNein; only setzeMedikamenteAufNein or setzeAllesNein with the
        /// Hypertonie kind reset it in bulk.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Hypertonie), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Weitere), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer hypertonieGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Hypertonie);

        /// <summary>
        /// Statine is the only JaNeinKontraindikation in the Lipidsenker kind; the other eight
        /// entries are JaNeinLeer.
        /// </summary>
        private JaNeinKontraindikation _lipidsenkerStatine;
        [DataMember(Name = "lip_statin")]
        [WoerterbucheintragAttribute("wbStatine", AuflistungenMedikation.artMedikament.Lipidsenker)]
        public string lipidsenkerStatineSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(lipidsenkerStatine); } set { lipidsenkerStatine = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbStatine"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker)]
        public JaNeinKontraindikation lipidsenkerStatine { get { return _lipidsenkerStatine; } set { _lipidsenkerStatine = value; HinweisEigenschaftGeaendert("lipidsenkerStatine"); } }

        /// <summary>
        /// Fibrate and the remaining Lipidsenker entries follow the plain pattern: no coupling to
        /// other entries, one notice carrying the own property name.
        /// </summary>
        private JaNeinLeer _lipidsenkerFibrate;
        [DataMember(Name = "lip_fibr")]
        [WoerterbucheintragAttribute("wbFibrate", AuflistungenMedikation.artMedikament.Lipidsenker)]
        public string lipidsenkerFibrateSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(lipidsenkerFibrate); } set { lipidsenkerFibrate = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbFibrate"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker)]
        public JaNeinLeer lipidsenkerFibrate { get { return _lipidsenkerFibrate; } set { _lipidsenkerFibrate = value; HinweisEigenschaftGeaendert("lipidsenkerFibrate"); } }

        private JaNeinLeer _lipidsenkerEzetrol;
        [DataMember(Name = "lip_ezet")]
        [WoerterbucheintragAttribute("wbEzetrol", AuflistungenMedikation.artMedikament.Lipidsenker)]
        public string lipidsenkerEzetrolSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(lipidsenkerEzetrol); } set { lipidsenkerEzetrol = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbEzetrol"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker)]
        public JaNeinLeer lipidsenkerEzetrol { get { return _lipidsenkerEzetrol; } set { _lipidsenkerEzetrol = value; HinweisEigenschaftGeaendert("lipidsenkerEzetrol"); } }

        private JaNeinLeer _lipidsenkerNikotinsaeure;
        [DataMember(Name = "lip_niko")]
        [WoerterbucheintragAttribute("wbNikotinsaeure", AuflistungenMedikation.artMedikament.Lipidsenker)]
        public string lipidsenkerNikotinsaeureSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(lipidsenkerNikotinsaeure); } set { lipidsenkerNikotinsaeure = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbNikotinsaeure"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker)]
        public JaNeinLeer lipidsenkerNikotinsaeure { get { return _lipidsenkerNikotinsaeure; } set { _lipidsenkerNikotinsaeure = value; HinweisEigenschaftGeaendert("lipidsenkerNikotinsaeure"); } }

        private JaNeinLeer _lipidsenkerPCSK9InhibitorEvolocumab;
        [DataMember(Name = "lip_pcsk9")]
        [WoerterbucheintragAttribute("wbPCSK9InhibitorEvolocumab", AuflistungenMedikation.artMedikament.Lipidsenker)]
        public string lipidsenkerPCSK9InhibitorEvolocumabSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(lipidsenkerPCSK9InhibitorEvolocumab); } set { lipidsenkerPCSK9InhibitorEvolocumab = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbPCSK9InhibitorEvolocumab"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker)]
        public JaNeinLeer lipidsenkerPCSK9InhibitorEvolocumab { get { return _lipidsenkerPCSK9InhibitorEvolocumab; } set { _lipidsenkerPCSK9InhibitorEvolocumab = value; HinweisEigenschaftGeaendert("lipidsenkerPCSK9InhibitorEvolocumab"); } }

        private JaNeinLeer _lipidsenkerBempedoinsaeure;
        [DataMember(Name = "lip_bemp")]
        [WoerterbucheintragAttribute("wbBempedoinsaeure", AuflistungenMedikation.artMedikament.Lipidsenker)]
        public string lipidsenkerBempedoinsaeureSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(lipidsenkerBempedoinsaeure); } set { lipidsenkerBempedoinsaeure = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbBempedoinsaeure"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker)]
        public JaNeinLeer lipidsenkerBempedoinsaeure { get { return _lipidsenkerBempedoinsaeure; } set { _lipidsenkerBempedoinsaeure = value; HinweisEigenschaftGeaendert("lipidsenkerBempedoinsaeure"); } }

        private JaNeinLeer _lipidsenkerInclisiran;
        [DataMember(Name = "lip_incl")]
        [WoerterbucheintragAttribute("wbInclisiran", AuflistungenMedikation.artMedikament.Lipidsenker)]
        public string lipidsenkerInclisiranSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(lipidsenkerInclisiran); } set { lipidsenkerInclisiran = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbInclisiran"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker)]
        public JaNeinLeer lipidsenkerInclisiran { get { return _lipidsenkerInclisiran; } set { _lipidsenkerInclisiran = value; HinweisEigenschaftGeaendert("lipidsenkerInclisiran"); } }

        private JaNeinLeer _lipidsenkerIcosapentEthyl;
        [DataMember(Name = "lip_icos")]
        [WoerterbucheintragAttribute("wbIcosapenEthyl", AuflistungenMedikation.artMedikament.Lipidsenker)]
        public string lipidsenkerIcosapentEthylSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(lipidsenkerIcosapentEthyl); } set { lipidsenkerIcosapentEthyl = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbIcosapenEthyl"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker)]
        public JaNeinLeer lipidsenkerIcosapentEthyl { get { return _lipidsenkerIcosapentEthyl; } set { _lipidsenkerIcosapentEthyl = value; HinweisEigenschaftGeaendert("lipidsenkerIcosapentEthyl"); } }

        private JaNeinLeer _lipidsenkerSonstige;
        [DataMember(Name = "lip_sonst")]
        [WoerterbucheintragAttribute("wbLipidsenkerSonstige", AuflistungenMedikation.artMedikament.Lipidsenker)]
        public string lipidsenkerSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(lipidsenkerSonstige); } set { lipidsenkerSonstige = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker)]
        public JaNeinLeer lipidsenkerSonstige { get { return _lipidsenkerSonstige; } set { _lipidsenkerSonstige = value; HinweisEigenschaftGeaendert("lipidsenkerSonstige"); } }

        /// <summary>
        /// Lipidsenker total, group Weitere. With Fibrate "n" and every other entry empty it is
        /// Nein; with Fibrate "n" and Statine "j" it is Ja; with no values at all it is Leer.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Lipidsenker), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Weitere), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer lipidsenkerGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Lipidsenker);

        /// <summary>
        /// All seven Neuropathie entries are JaNeinLeer; none has coupled setters.
        /// </summary>
        private JaNeinLeer _neuropathieGabapentin;
        [DataMember(Name = "neu_gabape")]
        [WoerterbucheintragAttribute("wbGabapentin", AuflistungenMedikation.artMedikament.Neuropathie)]
        public string neuropathieGabapentinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(neuropathieGabapentin); } set { neuropathieGabapentin = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbGabapentin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Neuropathie)]
        public JaNeinLeer neuropathieGabapentin { get { return _neuropathieGabapentin; } set { _neuropathieGabapentin = value; HinweisEigenschaftGeaendert("neuropathieGabapentin"); } }

        private JaNeinLeer _neuropathieCapsaicinLokal;
        [DataMember(Name = "neu_capsai")]
        [WoerterbucheintragAttribute("wbCapsaizinLokal", AuflistungenMedikation.artMedikament.Neuropathie)]
        public string neuropathieCapsaicinLokalSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(neuropathieCapsaicinLokal); } set { neuropathieCapsaicinLokal = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbCapsaizinLokal"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Neuropathie)]
        public JaNeinLeer neuropathieCapsaicinLokal { get { return _neuropathieCapsaicinLokal; } set { _neuropathieCapsaicinLokal = value; HinweisEigenschaftGeaendert("neuropathieCapsaicinLokal"); } }

        private JaNeinLeer _neuropathieDuloxetin;
        [DataMember(Name = "neu_dulox")]
        [WoerterbucheintragAttribute("wbDuloxetin", AuflistungenMedikation.artMedikament.Neuropathie)]
        public string neuropathieDuloxetinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(neuropathieDuloxetin); } set { neuropathieDuloxetin = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbDuloxetin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Neuropathie)]
        public JaNeinLeer neuropathieDuloxetin { get { return _neuropathieDuloxetin; } set { _neuropathieDuloxetin = value; HinweisEigenschaftGeaendert("neuropathieDuloxetin"); } }

        private JaNeinLeer _neuropathiePregabalin;
        [DataMember(Name = "neu_pregab")]
        [WoerterbucheintragAttribute("wbPregabalin", AuflistungenMedikation.artMedikament.Neuropathie)]
        public string neuropathiePregabalinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(neuropathiePregabalin); } set { neuropathiePregabalin = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbPregabalin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Neuropathie)]
        public JaNeinLeer neuropathiePregabalin { get { return _neuropathiePregabalin; } set { _neuropathiePregabalin = value; HinweisEigenschaftGeaendert("neuropathiePregabalin"); } }

        private JaNeinLeer _neuropathieAlphaLiponsaeure;
        [DataMember(Name = "neu_thioc")]
        [WoerterbucheintragAttribute("wbAlphaLiponsaeure", AuflistungenMedikation.artMedikament.Neuropathie)]
        public string neuropathieAlphaLiponsaeureSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(neuropathieAlphaLiponsaeure); } set { neuropathieAlphaLiponsaeure = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAlphaLiponsaeure"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Neuropathie)]
        public JaNeinLeer neuropathieAlphaLiponsaeure { get { return _neuropathieAlphaLiponsaeure; } set { _neuropathieAlphaLiponsaeure = value; HinweisEigenschaftGeaendert("neuropathieAlphaLiponsaeure"); } }

        private JaNeinLeer _neuropathieBenfotiamin;
        [DataMember(Name = "neu_benf")]
        [WoerterbucheintragAttribute("wbBenfotiamin", AuflistungenMedikation.artMedikament.Neuropathie)]
        public string neuropathieBenfotiaminSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(neuropathieBenfotiamin); } set { neuropathieBenfotiamin = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbBenfotiamin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Neuropathie)]
        public JaNeinLeer neuropathieBenfotiamin { get { return _neuropathieBenfotiamin; } set { _neuropathieBenfotiamin = value; HinweisEigenschaftGeaendert("neuropathieBenfotiamin"); } }

        private JaNeinLeer _neuropathieSonstige;
        [DataMember(Name = "neu_sonst")]
        [WoerterbucheintragAttribute("wbNeuropathieSonstige", AuflistungenMedikation.artMedikament.Neuropathie)]
        public string neuropathieSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(neuropathieSonstige); } set { neuropathieSonstige = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Neuropathie)]
        public JaNeinLeer neuropathieSonstige { get { return _neuropathieSonstige; } set { _neuropathieSonstige = value; HinweisEigenschaftGeaendert("neuropathieSonstige"); } }

        /// <summary>
        /// Neuropathie total in group Weitere, so the Diabetes reset leaves this kind alone.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Neuropathie), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Weitere), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer neuropathieGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Neuropathie);

        /// <summary>
        /// Every SulfonylHarnstoffe entry is a JaNeinKontraindikation. If all three hold a
        /// non-empty stored value other than "j" and "n", sulfonylharnstoffGesamt is Leer although
        /// existierenEintraege returns true for the record.
        /// </summary>
        private JaNeinKontraindikation _sulfonylharnstoffGlibenclamid;
        [DataMember(Name = "sul_glib")]
        [WoerterbucheintragAttribute("wbGlibenclamid", AuflistungenMedikation.artMedikament.SulfonylHarnstoffe)]
        public string sulfonylharnstoffGlibenclamidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sulfonylharnstoffGlibenclamid); } set { sulfonylharnstoffGlibenclamid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbGlibenclamid"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SulfonylHarnstoffe)]
        public JaNeinKontraindikation sulfonylharnstoffGlibenclamid { get { return _sulfonylharnstoffGlibenclamid; } set { _sulfonylharnstoffGlibenclamid = value; HinweisEigenschaftGeaendert("sulfonylharnstoffGlibenclamid"); } }

        private JaNeinKontraindikation _sulfonylharnstoffGlimepirid;
        [DataMember(Name = "sul_glim")]
        [WoerterbucheintragAttribute("wbGlimepirid", AuflistungenMedikation.artMedikament.SulfonylHarnstoffe)]
        public string sulfonylharnstoffGlimepiridSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sulfonylharnstoffGlimepirid); } set { sulfonylharnstoffGlimepirid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbGlimepirid"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SulfonylHarnstoffe)]
        public JaNeinKontraindikation sulfonylharnstoffGlimepirid { get { return _sulfonylharnstoffGlimepirid; } set { _sulfonylharnstoffGlimepirid = value; HinweisEigenschaftGeaendert("sulfonylharnstoffGlimepirid"); } }

        /// <summary>
        /// This catch-all entry is a JaNeinKontraindikation, as are the Sonstige entries of the
        /// other Diabetes-group kinds, whereas the Sonstige entries of the Weitere-group kinds are
        /// JaNeinLeer.
        /// </summary>
        private JaNeinKontraindikation _sulfonylharnstoffSonstige;
        [DataMember(Name = "sul_sonst")]
        [WoerterbucheintragAttribute("wbSulfonylharnstoffeSonstige", AuflistungenMedikation.artMedikament.SulfonylHarnstoffe)]
        public string sulfonylharnstoffSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sulfonylharnstoffSonstige); } set { sulfonylharnstoffSonstige = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SulfonylHarnstoffe)]
        public JaNeinKontraindikation sulfonylharnstoffSonstige { get { return _sulfonylharnstoffSonstige; } set { _sulfonylharnstoffSonstige = value; HinweisEigenschaftGeaendert("sulfonylharnstoffSonstige"); } }

        /// <summary>
        /// SulfonylHarnstoffe total, group Diabetes, so setzeMedikamenteDiabetesAufNein resets all
        /// three entries of this kind.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SulfonylHarnstoffe), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Diabetes), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer sulfonylharnstoffGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.SulfonylHarnstoffe);

        /// <summary>
        /// Uses the same dictionary key as hypertonieACEHemmer and HerzinsuffizienzACEHemmer but is
        /// a separate JaNeinLeer field under the Nephropathie kind; each of the three counts only
        /// in its own kind's total and is reset separately by setzeAllesNein.
        /// </summary>
        private JaNeinLeer _nephropathieACEHemmer;
        [DataMember(Name = "nep_ace")]
        [WoerterbucheintragAttribute("wbAngiotensinConvertingEnzymeHemmer", AuflistungenMedikation.artMedikament.Nephropathie)]
        public string nephropathieACEHemmerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(nephropathieACEHemmer); } set { nephropathieACEHemmer = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAngiotensinConvertingEnzymeHemmer"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Nephropathie)]
        public JaNeinLeer nephropathieACEHemmer { get { return _nephropathieACEHemmer; } set { _nephropathieACEHemmer = value; HinweisEigenschaftGeaendert("nephropathieACEHemmer"); } }

        private JaNeinLeer _nephropathieAntihypertensivaAndere;
        [DataMember(Name = "nep_anti")]
        [WoerterbucheintragAttribute("wbAntihypertensivaAndere", AuflistungenMedikation.artMedikament.Nephropathie)]
        public string nephropathieAntihypertensivaAndereSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(nephropathieAntihypertensivaAndere); } set { nephropathieAntihypertensivaAndere = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAntihypertensivaAndere"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Nephropathie)]
        public JaNeinLeer nephropathieAntihypertensivaAndere { get { return _nephropathieAntihypertensivaAndere; } set { _nephropathieAntihypertensivaAndere = value; HinweisEigenschaftGeaendert("nephropathieAntihypertensivaAndere"); } }

        /// <summary>
        /// Same dictionary and remark keys as the Hypertonie and Herzinsuffizienz
        /// Aldosteronantagonist entries; only the stored key and the kind tell them apart.
        /// </summary>
        private JaNeinLeer _nephropathieAldosteronantagonist;
        [DataMember(Name = "nep_mra")]
        [WoerterbucheintragAttribute("wbAldosteronantagonist", AuflistungenMedikation.artMedikament.Nephropathie)]
        [AnmerkungenWoerterbucheintragAttribute("wbAldosteronantagonistInfo")]
        public string NephropathieAldosteronantagonistSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(NephropathieAldosteronantagonist); } set { NephropathieAldosteronantagonist = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAldosteronantagonist"), AnmerkungenWoerterbucheintragAttribute("wbAldosteronantagonistInfo"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Nephropathie)]
        public JaNeinLeer NephropathieAldosteronantagonist { get { return _nephropathieAldosteronantagonist; } set { _nephropathieAldosteronantagonist = value; HinweisEigenschaftGeaendert("NephropathieAldosteronantagonist"); } }

        /// <summary>
        /// Nephropathie counterpart of the non-steroidal entry, again with its own stored key and
        /// independent value.
        /// </summary>
        private JaNeinLeer _nephropathieMineralokortikoidrezeptorAntagonistNichtsteroidal;
        [DataMember(Name = "nep_miner")]
        [WoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidalKurz", AuflistungenMedikation.artMedikament.Nephropathie)]
        [AnmerkungenWoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidal")]
        public string NephropathieMineralokortikoidrezeptorAntagonistNichtsteroidalSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(NephropathieMineralokortikoidrezeptorAntagonistNichtsteroidal); } set { NephropathieMineralokortikoidrezeptorAntagonistNichtsteroidal = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidalKurz"), AnmerkungenWoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidal"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Nephropathie)]
        public JaNeinLeer NephropathieMineralokortikoidrezeptorAntagonistNichtsteroidal { get { return _nephropathieMineralokortikoidrezeptorAntagonistNichtsteroidal; } set { _nephropathieMineralokortikoidrezeptorAntagonistNichtsteroidal = value; HinweisEigenschaftGeaendert("NephropathieMineralokortikoidrezeptorAntagonistNichtsteroidal"); } }

        private JaNeinLeer _nephropathieSonstige;
        [DataMember(Name = "nep_sonst")]
        [WoerterbucheintragAttribute("wbNephropathieSonstige", AuflistungenMedikation.artMedikament.Nephropathie)]
        public string nephropathieSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(nephropathieSonstige); } set { nephropathieSonstige = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Nephropathie)]
        public JaNeinLeer nephropathieSonstige { get { return _nephropathieSonstige; } set { _nephropathieSonstige = value; HinweisEigenschaftGeaendert("nephropathieSonstige"); } }

        /// <summary>
        /// Nephropathie total, group Weitere; its four entries are all JaNeinLeer.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Nephropathie), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Weitere), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer nephropathieGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Nephropathie);

        /// <summary>
        /// All three Insulinsensitizer entries are JaNeinKontraindikation.
        /// </summary>
        private JaNeinKontraindikation _insulinsensitizerRosiglitazon;
        [DataMember(Name = "sen_rosi")]
        [WoerterbucheintragAttribute("wbRosiglitazon", AuflistungenMedikation.artMedikament.Insulinsensitizer)]
        public string insulinsensitizerRosiglitazonSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(insulinsensitizerRosiglitazon); } set { insulinsensitizerRosiglitazon = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbRosiglitazon"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Insulinsensitizer)]
        public JaNeinKontraindikation insulinsensitizerRosiglitazon { get { return _insulinsensitizerRosiglitazon; } set { _insulinsensitizerRosiglitazon = value; HinweisEigenschaftGeaendert("insulinsensitizerRosiglitazon"); } }

        private JaNeinKontraindikation _insulinsensitizerPioglitazon;
        [DataMember(Name = "sen_pio")]
        [WoerterbucheintragAttribute("wbPioglitazon", AuflistungenMedikation.artMedikament.Insulinsensitizer)]
        public string insulinsensitizerPioglitazonSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(insulinsensitizerPioglitazon); } set { insulinsensitizerPioglitazon = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbPioglitazon"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Insulinsensitizer)]
        public JaNeinKontraindikation insulinsensitizerPioglitazon { get { return _insulinsensitizerPioglitazon; } set { _insulinsensitizerPioglitazon = value; HinweisEigenschaftGeaendert("insulinsensitizerPioglitazon"); } }

        private JaNeinKontraindikation _insulinsensitizerSonstige;
        [DataMember(Name = "sen_sonst")]
        [WoerterbucheintragAttribute("wbInsulinsensitizerSonstige", AuflistungenMedikation.artMedikament.Insulinsensitizer)]
        public string insulinsensitizerSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(insulinsensitizerSonstige); } set { insulinsensitizerSonstige = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Insulinsensitizer)]
        public JaNeinKontraindikation insulinsensitizerSonstige { get { return _insulinsensitizerSonstige; } set { _insulinsensitizerSonstige = value; HinweisEigenschaftGeaendert("insulinsensitizerSonstige"); } }

        /// <summary>
        /// Insulinsensitizer total, group Diabetes, so the Diabetes reset sets Rosiglitazon,
        /// Pioglitazon and Sonstige to "n".
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Insulinsensitizer), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Diabetes), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer insulinsensitizerGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Insulinsensitizer);

        /// <summary>
        /// All three Glinide entries are JaNeinKontraindikation.
        /// </summary>
        private JaNeinKontraindikation _glinidRepaglinide;
        [DataMember(Name = "gli_repa")]
        [WoerterbucheintragAttribute("wbRepaglinide", AuflistungenMedikation.artMedikament.Glinide)]
        public string glinidRepaglinideSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(glinidRepaglinide); } set { glinidRepaglinide = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbRepaglinide"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Glinide)]
        public JaNeinKontraindikation glinidRepaglinide { get { return _glinidRepaglinide; } set { _glinidRepaglinide = value; HinweisEigenschaftGeaendert("glinidRepaglinide"); } }

        private JaNeinKontraindikation _glinidNateglinide;
        [DataMember(Name = "gli_nate")]
        [WoerterbucheintragAttribute("wbNateglinide", AuflistungenMedikation.artMedikament.Glinide)]
        public string glinidNateglinideSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(glinidNateglinide); } set { glinidNateglinide = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbNateglinide"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Glinide)]
        public JaNeinKontraindikation glinidNateglinide { get { return _glinidNateglinide; } set { _glinidNateglinide = value; HinweisEigenschaftGeaendert("glinidNateglinide"); } }

        private JaNeinKontraindikation _glinidSonstige;
        [DataMember(Name = "gli_sonst")]
        [WoerterbucheintragAttribute("wbGlinideSonstige", AuflistungenMedikation.artMedikament.Glinide)]
        public string glinidSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(glinidSonstige); } set { glinidSonstige = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Glinide)]
        public JaNeinKontraindikation glinidSonstige { get { return _glinidSonstige; } set { _glinidSonstige = value; HinweisEigenschaftGeaendert("glinidSonstige"); } }

        /// <summary>
        /// Glinide total, group Diabetes.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Glinide), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Diabetes), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer glinidGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Glinide);

        /// <summary>
        /// KoronareHerzkrankheit kind; only Thrombozytenaggregationshemmer is a
        /// JaNeinKontraindikation, the other five entries are JaNeinLeer.
        /// </summary>
        private JaNeinLeer _khkNitrate;
        [DataMember(Name = "kor_nitrat")]
        [WoerterbucheintragAttribute("wbNitrate", AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public string khkNitrateSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(khkNitrate); } set { khkNitrate = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbNitrate"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public JaNeinLeer khkNitrate { get { return _khkNitrate; } set { _khkNitrate = value; HinweisEigenschaftGeaendert("khkNitrate"); } }

        /// <summary>
        /// Shares the dictionary key wbBetablocker with hypertonieBetablocker but is a JaNeinLeer,
        /// whereas that one is a JaNeinKontraindikation, so the bulk setters request a different
        /// option class from holeAuswahlOptionSpeicherwert for each.
        /// </summary>
        private JaNeinLeer _khkBetablocker;
        [DataMember(Name = "kor_beta")]
        [WoerterbucheintragAttribute("wbBetablocker", AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public string khkBetablockerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(khkBetablocker); } set { khkBetablocker = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbBetablocker"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public JaNeinLeer khkBetablocker { get { return _khkBetablocker; } set { _khkBetablocker = value; HinweisEigenschaftGeaendert("khkBetablocker"); } }

        private JaNeinLeer _khkCalciumantagonisten;
        [DataMember(Name = "kor_caant")]
        [WoerterbucheintragAttribute("wbCalciumantagonisten", AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public string khkCalciumantagonistenSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(khkCalciumantagonisten); } set { khkCalciumantagonisten = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbCalciumantagonisten"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public JaNeinLeer khkCalciumantagonisten { get { return _khkCalciumantagonisten; } set { _khkCalciumantagonisten = value; HinweisEigenschaftGeaendert("khkCalciumantagonisten"); } }

        private JaNeinKontraindikation _khkThrombozytenaggregationshemmer;
        [DataMember(Name = "kor_thro")]
        [WoerterbucheintragAttribute("wbThrombozytenaggregationshemmer", AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public string khkThrombozytenaggregationshemmerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(khkThrombozytenaggregationshemmer); } set { khkThrombozytenaggregationshemmer = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbThrombozytenaggregationshemmer"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public JaNeinKontraindikation khkThrombozytenaggregationshemmer { get { return _khkThrombozytenaggregationshemmer; } set { _khkThrombozytenaggregationshemmer = value; HinweisEigenschaftGeaendert("khkThrombozytenaggregationshemmer"); } }

        private JaNeinLeer _khkOraleAntikoagulanzien;
        [DataMember(Name = "kor_oant")]
        [WoerterbucheintragAttribute("wbAntikoagulanzienOral", AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public string khkOraleAntikoagulanzienSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(khkOraleAntikoagulanzien); } set { khkOraleAntikoagulanzien = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAntikoagulanzienOral"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public JaNeinLeer khkOraleAntikoagulanzien { get { return _khkOraleAntikoagulanzien; } set { _khkOraleAntikoagulanzien = value; HinweisEigenschaftGeaendert("khkOraleAntikoagulanzien"); } }

        private JaNeinLeer _khkSonstige;
        [DataMember(Name = "kor_sonst")]
        [WoerterbucheintragAttribute("wbKoronareHerzkrankheitSonstige", AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public string khkSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(khkSonstige); } set { khkSonstige = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.KoronareHerzkrankheit)]
        public JaNeinLeer khkSonstige { get { return _khkSonstige; } set { _khkSonstige = value; HinweisEigenschaftGeaendert("khkSonstige"); } }

        /// <summary>
        /// KoronareHerzkrankheit total, group Weitere.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.KoronareHerzkrankheit), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Weitere), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer khkGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.KoronareHerzkrankheit);

        /// <summary>
        /// The Adipositas kind holds four JaNeinLeer entries followed by three
        /// JaNeinKontraindikation entries.
        /// </summary>
        private JaNeinLeer _adipositasSibutramin;
        [DataMember(Name = "adi_sibu")]
        [WoerterbucheintragAttribute("wbSibutramin", AuflistungenMedikation.artMedikament.Adipositas)]
        public string adipositasSibutraminSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(adipositasSibutramin); } set { adipositasSibutramin = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSibutramin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Adipositas)]
        public JaNeinLeer adipositasSibutramin { get { return _adipositasSibutramin; } set { _adipositasSibutramin = value; HinweisEigenschaftGeaendert("adipositasSibutramin"); } }

        private JaNeinLeer _adipositasOrlistat;
        [DataMember(Name = "adi_orli")]
        [WoerterbucheintragAttribute("wbOrlistat", AuflistungenMedikation.artMedikament.Adipositas)]
        public string adipositasOrlistatSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(adipositasOrlistat); } set { adipositasOrlistat = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbOrlistat"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Adipositas)]
        public JaNeinLeer adipositasOrlistat { get { return _adipositasOrlistat; } set { _adipositasOrlistat = value; HinweisEigenschaftGeaendert("adipositasOrlistat"); } }

        private JaNeinLeer _adipositasRimonabant;
        [DataMember(Name = "adi_rimo")]
        [WoerterbucheintragAttribute("wbRimonabant", AuflistungenMedikation.artMedikament.Adipositas)]
        public string adipositasRimonabantSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(adipositasRimonabant); } set { adipositasRimonabant = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbRimonabant"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Adipositas)]
        public JaNeinLeer adipositasRimonabant { get { return _adipositasRimonabant; } set { _adipositasRimonabant = value; HinweisEigenschaftGeaendert("adipositasRimonabant"); } }

        private JaNeinLeer _adipositasNaltrexon;
        [DataMember(Name = "adi_nalt")]
        [WoerterbucheintragAttribute("wbNaltrexonBupropion", AuflistungenMedikation.artMedikament.Adipositas)]
        public string adipositasNaltrexonSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(adipositasNaltrexon); } set { adipositasNaltrexon = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbNaltrexonBupropion"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Adipositas)]
        public JaNeinLeer adipositasNaltrexon { get { return _adipositasNaltrexon; } set { _adipositasNaltrexon = value; HinweisEigenschaftGeaendert("adipositasNaltrexon"); } }

        /// <summary>
        /// These GLP entries are JaNeinKontraindikation like the Inkretinverstaerker entries, but
        /// their kind Adipositas has a total in group Weitere, so setzeMedikamenteDiabetesAufNein
        /// does not reset them.
        /// </summary>
        private JaNeinKontraindikation _adipositasGlp1Analoga;
        [DataMember(Name = "adi_glpa")]
        [WoerterbucheintragAttribute("wbGlucagonLikePeptid1AnalogaSaxenda", AuflistungenMedikation.artMedikament.Adipositas)]
        public string adipositasGlp1AnalogaSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(adipositasGlp1Analoga); } set { adipositasGlp1Analoga = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbGlucagonLikePeptid1AnalogaSaxenda"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Adipositas)]
        public JaNeinKontraindikation adipositasGlp1Analoga { get { return _adipositasGlp1Analoga; } set { _adipositasGlp1Analoga = value; HinweisEigenschaftGeaendert("adipositasGlp1Analoga"); } }

        /// <summary>
        /// adipositasGlp1Semaglutid and inkretinverstaerkerSemaglutid are independent fields in
        /// different kinds; only the latter feeds a Diabetes-group total.
        /// </summary>
        private JaNeinKontraindikation _adipositasGlp1Semaglutid;
        [DataMember(Name = "adi_glp2")]
        [WoerterbucheintragAttribute("wbGlucagonLikePeptid1AnalogaWegovy", AuflistungenMedikation.artMedikament.Adipositas)]
        public string adipositasGlp1SemaglutidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(adipositasGlp1Semaglutid); } set { adipositasGlp1Semaglutid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbGlucagonLikePeptid1AnalogaWegovy"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Adipositas)]
        public JaNeinKontraindikation adipositasGlp1Semaglutid { get { return _adipositasGlp1Semaglutid; } set { _adipositasGlp1Semaglutid = value; HinweisEigenschaftGeaendert("adipositasGlp1Semaglutid"); } }

        /// <summary>
        /// The string twin is named adipositasGlpGipTirzepatidSrl while the typed property is
        /// adipositasGlp1GipTirzepatid; serialization uses the DataMember Name and the twin reaches
        /// the field through the typed property, so the difference in names does not affect stored
        /// data.
        /// </summary>
        private JaNeinKontraindikation _adipositasGlp1GipTirzepatid;
        [DataMember(Name = "adi_glp3")]
        [WoerterbucheintragAttribute("wbGlucagonLikePeptid1GipAnalogaZepbound", AuflistungenMedikation.artMedikament.Adipositas)]
        public string adipositasGlpGipTirzepatidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(adipositasGlp1GipTirzepatid); } set { adipositasGlp1GipTirzepatid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbGlucagonLikePeptid1GipAnalogaZepbound"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Adipositas)]
        public JaNeinKontraindikation adipositasGlp1GipTirzepatid { get { return _adipositasGlp1GipTirzepatid; } set { _adipositasGlp1GipTirzepatid = value; HinweisEigenschaftGeaendert("adipositasGlp1GipTirzepatid"); } }

        /// <summary>
        /// Adipositas total, group Weitere.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Adipositas), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Weitere), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer adipositasGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Adipositas);

        /// <summary>
        /// The Inkretinverstaerker kind has thirteen entries, all JaNeinKontraindikation, and no
        /// catch-all entry.
        /// </summary>
        private JaNeinKontraindikation _inkretinverstaerkerExenatide;
        [DataMember(Name = "ink_exan")]
        [WoerterbucheintragAttribute("wbExenatide", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerExenatideSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerExenatide); } set { inkretinverstaerkerExenatide = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbExenatide"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerExenatide { get { return _inkretinverstaerkerExenatide; } set { _inkretinverstaerkerExenatide = value; HinweisEigenschaftGeaendert("inkretinverstaerkerExenatide"); } }

        private JaNeinKontraindikation _inkretinverstaerkerLiraglutid;
        [DataMember(Name = "ink_lira")]
        [WoerterbucheintragAttribute("wbLiraglutid", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerLiraglutidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerLiraglutid); } set { inkretinverstaerkerLiraglutid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbLiraglutid"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerLiraglutid { get { return _inkretinverstaerkerLiraglutid; } set { _inkretinverstaerkerLiraglutid = value; HinweisEigenschaftGeaendert("inkretinverstaerkerLiraglutid"); } }

        private JaNeinKontraindikation _inkretinverstaerkerExenatideRetard;
        [DataMember(Name = "ink_exan_r")]
        [WoerterbucheintragAttribute("wbExenatideRetard", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerExenatideRetardSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerExenatideRetard); } set { inkretinverstaerkerExenatideRetard = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbExenatideRetard"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerExenatideRetard { get { return _inkretinverstaerkerExenatideRetard; } set { _inkretinverstaerkerExenatideRetard = value; HinweisEigenschaftGeaendert("inkretinverstaerkerExenatideRetard"); } }

        private JaNeinKontraindikation _inkretinverstaerkerLixisenatid;
        [DataMember(Name = "ink_lixi")]
        [WoerterbucheintragAttribute("wbLixisenatid", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerLixisenatidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerLixisenatid); } set { inkretinverstaerkerLixisenatid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbLixisenatid"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerLixisenatid { get { return _inkretinverstaerkerLixisenatid; } set { _inkretinverstaerkerLixisenatid = value; HinweisEigenschaftGeaendert("inkretinverstaerkerLixisenatid"); } }

        private JaNeinKontraindikation _inkretinverstaerkerDulaglutid;
        [DataMember(Name = "ink_dula")]
        [WoerterbucheintragAttribute("wbDulaglutid", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerDulaglutidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerDulaglutid); } set { inkretinverstaerkerDulaglutid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbDulaglutid"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerDulaglutid { get { return _inkretinverstaerkerDulaglutid; } set { _inkretinverstaerkerDulaglutid = value; HinweisEigenschaftGeaendert("inkretinverstaerkerDulaglutid"); } }

        private JaNeinKontraindikation _inkretinverstaerkerAlbiglutid;
        [DataMember(Name = "ink_albi")]
        [WoerterbucheintragAttribute("wbAlbiglutid", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerAlbiglutidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerAlbiglutid); } set { inkretinverstaerkerAlbiglutid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAlbiglutid"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerAlbiglutid { get { return _inkretinverstaerkerAlbiglutid; } set { _inkretinverstaerkerAlbiglutid = value; HinweisEigenschaftGeaendert("inkretinverstaerkerAlbiglutid"); } }

        private JaNeinKontraindikation _inkretinverstaerkerSemaglutid;
        [DataMember(Name = "ink_sema")]
        [WoerterbucheintragAttribute("wbSemaglutid", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerSemaglutidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerSemaglutid); } set { inkretinverstaerkerSemaglutid = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSemaglutid"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerSemaglutid { get { return _inkretinverstaerkerSemaglutid; } set { _inkretinverstaerkerSemaglutid = value; HinweisEigenschaftGeaendert("inkretinverstaerkerSemaglutid"); } }

        /// <summary>
        /// Oral form with its own field and stored key, counted in the same total as
        /// inkretinverstaerkerSemaglutid but set independently of it.
        /// </summary>
        private JaNeinKontraindikation _inkretinverstaerkerSemaglutidOral;
        [DataMember(Name = "ink_semo")]
        [WoerterbucheintragAttribute("wbSemaglutidOral", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerSemaglutidOralSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerSemaglutidOral); } set { inkretinverstaerkerSemaglutidOral = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSemaglutidOral"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerSemaglutidOral { get { return _inkretinverstaerkerSemaglutidOral; } set { _inkretinverstaerkerSemaglutidOral = value; HinweisEigenschaftGeaendert("inkretinverstaerkerSemaglutidOral"); } }

        private JaNeinKontraindikation _inkretinverstaerkerTirzepatid;
        [DataMember(Name = "ink_tirz")]
        [WoerterbucheintragAttribute("wbTirzepatid", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerTirzepatidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerTirzepatid); } set { inkretinverstaerkerTirzepatid = JaNeinKontraindikation.holeOption(value); } }
        /// <summary>
        /// The line break before the accessor block is layout only; the property behaves like the
        /// other plain entries.
        /// </summary>
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbTirzepatid"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerTirzepatid
            { get { return _inkretinverstaerkerTirzepatid; } set { _inkretinverstaerkerTirzepatid = value; HinweisEigenschaftGeaendert("inkretinverstaerkerTirzepatid"); } }

        private JaNeinKontraindikation _inkretinverstaerkerSitagliptin;
        [DataMember(Name = "ink_sita")]
        [WoerterbucheintragAttribute("wbSitagliptin", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerSitagliptinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerSitagliptin); } set { inkretinverstaerkerSitagliptin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSitagliptin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerSitagliptin { get { return _inkretinverstaerkerSitagliptin; } set { _inkretinverstaerkerSitagliptin = value; HinweisEigenschaftGeaendert("inkretinverstaerkerSitagliptin"); } }

        private JaNeinKontraindikation _inkretinverstaerkerVildagliptin;
        [DataMember(Name = "ink_vilda")]
        [WoerterbucheintragAttribute("wbVildagliptin", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerVildagliptinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerVildagliptin); } set { inkretinverstaerkerVildagliptin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbVildagliptin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerVildagliptin { get { return _inkretinverstaerkerVildagliptin; } set { _inkretinverstaerkerVildagliptin = value; HinweisEigenschaftGeaendert("inkretinverstaerkerVildagliptin"); } }

        private JaNeinKontraindikation _inkretinverstaerkerSaxagliptin;
        [DataMember(Name = "ink_saxa")]
        [WoerterbucheintragAttribute("wbSaxagliptin", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerSaxagliptinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerSaxagliptin); } set { inkretinverstaerkerSaxagliptin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSaxagliptin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerSaxagliptin { get { return _inkretinverstaerkerSaxagliptin; } set { _inkretinverstaerkerSaxagliptin = value; HinweisEigenschaftGeaendert("inkretinverstaerkerSaxagliptin"); } }

        private JaNeinKontraindikation _inkretinverstaerkerLinagliptin;
        [DataMember(Name = "ink_lina")]
        [WoerterbucheintragAttribute("wbLinagliptin", AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public string inkretinverstaerkerLinagliptinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(inkretinverstaerkerLinagliptin); } set { inkretinverstaerkerLinagliptin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbLinagliptin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker)]
        public JaNeinKontraindikation inkretinverstaerkerLinagliptin { get { return _inkretinverstaerkerLinagliptin; } set { _inkretinverstaerkerLinagliptin = value; HinweisEigenschaftGeaendert("inkretinverstaerkerLinagliptin"); } }

        /// <summary>
        /// Inkretinverstaerker total, group Diabetes; with thirteen entries this is the largest
        /// kind, and a read that finds no "j" scans the public properties twice.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Inkretinverstaerker), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Diabetes), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer inkretinverstaerkerGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Inkretinverstaerker);

        /// <summary>
        /// The SGLT2Hemmer kind has eight entries, all JaNeinKontraindikation, and no catch-all
        /// entry. The stored keys of its first entries do not follow the property names and must
        /// stay as written.
        /// </summary>
        private JaNeinKontraindikation _sglt2HemmerDapagliflozin;
        [DataMember(Name = "sgl_forxig")]
        [WoerterbucheintragAttribute("wbDapagliflozin", AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public string sglt2HemmerDapagliflozinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sglt2HemmerDapagliflozin); } set { sglt2HemmerDapagliflozin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbDapagliflozin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public JaNeinKontraindikation sglt2HemmerDapagliflozin { get { return _sglt2HemmerDapagliflozin; } set { _sglt2HemmerDapagliflozin = value; HinweisEigenschaftGeaendert("sglt2HemmerDapagliflozin"); } }

        private JaNeinKontraindikation _sglt2HemmerCanagliflozin;
        [DataMember(Name = "sgl_invoka")]
        [WoerterbucheintragAttribute("wbCanagliflozin", AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public string sglt2HemmerCanagliflozinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sglt2HemmerCanagliflozin); } set { sglt2HemmerCanagliflozin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbCanagliflozin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public JaNeinKontraindikation sglt2HemmerCanagliflozin { get { return _sglt2HemmerCanagliflozin; } set { _sglt2HemmerCanagliflozin = value; HinweisEigenschaftGeaendert("sglt2HemmerCanagliflozin"); } }

        private JaNeinKontraindikation _sglt2HemmerEmpagliflozin;
        [DataMember(Name = "sgl_empagl")]
        [WoerterbucheintragAttribute("wbEmpagliflozin", AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public string sglt2HemmerEmpagliflozinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sglt2HemmerEmpagliflozin); } set { sglt2HemmerEmpagliflozin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbEmpagliflozin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public JaNeinKontraindikation sglt2HemmerEmpagliflozin { get { return _sglt2HemmerEmpagliflozin; } set { _sglt2HemmerEmpagliflozin = value; HinweisEigenschaftGeaendert("sglt2HemmerEmpagliflozin"); } }

        private JaNeinKontraindikation _sglt2HemmerErtugliflozin;
        [DataMember(Name = "sgl_ertugl")]
        [WoerterbucheintragAttribute("wbErtugliflozin", AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public string sglt2HemmerErtugliflozinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sglt2HemmerErtugliflozin); } set { sglt2HemmerErtugliflozin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbErtugliflozin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public JaNeinKontraindikation sglt2HemmerErtugliflozin { get { return _sglt2HemmerErtugliflozin; } set { _sglt2HemmerErtugliflozin = value; HinweisEigenschaftGeaendert("sglt2HemmerErtugliflozin"); } }

        private JaNeinKontraindikation _sglt2HemmerBexagliflozin;
        [DataMember(Name = "sgl_bexa")]
        [WoerterbucheintragAttribute("wbBexagliflozin", AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public string sglt2HemmerBexagliflozinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sglt2HemmerBexagliflozin); } set { sglt2HemmerBexagliflozin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbBexagliflozin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public JaNeinKontraindikation sglt2HemmerBexagliflozin { get { return _sglt2HemmerBexagliflozin; } set { _sglt2HemmerBexagliflozin = value; HinweisEigenschaftGeaendert("sglt2HemmerBexagliflozin"); } }

        private JaNeinKontraindikation _sglt2HemmerIpragliflozin;
        [DataMember(Name = "sgl_ipra")]
        [WoerterbucheintragAttribute("wbIpragliflozin", AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public string sglt2HemmerIpragliflozinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sglt2HemmerIpragliflozin); } set { sglt2HemmerIpragliflozin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbIpragliflozin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public JaNeinKontraindikation sglt2HemmerIpragliflozin { get { return _sglt2HemmerIpragliflozin; } set { _sglt2HemmerIpragliflozin = value; HinweisEigenschaftGeaendert("sglt2HemmerIpragliflozin"); } }

        private JaNeinKontraindikation _sglt2HemmerLuseogliflozin;
        [DataMember(Name = "sgl_luse")]
        [WoerterbucheintragAttribute("wbLuseogliflozin", AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public string sglt2HemmerLuseogliflozinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sglt2HemmerLuseogliflozin); } set { sglt2HemmerLuseogliflozin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbLuseogliflozin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public JaNeinKontraindikation sglt2HemmerLuseogliflozin { get { return _sglt2HemmerLuseogliflozin; } set { _sglt2HemmerLuseogliflozin = value; HinweisEigenschaftGeaendert("sglt2HemmerLuseogliflozin"); } }

        private JaNeinKontraindikation _sglt2HemmerTofogliflozin;
        [DataMember(Name = "sgl_tofo")]
        [WoerterbucheintragAttribute("wbTofogliflozin", AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public string sglt2HemmerTofogliflozinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(sglt2HemmerTofogliflozin); } set { sglt2HemmerTofogliflozin = JaNeinKontraindikation.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbTofogliflozin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SGLT2Hemmer)]
        public JaNeinKontraindikation sglt2HemmerTofogliflozin { get { return _sglt2HemmerTofogliflozin; } set { _sglt2HemmerTofogliflozin = value; HinweisEigenschaftGeaendert("sglt2HemmerTofogliflozin"); } }

        /// <summary>
        /// SGLT2Hemmer total, group Diabetes; a Diabetes reset sets all eight entries to "n".
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.SGLT2Hemmer), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Diabetes), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer sglt2HemmerGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.SGLT2Hemmer);

        /// <summary>
        /// The Schilddruese kind has three JaNeinLeer entries and no catch-all entry.
        /// </summary>
        private JaNeinLeer _schilddrueseThyreostatika;
        [DataMember(Name = "sd_statika")]
        [WoerterbucheintragAttribute("wbThyreostatika", AuflistungenMedikation.artMedikament.Schilddruese)]
        public string schilddrueseThyreostatikaSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(schilddrueseThyreostatika); } set { schilddrueseThyreostatika = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbThyreostatika"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Schilddruese)]
        public JaNeinLeer schilddrueseThyreostatika { get { return _schilddrueseThyreostatika; } set { _schilddrueseThyreostatika = value; HinweisEigenschaftGeaendert("schilddrueseThyreostatika"); } }

        private JaNeinLeer _schilddrueseIodid;
        [DataMember(Name = "sd_jod")]
        [WoerterbucheintragAttribute("wbIodid", AuflistungenMedikation.artMedikament.Schilddruese)]
        public string schilddrueseIodidSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(schilddrueseIodid); } set { schilddrueseIodid = JaNeinLeer.holeOption(value); } }
        /// <summary>
        /// Only the typed property carries the AnmerkungenWoerterbucheintragAttribute here and the
        /// string twin above does not, the reverse of the arrangement on the Hypertonie AT-Rezeptor
        /// entry.
        /// </summary>
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbIodid"), AnmerkungenWoerterbucheintragAttribute("wbIodidHinweis"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Schilddruese)]
        public JaNeinLeer schilddrueseIodid { get { return _schilddrueseIodid; } set { _schilddrueseIodid = value; HinweisEigenschaftGeaendert("schilddrueseIodid"); } }

        private JaNeinLeer _schilddrueseLThyroxin;
        [DataMember(Name = "sd_lthyrox")]
        [WoerterbucheintragAttribute("wbLThyroxin", AuflistungenMedikation.artMedikament.Schilddruese)]
        public string schilddrueseLThyroxinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(schilddrueseLThyroxin); } set { schilddrueseLThyroxin = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbLThyroxin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Schilddruese)]
        public JaNeinLeer schilddrueseLThyroxin { get { return _schilddrueseLThyroxin; } set { _schilddrueseLThyroxin = value; HinweisEigenschaftGeaendert("schilddrueseLThyroxin"); } }

        /// <summary>
        /// Schilddruese total, group Weitere.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Schilddruese), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Weitere), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer schilddrueseGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Schilddruese);

        /// <summary>
        /// The Herzinsuffizienz kind has eleven entries, all JaNeinLeer, and its property names
        /// start with a capital H, which their setters pass unchanged to
        /// HinweisEigenschaftGeaendert.
        /// </summary>
        private JaNeinLeer _herzinsuffizienzACEHemmer;
        [DataMember(Name = "ins_acehem")]
        [WoerterbucheintragAttribute("wbAngiotensinConvertingEnzymeHemmer", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public string HerzinsuffizienzACEHemmerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzACEHemmer); } set { HerzinsuffizienzACEHemmer = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAngiotensinConvertingEnzymeHemmer"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzACEHemmer { get { return _herzinsuffizienzACEHemmer; } set { _herzinsuffizienzACEHemmer = value; HinweisEigenschaftGeaendert("HerzinsuffizienzACEHemmer"); } }

        private JaNeinLeer _herzinsuffizienzAngiotensinrezeptorblocker;
        [DataMember(Name = "ins_acerez")]
        [WoerterbucheintragAttribute("wbAngiotensinrezeptorblocker", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public string HerzinsuffizienzAngiotensinrezeptorblockerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzAngiotensinrezeptorblocker); } set { HerzinsuffizienzAngiotensinrezeptorblocker = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAngiotensinrezeptorblocker"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzAngiotensinrezeptorblocker { get { return _herzinsuffizienzAngiotensinrezeptorblocker; } set { _herzinsuffizienzAngiotensinrezeptorblocker = value; HinweisEigenschaftGeaendert("HerzinsuffizienzAngiotensinrezeptorblocker"); } }

        private JaNeinLeer _herzinsuffizienzBetarezeptorblocker;
        [DataMember(Name = "ins_beta")]
        [WoerterbucheintragAttribute("wbBetarezeptorblocker", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public string HerzinsuffizienzBetarezeptorblockerSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzBetarezeptorblocker); } set { HerzinsuffizienzBetarezeptorblocker = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbBetarezeptorblocker"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzBetarezeptorblocker { get { return _herzinsuffizienzBetarezeptorblocker; } set { _herzinsuffizienzBetarezeptorblocker = value; HinweisEigenschaftGeaendert("HerzinsuffizienzBetarezeptorblocker"); } }

        /// <summary>
        /// Records SGLT2 use under Herzinsuffizienz independently of the eight SGLT2Hemmer entries;
        /// setting one of those leaves this entry and HerzinsuffizienzGesamt unchanged, and the
        /// Diabetes reset does not touch it.
        /// </summary>
        private JaNeinLeer _herzinsuffizienzSGLT2Inhibitoren;
        [DataMember(Name = "ins_sglt2")]
        [WoerterbucheintragAttribute("wbSodiumGlucoseCotransporter2InhibitorenKurz", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public string HerzinsuffizienzSGLT2InhibitorenSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzSGLT2Inhibitoren); } set { HerzinsuffizienzSGLT2Inhibitoren = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSodiumGlucoseCotransporter2InhibitorenKurz"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzSGLT2Inhibitoren { get { return _herzinsuffizienzSGLT2Inhibitoren; } set { _herzinsuffizienzSGLT2Inhibitoren = value; HinweisEigenschaftGeaendert("HerzinsuffizienzSGLT2Inhibitoren"); } }

        private JaNeinLeer _herzinsuffizienzSacubitrilValsartan;
        [DataMember(Name = "ins_sacu")]
        [WoerterbucheintragAttribute("wbSacubitrilValsartan", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public string HerzinsuffizienzSacubitrilValsartanSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzSacubitrilValsartan); } set { HerzinsuffizienzSacubitrilValsartan = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSacubitrilValsartan"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzSacubitrilValsartan { get { return _herzinsuffizienzSacubitrilValsartan; } set { _herzinsuffizienzSacubitrilValsartan = value; HinweisEigenschaftGeaendert("HerzinsuffizienzSacubitrilValsartan"); } }

        private JaNeinLeer _herzinsuffizienzIvabradin;
        [DataMember(Name = "ins_ivab")]
        [WoerterbucheintragAttribute("wbIvabradin", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public string HerzinsuffizienzIvabradinSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzIvabradin); } set { HerzinsuffizienzIvabradin = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbIvabradin"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzIvabradin { get { return _herzinsuffizienzIvabradin; } set { _herzinsuffizienzIvabradin = value; HinweisEigenschaftGeaendert("HerzinsuffizienzIvabradin"); } }

        private JaNeinLeer _herzinsuffizienzAldosteronantagonist;
        [DataMember(Name = "ins_miner")]
        [WoerterbucheintragAttribute("wbAldosteronantagonist", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        [AnmerkungenWoerterbucheintragAttribute("wbAldosteronantagonistInfo")]
        public string HerzinsuffizienzAldosteronantagonistSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzAldosteronantagonist); } set { HerzinsuffizienzAldosteronantagonist = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbAldosteronantagonist"), AnmerkungenWoerterbucheintragAttribute("wbAldosteronantagonistInfo"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzAldosteronantagonist { get { return _herzinsuffizienzAldosteronantagonist; } set { _herzinsuffizienzAldosteronantagonist = value; HinweisEigenschaftGeaendert("HerzinsuffizienzAldosteronantagonist"); } }

        private JaNeinLeer _herzinsuffizienzMineralokortikoidrezeptorAntagonistNichtsteroidal;
        [DataMember(Name = "ins_mrans")]
        [WoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidalKurz", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        [AnmerkungenWoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidal")]
        public string HerzinsuffizienzMineralokortikoidrezeptorAntagonistNichtsteroidalSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzMineralokortikoidrezeptorAntagonistNichtsteroidal); } set { HerzinsuffizienzMineralokortikoidrezeptorAntagonistNichtsteroidal = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidalKurz"), AnmerkungenWoerterbucheintragAttribute("wbMineralokortikoidrezeptorAntagonistNichtsteroidal"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzMineralokortikoidrezeptorAntagonistNichtsteroidal { get { return _herzinsuffizienzMineralokortikoidrezeptorAntagonistNichtsteroidal; } set { _herzinsuffizienzMineralokortikoidrezeptorAntagonistNichtsteroidal = value; HinweisEigenschaftGeaendert("HerzinsuffizienzMineralokortikoidrezeptorAntagonistNichtsteroidal"); } }

        /// <summary>
        /// Unlike hypertonieDiuretika, this diuretic entry has a plain setter and is not linked to
        /// any specific diuretic entry.
        /// </summary>
        private JaNeinLeer _herzinsuffizienzDiuretika;
        [DataMember(Name = "ins_diur")]
        [WoerterbucheintragAttribute("wbDiuretika", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public string HerzinsuffizienzDiuretikaSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzDiuretika); } set { HerzinsuffizienzDiuretika = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbDiuretika"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzDiuretika { get { return _herzinsuffizienzDiuretika; } set { _herzinsuffizienzDiuretika = value; HinweisEigenschaftGeaendert("HerzinsuffizienzDiuretika"); } }

        private JaNeinLeer _herzinsuffizienzDigitalisglykoside;
        [DataMember(Name = "ins_digi")]
        [WoerterbucheintragAttribute("wbDigitalisglykoside", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public string HerzinsuffizienzDigitalisglykosideSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzDigitalisglykoside); } set { HerzinsuffizienzDigitalisglykoside = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbDigitalisglykoside"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzDigitalisglykoside { get { return _herzinsuffizienzDigitalisglykoside; } set { _herzinsuffizienzDigitalisglykoside = value; HinweisEigenschaftGeaendert("HerzinsuffizienzDigitalisglykoside"); } }

        /// <summary>
        /// Both this string twin and the typed property carry the shared key wbSonstige, unlike the
        /// other kinds' catch-all entries.
        /// </summary>
        private JaNeinLeer _herzinsuffizienzSonstige;
        [DataMember(Name = "ins_sonst")]
        [WoerterbucheintragAttribute("wbSonstige", AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public string HerzinsuffizienzSonstigeSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(HerzinsuffizienzSonstige); } set { HerzinsuffizienzSonstige = JaNeinLeer.holeOption(value); } }
        [VomBenutzerAenderbarAttribute(), WoerterbucheintragAttribute("wbSonstige"), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz)]
        public JaNeinLeer HerzinsuffizienzSonstige { get { return _herzinsuffizienzSonstige; } set { _herzinsuffizienzSonstige = value; HinweisEigenschaftGeaendert("HerzinsuffizienzSonstige"); } }

        /// <summary>
        /// Herzinsuffizienz total, group Weitere.
        /// </summary>
        [WertBerechnetAttribute(), ArtMedikamentAttribute(AuflistungenMedikation.artMedikament.Herzinsuffizienz), GruppeMedikamentAttribute(AuflistungenMedikation.gruppeMedikament.Weitere), KopierenNichtErlaubtAttribute()]
        public JaNeinLeer HerzinsuffizienzGesamt => holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament.Herzinsuffizienz);

        /// <summary>
        /// Marks the record as the earlier medication. It is serialized as med_bish, overwritten by
        /// ladeMedikation after loading and passed as text when saving, but it has no
        /// ArtMedikamentAttribute, so the reflection helpers never reset or copy it.
        /// </summary>
        private bool _istBisherigeMedikation;
        [DataMember(Name = "med_bish")]
        [WoerterbucheintragAttribute("wbMedikationBisher")]
        public bool istBisherigeMedikation { get { return _istBisherigeMedikation; } set { _istBisherigeMedikation = value; HinweisEigenschaftGeaendert("istBisherigeMedikation"); } }

        /// <summary>
        /// Fixed to true for every Medikation; the override has no setter.
        /// </summary>
        [KopierenNichtErlaubtAttribute()]
        public override bool istVonVerlaufAbhaenging => true;

        /// <summary>
        /// The alias comes from the constant BEZEICHNUNGXMLALIAS, which is declared outside this
        /// class.
        /// </summary>
        [KopierenNichtErlaubtAttribute()]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        /// <summary>
        /// Returns the shared static table name, so every instance reports the same text.
        /// </summary>
        [KopierenNichtErlaubtAttribute()]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        /// <summary>
        /// Leaves the patient number, the date and every drug field at their defaults; the drug
        /// fields stay null until assigned or until initialisiereMedikamente fills them.
        /// </summary>
        public Medikation() { }
        /// <summary>
        /// Sets only the patient number and the examination date; the drug fields stay null as with
        /// the parameterless constructor.
        /// </summary>
        public Medikation(int patNum, DateTime untersdat)
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        #endregion

        #region Verwaltung Medikamente

        /// <summary>
        /// Its value equals the name of the static enthaeltDaten method below; keep the two in step
        /// when renaming either.
        /// </summary>
        public const string BEZEICHNUNGMETHODEENTHAELTDATEN = "enthaeltDaten";
        /// <summary>
        /// Public, static and assignable, loaded once for the type from the language files with key
        /// tblMedikation rather than per instance; bezeichnungTabelle reads it on each call, so an
        /// assignment changes the name for all instances.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblMedikation");
        public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Resets every drug of each Diabetes-group kind to the option for "n" through the setters.
        /// The outer query finds the properties tagged GruppeMedikament Diabetes, which among this
        /// class's members are the six computed totals, and reads their kind; the inner query then
        /// sets every non-computed property of that kind. Example: the SGLT2Hemmer total is in
        /// Diabetes, so all eight SGLT2Hemmer entries become "n", while
        /// HerzinsuffizienzSGLT2Inhibitoren, in a Weitere kind, keeps its value.
        /// </summary>
        public void setzeMedikamenteDiabetesAufNein()
        {
            // The cast on GetCustomAttribute relies on the IsDefined test before it; &&
            // short-circuits, so properties without the attribute never reach the cast.
            foreach (System.Reflection.PropertyInfo eigDiabetikum in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(GruppeMedikamentAttribute)) && ((GruppeMedikamentAttribute)Attribute.GetCustomAttribute(eig, typeof(GruppeMedikamentAttribute))).medikamentGruppe.Equals(AuflistungenMedikation.gruppeMedikament.Diabetes)))
            {
                // Every total in this class carries both GruppeMedikament and ArtMedikament; a
                // GruppeMedikament property without ArtMedikamentAttribute would make this line
                // throw when medikamentArt is read from the null result.
                AuflistungenMedikation.artMedikament tmpArtDiab = ((ArtMedikamentAttribute)Attribute.GetCustomAttribute(eigDiabetikum, typeof(ArtMedikamentAttribute))).medikamentArt;
                // holeAuswahlOptionSpeicherwert receives the property type so that JaNeinLeer and
                // JaNeinKontraindikation properties each get an "n" option of their own class.
                // SetValue runs the setters, so change notices and the diuretic rule fire as if
                // the values were entered by hand.
                foreach (System.Reflection.PropertyInfo eigMedi in GetType().GetProperties().Where(eig => (Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) && ((ArtMedikamentAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtMedikamentAttribute))).medikamentArt.Equals(tmpArtDiab)) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))))
                    eigMedi.SetValue(this, AuswahlOption.holeAuswahlOptionSpeicherwert(eigMedi.PropertyType, "n"));
            }
        }

        /// <summary>
        /// Resets every non-computed drug of every kind to "n", whatever its group. With
        /// validierungErlaubt true, setting hypertonieDiuretika to Nein also makes
        /// setzeDiuretikaSpeziellNein set the two specific entries to Nein; they end at "n" in any
        /// case, so the result does not depend on the order in which the properties are visited.
        /// </summary>
        public void setzeMedikamenteAufNein()
        {
            foreach (System.Reflection.PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))))
                eig.SetValue(this, AuswahlOption.holeAuswahlOptionSpeicherwert(eig.PropertyType, "n"));
        }

        /// <summary>
        /// Like setzeMedikamenteAufNein but limited to one kind; for example the Herzinsuffizienz
        /// kind changes its eleven entries and nothing under Hypertonie, even where entries share
        /// dictionary keys.
        /// </summary>
        public void setzeAllesNein(AuflistungenMedikation.artMedikament art)
        {
            foreach (System.Reflection.PropertyInfo eig in GetType().GetProperties().Where(eig => (Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)) && ((ArtMedikamentAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtMedikamentAttribute))).medikamentArt.Equals(art))))
                eig.SetValue(this, AuswahlOption.holeAuswahlOptionSpeicherwert(eig.PropertyType, "n"));
        }

        /// <summary>
        /// Builds a kind's total in two passes over its non-computed entries: the first returns Ja
        /// at the first stored "j", the second returns Nein at the first stored "n", and only when
        /// both find nothing is the result Leer. So "j" wins over "n" whatever the property order,
        /// and entries that are null, empty or hold any other stored value are ignored. Example:
        /// Hypertonie with Betablocker "n" and Diuretika "j" gives Ja; with only Betablocker "n" it
        /// gives Nein.
        /// </summary>
        private JaNeinLeer holeMedikamentenWertGesamt(AuflistungenMedikation.artMedikament medikamentArt)
        {
            // The null test before the cast keeps fields that were never assigned out of
            // holeAuswahlSpeicherWert.
            foreach (var eig in GetType().GetProperties().Where(eig => (Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)) && ((ArtMedikamentAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtMedikamentAttribute))).medikamentArt.Equals(medikamentArt))))
                if ((eig.GetValue(this, null) != null) && AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)eig.GetValue(this, null)).Equals("j"))
                    return JaNeinLeer.holeOptionJa();
            // This second scan runs only when no entry of the kind holds "j".
            foreach (var eig in GetType().GetProperties().Where(eig => (Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)) && ((ArtMedikamentAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtMedikamentAttribute))).medikamentArt.Equals(medikamentArt))))
                if ((eig.GetValue(this, null) != null) && AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)eig.GetValue(this, null)).Equals("n"))
                    return JaNeinLeer.holeOptionNein();
            // Reached when the kind has no entries, or when none of them holds "j" or "n", for
            // example when every entry is unset or holds another stored value.
            return JaNeinLeer.holeOptionLeer();
        }

        /// <summary>
        /// Reports whether any non-computed drug entry of any kind has a non-empty stored value,
        /// stopping at the first one found. A stored value other than "j" or "n" counts as an entry
        /// here, although the kind's total ignores it.
        /// </summary>
        public bool existierenEintraege()
        {
            bool rueckgabe = false;
            foreach (System.Reflection.PropertyInfo eig in GetType().GetProperties().Where(eig => (Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)))))
                if (!string.IsNullOrEmpty(AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)eig.GetValue(this, null))))
                {
                    rueckgabe = true;
                    break;
                }
            return rueckgabe;
        }

        /// <summary>
        /// Returns the dictionary texts of the given properties whose stored value is "j", joined
        /// with ", ", or an empty string when none is "j". The caller chooses and orders the
        /// properties; each must hold an AuswahlOption, which means typed drug properties and not
        /// their string twins, because the value is cast before its stored value is read. Example:
        /// Statine "j", Fibrate "n", Ezetrol "j" gives the Statine text, a comma and a space, then
        /// the Ezetrol text.
        /// </summary>
        public string medikationArztbrief(IEnumerable<System.Reflection.PropertyInfo> enumEigenschaftenMedikation)
        {
            string rueckgabe = string.Empty;
            foreach (System.Reflection.PropertyInfo eig in enumEigenschaftenMedikation)
                if (AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)eig.GetValue(this, null)) == "j")
                {
                    // The separator is added only once some text exists, so the first match gets
                    // no leading comma.
                    rueckgabe += !string.IsNullOrEmpty(rueckgabe) ? ", " : string.Empty;
                    // The text is read through SprachDateien from the property's dictionary
                    // attribute, so the typed Sonstige properties of different kinds, which share
                    // wbSonstige, add the same text.
                    rueckgabe += SprachDateien.holeAttributwertWoerterbucheintrag(eig);
                }
            return rueckgabe;
        }

        /// <summary>
        /// Copies every non-computed drug entry from an earlier record into this one, property by
        /// property through the setters, so change notices and, when validierungErlaubt is true,
        /// the diuretic rules run during the copy. istBisherigeMedikation, the patient number and
        /// the date are not ArtMedikament properties and keep this record's values.
        /// </summary>
        public void uebernehmeMedikationFruehereUntersuchung(Medikation dsUebernahme)
        {
            // dsUebernahme must not be null, because GetType is called on it; the properties are
            // taken from its runtime type and applied to this instance.
            foreach (System.Reflection.PropertyInfo eig in dsUebernahme.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))))
                eig.SetValue(this, eig.GetValue(dsUebernahme));
        }

        /// <summary>
        /// Applies the rule that a specific diuretic marked "j" implies the general diuretic entry;
        /// any other value changes nothing, so this never sets the general entry to Nein.
        /// </summary>
        private void setzeDiuretika(AuswahlOption diuretikumSpeziell)
        {
            // Compares the stored value, so the same test serves both JaNeinLeer and
            // JaNeinKontraindikation arguments.
            if (AuswahlOption.holeAuswahlSpeicherWert(diuretikumSpeziell) == "j")
                hypertonieDiuretika = JaNeinLeer.holeOptionJa();
        }

        /// <summary>
        /// Applies the rule in the other direction: a general diuretic Nein forces both specific
        /// entries to Nein, while Ja or an empty value leaves them untouched.
        /// </summary>
        private void setzeDiuretikaSpeziellNein()
        {
            if (JaNeinLeer.istWertNein(hypertonieDiuretika))
            {
                // Each specific entry receives the Nein of its own option class. Their setters
                // then call setzeDiuretika with Nein, which does nothing, so no recursion follows.
                hypertonieDiuretikaSchleifen = JaNeinLeer.holeOptionNein();
                hypertonieDiuretikaThiazid = JaNeinKontraindikation.holeOptionNein();
            }
        }

        /// <summary>
        /// Replaces each still-null drug field with the option that holeAuswahlOptionSpeicherwert
        /// returns for an empty stored value of that property's type; fields that already hold a
        /// value, including values read from stored data, stay as they are.
        /// </summary>
        private void initialisiereMedikamente()
        {
            foreach (System.Reflection.PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))))
            {
                if (eig.GetValue(this, null) == null)
                    eig.SetValue(this, AuswahlOption.holeAuswahlOptionSpeicherwert(eig.PropertyType, string.Empty));
            }
        }

        /// <summary>
        /// Establishes the diuretic rules on the current values and then fills null fields; it
        /// calls the helpers directly, so the validierungErlaubt gate in the setters does not hold
        /// back these first checks.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            // Specific-to-general runs first. With stored data Schleifen Ja and Diuretika Nein,
            // hypertonieDiuretika becomes Ja, so the following setzeDiuretikaSpeziellNein sees Ja
            // and keeps Schleifen; in the reverse order Schleifen would be cleared to Nein
            // instead.
            setzeDiuretika(hypertonieDiuretikaSchleifen);
            setzeDiuretika(hypertonieDiuretikaThiazid);
            setzeDiuretikaSpeziellNein();
            // Runs last, after the diuretic rules, which read fields that may still be null at
            // that point.
            initialisiereMedikamente();
        }

        #endregion

        #region Verwaltung Patientendaten

        /// <summary>
        /// Load the current medication of the given patient at the given date.
        /// </summary>
        /// <param name="stamm">Master data of the patient</param>
        /// <param name="datum">Date of the desired medication</param>
        /// <param name="signatur">Signature of the dataset</param>
        public static Medikation ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            // Passes false for bisher, so this entry point loads only the current medication; the
            // earlier one is reachable through ladeMedikation.
            return ladeMedikation(stamm, datum, signatur, false);
        }

        /// <summary>
        /// Loads the record for the patient and date, prepares it for editing and then stamps the
        /// requested bisher flag on it.
        /// </summary>
        public static Medikation ladeMedikation(Stamm stamm, DateTime datum, Signatur signatur, bool bisher)
        {
            // bisher reaches the loader as text from bool.ToString(), that is "True" or "False",
            // together with the procedure name lademedikation; speichereDatensatz passes its flag
            // the same way.
            Medikation rueckgabe = DatenbehaelterUntersuchungsdaten.ladeDatensatz<MedikationListe, Medikation>(stamm.patnummer, datum, "", "lademedikation", bisher.ToString());
            // The prepared object replaces the loaded one, so the following steps work on whatever
            // ladeDatensatzFuerBearbeitung returns.
            rueckgabe = ladeDatensatzFuerBearbeitung<Medikation>(rueckgabe, stamm, datum, signatur);
            // Assigned after preparation so the returned object carries the requested flag,
            // whatever value was stored under med_bish.
            rueckgabe.istBisherigeMedikation = bisher;
            // An earlier medication is given Signatur.Extern, replacing the signature passed in; a
            // current medication keeps the signature set during preparation.
            if (bisher)
                rueckgabe.signatur = Signatur.Extern;
            return rueckgabe;
        }

		/// <summary>
		/// Check if there are data for this type and the given patient and date.
		/// </summary>
		/// <param name="patNum">Number of patient</param>
		/// <param name="datum">Date of the desired medication</param>
		public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // The check uses only the patient number and the date; unlike loading and saving it
            // passes no bisher flag.
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<MedikationListe, Medikation>(patNum, datum);
        }

        /// <summary>
        /// Save the dataset.
        /// </summary>
        public static void speichereDatensatz(Medikation datensatz)
        {
            // A null record is ignored without error.
            if (datensatz == null)
                return;
            // Records whose datenGeladen flag is false are skipped silently, so nothing is written
            // for them.
            if (!datensatz.datenGeladen)
                return;
            // istBisherigeMedikation is passed as text with the procedure name
            // speicheremedikation, matching the way ladeMedikation passes its flag to the loader.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<MedikationListe, Medikation>(datensatz, "", "speicheremedikation", datensatz.istBisherigeMedikation.ToString());
        }

        /// <summary>
        /// Change the date of the given dataset.
        /// </summary>
        public static void aendereUntersuchungsdatum(Medikation datensatz)
        {
            // Delegates entirely to the shared container, with MedikationListe as the list type.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<MedikationListe, Medikation>(datensatz);
        }

        /// <summary>
        /// Returns true as soon as pruefeObEigenschaftBefuellt reports one non-computed entry of
        /// the given kind as filled, and false otherwise, including for a kind with no entries.
        /// medikation must not be null, because GetType is called on it.
        /// </summary>
        public static bool enthaeltDaten(Medikation medikation, AuflistungenMedikation.artMedikament artMedi)
        {
            bool rueckgabe = false;
            foreach (System.Reflection.PropertyInfo eig in medikation.GetType().GetProperties().Where(eig => (Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) && ((ArtMedikamentAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtMedikamentAttribute))).medikamentArt.Equals(artMedi) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)))))
                if (medikation.pruefeObEigenschaftBefuellt(eig))
                    return true;
            // Reached only when no entry of the kind is filled, so rueckgabe still holds false.
            return rueckgabe;
        }


        #endregion
    }
}
