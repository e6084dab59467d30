/*
 * Defines the enumerations for unit definitions. One selects which limits of a normal range are
 * shown, one lists the measured parameters, and one sets the direction in which a normal range is
 * evaluated. Each parameter member can carry a Woerterbucheintrag attribute with a dictionary key
 * and an XMLDatei attribute with a dotted path, so code reading these attributes through
 * reflection gets both from one enum value. The enums are nested in a class whose public
 * constructor does nothing, so callers name them as
 * AuflistungenEinheitendefinition.einheitendefinitionParameter and so on.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    using QuaroVio.Allgemein.AttributKlassen;


    /// <summary>
    /// Sammlung von Auflistungen für die Einheitendefinition.
    /// </summary>
    public class AuflistungenEinheitendefinition
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public AuflistungenEinheitendefinition()
        {

        }

        /// <summary>
        /// Auflistung zur Auswahl, ob Normalwerte angezeigt werden sollen.
        /// </summary>
        public enum anzeigeNormalbereich
        {
            /// <summary>
            /// Beide Normalbereichsgrenzen werden angezeigt.
            /// </summary>
            anzeigeBeides = 0,

            /// <summary>
            /// Nur die Obergrenze soll angezeigt werden.
            /// </summary>
            anzeigeObergrenze = 1,

            /// <summary>
            /// Der Normalbereich wird nicht angezeigt.
            /// </summary>
            verbergen = 2,
        }

        /// <summary>
        /// Lists every parameter that has a unit definition. No member has an explicit value, so
        /// numbering runs from zero in declaration order: unbekannt is 0, Blutzucker 1, Urinzucker
        /// 2, HbA1c 3, and on to Triglyceride at 10. Inserting, removing or reordering a member
        /// shifts the number of every member after it, so new members belong at the end wherever
        /// the integer form is stored. Members differ in their attributes: most carry both, some
        /// only XMLDatei, and some neither, so attribute lookups must allow for a missing
        /// attribute.
        /// </summary>
        public enum einheitendefinitionParameter
        {
            /// <summary>
            /// Carries no attributes and, as the first member, takes the value 0, which is also the
            /// default of an uninitialised field of this enum type.
            /// </summary>
            unbekannt,

            /// <summary>
            /// The first argument is a dictionary key of the form "wb" plus a name, and the second
            /// is a dotted path of the form "Einheiten.Einheit_" plus a suffix; every member that
            /// has both attributes follows this pattern.
            /// </summary>
            [Woerterbucheintrag("wbBlutzucker")]
            [XMLDatei("Einheiten.Einheit_bz")]
            Blutzucker,

            [Woerterbucheintrag("wbUrinzucker")]
            [XMLDatei("Einheiten.Einheit_uz")]
            Urinzucker,

            [Woerterbucheintrag("wbHbA1c")]
            [XMLDatei("Einheiten.Einheit_hba1c")]
            HbA1c,

            [Woerterbucheintrag("wbKalium")]
            [XMLDatei("Einheiten.Einheit_kalium")]
            Kalium,

            [Woerterbucheintrag("wbNatrium")]
            [XMLDatei("Einheiten.Einheit_natrium")]
            Natrium,

            /// <summary>
            /// Has an XMLDatei path but no Woerterbucheintrag, so a lookup of the dictionary key
            /// finds nothing for this member. Its path is the same one that HDL, LDL and
            /// Cholesterin use.
            /// </summary>
            [XMLDatei("Einheiten.Einheit_chol")]
            Lipide,

            /// <summary>
            /// Shares the path "Einheiten.Einheit_chol" with Lipide, LDL and Cholesterin, so a
            /// lookup by path alone cannot tell these four members apart; only the enum value or
            /// the dictionary key separates them.
            /// </summary>
            [Woerterbucheintrag("wbHighDensityLipoproteinKurz")]
            [XMLDatei("Einheiten.Einheit_chol")]
            HDL,

            [Woerterbucheintrag("wbLowDensityLipoproteinKurz")]
            [XMLDatei("Einheiten.Einheit_chol")]
            LDL,

            [Woerterbucheintrag("wbCholesterin")]
            [XMLDatei("Einheiten.Einheit_chol")]
            Cholesterin,

            [Woerterbucheintrag("wbTriglyceride")]
            [XMLDatei("Einheiten.Einheit_tg")]
            Triglyceride,

            [Woerterbucheintrag("wbTetrajodthyroninKurz")]
            [XMLDatei("Einheiten.Einheit_sd_t4")]
            SDT4,

            [Woerterbucheintrag("wbTrijodthyroninKurz")]
            [XMLDatei("Einheiten.Einheit_sd_t3")]
            SDT3,

            [Woerterbucheintrag("wbT4FreiKurz")]
            [XMLDatei("Einheiten.Einheit_sd_fte")]
            SDFT4,

            [Woerterbucheintrag("wbT3FreiKurz")]
            [XMLDatei("Einheiten.Einheit_sd_ft3")]
            SDFT3,

            [Woerterbucheintrag("wbThyreoideaStimulierendesHormonKurz")]
            [XMLDatei("Einheiten.Einheit_sd_tsh")]
            SDTSH,

            [Woerterbucheintrag("wbUrinalbumin")]
            [XMLDatei("Einheiten.Einheit_urin_album")]
            Urinalbumin,

            [Woerterbucheintrag("wbUrinalbuminKonzentration")]
            [XMLDatei("Einheiten.Einheit_ua_konz")]
            UrinalbuminKonzentration,

            [Woerterbucheintrag("wbUrinalbuminSammelmessung")]
            [XMLDatei("Einheiten.Einheit_ua_samm")]
            UrinalbuminSammelmessung,

            [Woerterbucheintrag("wbAlbuminKreatininRatio")]
            [XMLDatei("Einheiten.Einheit_ua_acr")]
            UrinalbuminACR,

            /// <summary>
            /// XMLDatei is given without an argument here, unlike on the named parameters. The same
            /// form appears on NiereFrei and ImmunologieFrei, so whatever the attribute's default
            /// yields is shared by these three members.
            /// </summary>
            [XMLDatei]
            UrinalbuminFrei,

            /// <summary>
            /// Sits among the kidney parameters but, like UrinalbuminFrei, has no dictionary key
            /// and no path argument.
            /// </summary>
            [XMLDatei]
            NiereFrei,

            [Woerterbucheintrag("wbKreatininSerum")]
            [XMLDatei("Einheiten.Einheit_krea")]
            Kreatinin,

            [Woerterbucheintrag("wbCystatinC")]
            [XMLDatei("Einheiten.Einheit_cysc")]
            CystatinC,

            [Woerterbucheintrag("wbGlomerulaereFiltrationsrateKurzGemessen")]
            [XMLDatei("Einheiten.Einheit_ecc")]
            GFRGemessen,

            [Woerterbucheintrag("wbGlomerulaereFiltrationsrateErrechnetKurz")]
            [XMLDatei("Einheiten.Einheit_gfr")]
            GFRErrechnet,

            [Woerterbucheintrag("wbFructosamin")]
            [XMLDatei("Einheiten.Einheit_fructo")]
            Fructosamin,

            [Woerterbucheintrag("wbCPeptid")]
            [XMLDatei("Einheiten.Einheit_c_pep")]
            CPeptid,

            [Woerterbucheintrag("wbGlutamatPyruvatTransaminaseAlaninAminotransferaseKurz")]
            [XMLDatei("Einheiten.Einheit_gpt")]
            GPT,

            [Woerterbucheintrag("wbGlutamatOxalacetatTransaminaseAspartatAminotransferaseKurz")]
            [XMLDatei("Einheiten.Einheit_got")]
            GOT,

            [Woerterbucheintrag("wbGammaGlutamyltransferaseKurz")]
            [XMLDatei("Einheiten.Einheit_ggt")]
            GGT,

            /// <summary>
            /// Kohlenhydrate and the Sport member after it have only an XMLDatei path and no
            /// Woerterbucheintrag, so they share the missing-key case with Lipide.
            /// </summary>
            [XMLDatei("Einheiten.Einheit_be")]
            Kohlenhydrate,

            [XMLDatei("Einheiten.Einheit_sport_woch")]
            Sport,

            [Woerterbucheintrag("wbInselzellAntikoerperKurz")]
            [XMLDatei("Einheiten.Einheit_ak_ica")]
            ICA,

            [Woerterbucheintrag("wbIAA")]
            [XMLDatei("Einheiten.Einheit_ak_insulin")]
            IAA,

            [Woerterbucheintrag("wbGlutamatDecarboxylaseAntikoerperKurz")]
            [XMLDatei("Einheiten.Einheit_ak_gad")]
            GAD,

            [Woerterbucheintrag("wbTyrosinPhosphataseAntikoerper")]
            [XMLDatei("Einheiten.Einheit_ak_ia2")]
            IA2,

            [Woerterbucheintrag("wbNebennierenrindeKurz")]
            [XMLDatei("Einheiten.Einheit_ak_nnr")]
            NNR,

            [Woerterbucheintrag("wbThyreoperoxidaseKurz")]
            [XMLDatei("Einheiten.Einheit_ak_sd_mak")]
            MAK,

            [Woerterbucheintrag("wbThyreoglobulinAntikoerperKurz")]
            [XMLDatei("Einheiten.Einheit_ak_sd_tak")]
            TAK,

            [Woerterbucheintrag("wbTSHRezeptorAntikoerperKurz")]
            [XMLDatei("Einheiten.Einheit_ak_sd_tra")]
            TRAK,

            /// <summary>
            /// The antibody members from ICA through IgAGesamt all take paths beginning with
            /// "Einheiten.Einheit_ak_", which groups them by path prefix.
            /// </summary>
            [Woerterbucheintrag("wbGliaIgG")]
            [XMLDatei("Einheiten.Einheit_ak_glia_g")]
            IgG,

            [Woerterbucheintrag("wbGliaIgA")]
            [XMLDatei("Einheiten.Einheit_ak_glia_a")]
            IgA,

            [Woerterbucheintrag("wbGewebeTransglutaminaseAntikoerperIgAKurz")]
            [XMLDatei("Einheiten.Einheit_ak_ttga")]
            TGAIgA,

            [Woerterbucheintrag("wbGewebeTransglutaminaseAntikoerperIgGKurz")]
            [XMLDatei("Einheiten.Einheit_ak_tga_igg")]
            TGAIgG,

            [Woerterbucheintrag("wbKuhmilchAntikoerper")]
            [XMLDatei("Einheiten.Einheit_ak_kuhmilc")]
            KuhmilchAK,

            [Woerterbucheintrag("wbBelegzellenAntikoerper")]
            [XMLDatei("Einheiten.Einheit_ak_beleg")]
            BelegzellenAK,

            [Woerterbucheintrag("wbZinktransporter8Antikoerper")]
            [XMLDatei("Einheiten.Einheit_ak_znt8")]
            ZnT8,

            [Woerterbucheintrag("wbEndomysium")]
            [XMLDatei("Einheiten.Einheit_ak_endom")]
            Endomysium,

            [Woerterbucheintrag("wbImmunglobulinAGesamtKurz")]
            [XMLDatei("Einheiten.Einheit_ak_igages")]
            IgAGesamt,

            /// <summary>
            /// Closes the antibody group with an argumentless XMLDatei, matching UrinalbuminFrei
            /// and NiereFrei at the end of their groups.
            /// </summary>
            [XMLDatei]
            ImmunologieFrei,

            /// <summary>
            /// From here on, each member up to Insulin carries both a dictionary key and a path of
            /// its own, so none of them hits a missing-attribute case.
            /// </summary>
            [Woerterbucheintrag("wbHaemoglobin")]
            [XMLDatei("Einheiten.Einheit_hb")]
            Haemoglobin,

            [Woerterbucheintrag("wbHaematokrit")]
            [XMLDatei("Einheiten.Einheit_hk")]
            Haematokrit,

            [Woerterbucheintrag("wbErythrozyten")]
            [XMLDatei("Einheiten.Einheit_ery")]
            Erythrozyten,

            [Woerterbucheintrag("wbLeukozyten")]
            [XMLDatei("Einheiten.Einheit_leuko")]
            Leukozyten,

            [Woerterbucheintrag("wbThrombozyten")]
            [XMLDatei("Einheiten.Einheit_thrombo")]
            Thrombozyten,

            [Woerterbucheintrag("wbEisen")]
            [XMLDatei("Einheiten.Einheit_eisen")]
            Eisen,

            [Woerterbucheintrag("wbFerritin")]
            [XMLDatei("Einheiten.Einheit_ferritin")]
            Ferritin,

            [Woerterbucheintrag("wbTransferrin")]
            [XMLDatei("Einheiten.Einheit_transferrin")]
            Transferrin,

            [Woerterbucheintrag("wbCReaktivesProteinKurz")]
            [XMLDatei("Einheiten.Einheit_crp")]
            CRP,

            [Woerterbucheintrag("wbHomocystein")]
            [XMLDatei("Einheiten.Einheit_homocystein")]
            Homocystein,

            [Woerterbucheintrag("wbLipoproteinAKurz")]
            [XMLDatei("Einheiten.Einheit_lpa")]
            Lpa,

            [Woerterbucheintrag("wbApoBKurz")]
            [XMLDatei("Einheiten.Einheit_apob")]
            ApoB,

            [Woerterbucheintrag("wbVitaminB12")]
            [XMLDatei("Einheiten.Einheit_vitaminb12")]
            VitaminB12,

            [Woerterbucheintrag("wbVitaminD")]
            [XMLDatei("Einheiten.Einheit_vitamind")]
            VitaminD,

            [Woerterbucheintrag("wbHarnsaeure")]
            [XMLDatei("Einheiten.Einheit_harnsaeure")]
            Harnsaeure,

            [Woerterbucheintrag("wbBikarbonat")]
            [XMLDatei("Einheiten.Einheit_bikarb_blu")]
            Bikarbonat,

            [Woerterbucheintrag("wbBetaOHButyrat")]
            [XMLDatei("Einheiten.Einheit_hydrbut")]
            BetaOhButyrat,

            [Woerterbucheintrag("wbCreatinKinaseKurz")]
            [XMLDatei("Einheiten.Einheit_ck")]
            CreatinKinase,

            [Woerterbucheintrag("wbAmylase")]
            [XMLDatei("Einheiten.Einheit_amylase")]
            Amylase,

            [Woerterbucheintrag("wbLipase")]
            [XMLDatei("Einheiten.Einheit_lipase")]
            Lipase,

            [Woerterbucheintrag("wbInsulin")]
            [XMLDatei("Einheiten.Einheit_insulin")]
            Insulin,

            /// <summary>
            /// The last member carries no attributes at all, so it has neither a dictionary key nor
            /// an XMLDatei path. Being last, it holds the highest value of the enum and is the only
            /// member whose number is unaffected by insertions made after unbekannt.
            /// </summary>
            Blutbild,
        }

        /// <summary>
        /// Values are implicit: berechnungVonNormalbereich is 0, berechnungAusNormalbereich 1 and
        /// keine 2, so a default-initialised field of this type means evaluation within the normal
        /// range. Placing a new member before keine would change its value from 2.
        /// </summary>
        public enum richtungBerechnung
        {
            /// <summary>
            /// Berechnet die Erfüllung des Normalbereiches innerhalb des festgelegten Normalbereichs.
            /// </summary>
            berechnungVonNormalbereich,

            /// <summary>
            /// Berechnet die Erfüllung des Normalbereiches außerhalb des festgelegten Normalbereichs.
            /// </summary>
            berechnungAusNormalbereich,

            /// <summary>
            /// Auflistung für rechnungslose Einheitenparameter.
            /// </summary>
            keine,
        }
    }
}
