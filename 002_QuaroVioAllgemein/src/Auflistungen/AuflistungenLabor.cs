/*
 * Describes each laboratory value with attributes and reads them back by reflection to build the
 * lists a data-entry screen needs. Each member of artLaborwert has attributes for whether it is
 * entered as text or as a number, its unit, its dictionary key, and, for computed values, the
 * calculation class and its input values. HoleAuspraegungenDateneingabe is the common source for
 * every public method. It takes the members that carry ArtLaborwertAttribute and removes those
 * that carry ArtLaborwertBerechnetAttribute. The public methods then join the member names with
 * "|", filter them by a flag of ArtLaborwertAttribute, or pair them with a translated label.
 * Nothing is cached, so each call runs the reflection again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.AttributKlassen.Laborwerte;
using QuaroVio.Allgemein.AttributKlassen;
using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.Auflistungen
{
    ///<summary>
    /// Auflistungen von Laborwerten
    /// </summary>
    public class AuflistungenLabor
    {
        /// <summary>
        /// Art des Laborwertes<br/> 
        /// erhält Attribut: Woerterbucheintrag <br/> 
        /// erhält Attribut: Laborwert (Legt fest, ob der Laborwert nummerisch oder über einen Text angegeben werden kann.)". <br/> 
        /// erhält Attribut: LaborwertBerechnet (Legt fest, ob der Laborwert berechtnet wird.) Wird LaborwertBerechnet verwendet, so wird die erstgenannte Klasse zur Berechnung des Laborwerts herangezogen. 
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute()]
        public enum artLaborwert
        {
            /// <summary>
            /// As the first member, aceton has the value 0, so an uninitialised artLaborwert reads
            /// as aceton. The numeric values follow declaration order, so inserting a member shifts
            /// the number of every later member; DataContract serialisation uses the EnumMember
            /// names instead. The false flag marks aceton as text-valued, as the enum summary
            /// describes.
            /// </summary>
            [ArtLaborwert(false)]
            [Woerterbucheintrag("wbUrinaceton")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "ACETON")]
            aceton,
            /// <summary>
            /// A computed value. The attribute names its calculation class as a string and lists
            /// hba1c as input. Because it carries ArtLaborwertBerechnet,
            /// HoleAuspraegungenDateneingabe leaves it out of the entry lists. Its unit,
            /// Blutzucker, is the same as the unit of bz and bz_nuecht.
            /// </summary>
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungADAG", new artLaborwert[] { artLaborwert.hba1c }, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Blutzucker)]
            [Woerterbucheintrag("wbA1cDerivedAverageGlucoseKurz")]
            adag,
            /// <summary>
            /// ak_beleg starts a run of antibody values, ending with ak_znt8, that all pass false
            /// as the first flag. None of them appears in HoleEnumAuspraegungenNumerisch, but each
            /// one is still returned by HoleEnumAuspraegungen.
            /// </summary>
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.BelegzellenAK)]
            [Woerterbucheintrag("wbBelegzellenAntikoerper")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_BELEG")]
            ak_beleg,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Endomysium)]
           [Woerterbucheintrag("wbEndomysium")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_ENDOM")]
            ak_endom,
            /// <summary>
            /// Two dictionary keys and a replacement mode are given here. HoleWoerterbucheintrag in
            /// this class reads only the attribute's eintragWoerterbuch, so the second key and the
            /// mode only matter to other readers of the attribute.
            /// </summary>
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.GAD)]
            [Woerterbucheintrag("wbGlutamatDecarboxylaseAntikoerper", "wbGlutamatDecarboxylaseAntikoerperKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_GAD")]
            ak_gad,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.IgA)]
            [Woerterbucheintrag("wbGliaIgAAntikoerper")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_GLIA_A")]
            ak_glia_a,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.IgG)]
            [Woerterbucheintrag("wbGliaIgGAntikoerper")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_GLIA_G")]
            ak_glia_g,         
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.IA2)]
            [Woerterbucheintrag("wbTyrosinPhosphataseAntikoerper")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_IA2")]
            ak_ia2,
            /// <summary>
            /// The Woerterbucheintrag key is used for the label built in this class. The
            /// AnmerkungenWoerterbucheintrag key is not read by any method here.
            /// </summary>
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.ICA)]
            [Woerterbucheintrag("wbInselzellAntikoerperKurz")]
            [AnmerkungenWoerterbucheintrag("wbInselzellAntikoerper")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_ICA")]
            ak_ica,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.IgAGesamt)]
            [Woerterbucheintrag("wbImmunglobulinAGesamtKurz")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_IGAGES")]
            ak_igages,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.IAA)]
            [Woerterbucheintrag("wbIAA")]
            [AnmerkungenWoerterbucheintrag("wbInsulinAntikoerper")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_INSULIN")]
            ak_insulin,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.NNR)]
            [Woerterbucheintrag("wbNebennierenrindeAntikoerper")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_NNR")]
            ak_nnr,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.MAK)]
            [Woerterbucheintrag("wbAntikoerperMikrosomal", "wbAntikoerperMikrosomalTPOAKKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [AnmerkungenWoerterbucheintrag("wbThyreoperoxidaseKurz")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_SD_MAK")]
            ak_sd_mak,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.TAK)]
            [Woerterbucheintrag("wbThyreoglobulinAntikoerper", "wbThyreoglobulinAntikoerperKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_SD_TAK")]
            ak_sd_tak,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.TRAK)]
            [Woerterbucheintrag("wbTSHRezeptorAntikoerper", "wbTSHRezeptorAntikoerperKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_SD_TRA")]
            ak_sd_tra,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.TGAIgG)]
            [Woerterbucheintrag("wbGewebeTransglutaminaseAntikoerperIgGKurz")]
            [AnmerkungenWoerterbucheintrag("wbGewebeTransglutaminaseAntikoerperIgG")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_TGAIGG")]
            ak_tgaigg,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.TGAIgA)]
            [Woerterbucheintrag("wbGewebeTransglutaminaseAntikoerperIgAKurz")]
            [AnmerkungenWoerterbucheintrag("wbGewebeTransglutaminaseAntikoerperIgA")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_TTGA")]
            ak_ttga,
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.ZnT8)]
            [Woerterbucheintrag("wbZinktransporter8Antikoerper")]
            [AnmerkungenWoerterbucheintrag("wbZinktransporter8AntikoerperLang")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AK_ZNT8")]
            ak_znt8,
            /// <summary>
            /// amylase is the first member in declaration order whose first flag is true, so it is
            /// the first name in the numeric list when reflection returns fields in declaration
            /// order.
            /// </summary>
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Amylase)]
            [Woerterbucheintrag("wbAmylase")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "AMYLASE")]
            amylase,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.ApoB)]
            [Woerterbucheintrag("wbApoBKurz")]
            [AnmerkungenWoerterbucheintrag("wbApoB")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "APOB")]
            apob,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Bikarbonat)]
            [Woerterbucheintrag("wbBikarbonat")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "BIKARB_BLU")]
            bikarb_blu,
            /// <summary>
            /// bz and bz_nuecht share the Blutzucker unit and differ only in their dictionary keys
            /// and EnumMember names. bz_nuecht is also an input of homa.
            /// </summary>
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Blutzucker)]
            [Woerterbucheintrag("wbBlutzuckerPostPrandialKurz")]
            [AnmerkungenWoerterbucheintrag("wbBlutzuckerPostPrandial")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "BZ")]
            bz,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Blutzucker)]
            [Woerterbucheintrag("wbBlutzuckerNuechtern")]          
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "BZ_NUECHT")]
            bz_nuecht,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.CPeptid)]
            [Woerterbucheintrag("wbCPeptid")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "C_PEP")]
            c_pep,
            /// <summary>
            /// chol, chol_hdl, chol_ldl and tg use the Lipide unit. The computed values chol_nonhdl
            /// and chol_rem instead declare the Cholesterin unit.
            /// </summary>
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Lipide)]
            [Woerterbucheintrag("wbCholesterin")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "CHOL")]
            chol,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Lipide)]
            [Woerterbucheintrag("wbCholesterinHDL")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "CHOL_HDL")]
            chol_hdl,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Lipide)]
            [Woerterbucheintrag("wbCholesterinLDL")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "CHOL_LDL")]
            chol_ldl,
            /// <summary>
            /// Computed from chol and chol_hdl, which are both entry members. Like the other
            /// computed members, it has no EnumMember attribute, so the DataContract on this enum
            /// does not give it a serialised name.
            /// </summary>
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungNonHDL", new artLaborwert[] { artLaborwert.chol, artLaborwert.chol_hdl }, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Cholesterin)]
            [Woerterbucheintrag("wbCholesterinNonHdl")]
            chol_nonhdl,
            /// <summary>
            /// Computed from three entry members: chol, chol_hdl and chol_ldl. A change to the
            /// input array changes which stored values the named calculation class receives.
            /// </summary>
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungRemnantCholesterin", new artLaborwert[] { artLaborwert.chol, artLaborwert.chol_hdl, artLaborwert.chol_ldl }, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Cholesterin)]
            [Woerterbucheintrag("wbCholesterinRemnant")]
            chol_rem,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.CreatinKinase)]
            [Woerterbucheintrag("wbCreatinKinaseKurz")]
            [AnmerkungenWoerterbucheintrag("wbCreatinKinase")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "CK")]
            ck,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.CRP)]
            [Woerterbucheintrag("wbCReaktivesProteinKurz")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "CRP")]
            crp,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.CystatinC)]
            [Woerterbucheintrag("wbCystatinC")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "CYS_C")]
            cys_c,
            /// <summary>
            /// ecc is entered directly. The computed egfr declares the same GFRGemessen unit.
            /// </summary>
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.GFRGemessen)]
            [Woerterbucheintrag("wbGlomerulaereFiltrationsrateKurzGemessen")]
            [AnmerkungenWoerterbucheintrag("wbGlomerulaereFiltrationsrateGemessen")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "ECC")]
            ecc,
            /// <summary>
            /// egfr lists only krea as its input.
            /// </summary>
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungEGFR", new artLaborwert[] { artLaborwert.krea }, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.GFRGemessen)]
            [Woerterbucheintrag("wbGlomerulaereFiltrationsrateErrechnetKurz")]
            egfr,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Eisen)]
            [Woerterbucheintrag("wbEisen")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "EISEN")]
            eisen,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Erythrozyten)]
            [Woerterbucheintrag("wbErythrozyten")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "ERY")]
            ery,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Ferritin)]
            [Woerterbucheintrag("wbFerritin")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "FERRITIN")]
            ferritin,
            /// <summary>
            /// No unit argument is given. The inputs got, gpt and thrombo are all members with
            /// ArtLaborwert(true, ...), so each of them appears in the numeric entry list.
            /// </summary>
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungFIB4Score", new artLaborwert[] { artLaborwert.got, artLaborwert.gpt, artLaborwert.thrombo })]
            [Woerterbucheintrag("wbFib4Score")]
            fib4score,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Fructosamin)]
            [Woerterbucheintrag("wbFructosamin")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "FRUCTO")]
            fructo,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.GGT)]
            [Woerterbucheintrag("wbGammaGlutamyltransferase", "wbGammaGlutamyltransferaseKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "GGT")]
            ggt,
            /// <summary>
            /// The annotation attribute passes a bracket mode and a second key through named
            /// arguments. Only the Woerterbucheintrag key reaches
            /// HoleBeschriftungenLaborwerteDateneingabe.
            /// </summary>
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.GOT)]
            [Woerterbucheintrag("wbAspartatAminotransferase", "wbAspartatAminotransferaseKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [AnmerkungenWoerterbucheintrag("wbGlutamatOxalacetatTransaminase", art: AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.klammer, wb2: "wbGlutamatOxalacetatTransaminaseAspartatAminotransferaseKurz")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "GOT")]
            got,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.GPT)]
            [Woerterbucheintrag("wbAlaninAminotransferase", "wbAlaninAminotransferaseKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [AnmerkungenWoerterbucheintrag("wbGlutamatPyruvatTransaminase", art: AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.klammer, wb2: "wbGlutamatPyruvatTransaminaseAlaninAminotransferaseKurz")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "GPT")]
            gpt,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Harnsaeure)]
            [Woerterbucheintrag("wbHarnsaeure")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "HARNSAEURE")]
            harnsaeure,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Haemoglobin)]
            [Woerterbucheintrag("wbHaemoglobin")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "HB")]
            hb,
            /// <summary>
            /// hba1c is the single input of three computed members: adag, hba1c_einheitalternativ
            /// and hba1c_mom.
            /// </summary>
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.HbA1c)]
            [Woerterbucheintrag("wbHbA1c")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "HBA1C")]
            hba1c,
            /// <summary>
            /// This member uses the same dictionary key as hba1c, so both would get the same label.
            /// It carries ArtLaborwertBerechnet, though, so the label list never contains it next
            /// to hba1c.
            /// </summary>
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungHbA1cEinheitAlternativ", new artLaborwert[] { artLaborwert.hba1c })]
            [Woerterbucheintrag("wbHbA1c")]
            hba1c_einheitalternativ,
            /// <summary>
            /// The unit is given as a dictionary key through EinheitWoerterbuch rather than as a
            /// unit enum value.
            /// </summary>
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungHbA1cMOM", new artLaborwert[] { artLaborwert.hba1c }, EinheitWoerterbuch = "wbZeichenProzent")]
            [Woerterbucheintrag("wbHbA1cMOM")]
            hba1c_mom,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Homocystein)]
            [Woerterbucheintrag("wbHomocystein")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "HCY")]
            hcy,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Haematokrit)]
            [Woerterbucheintrag("wbHaematokrit")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "HK")]
            hk,
            /// <summary>
            /// Computed from bz_nuecht and ins_nuec, with no unit given.
            /// </summary>
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungHOMA", new artLaborwert[] { artLaborwert.bz_nuecht, artLaborwert.ins_nuec })]
            [Woerterbucheintrag("wbHOMAIndex")]
            homa,
            /// <summary>
            /// Here the EnumMember attribute comes before the annotation attribute. Reflection
            /// finds attributes regardless of their order, so this has no effect on lookup.
            /// </summary>
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.BetaOhButyrat)]
            [Woerterbucheintrag("wbBetaOHButyrat")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "HYDRBUT")]
            [AnmerkungenWoerterbucheintrag("wbBetaHydroxyButyrat")]
            hydrbut,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Insulin)]
            [Woerterbucheintrag("wbInsulinNuechtern")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "INS_NUEC")]
            ins_nuec,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Kalium)]
            [Woerterbucheintrag("wbKalium")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "KALIUM")]
            kalium,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Kreatinin)]
            [Woerterbucheintrag("wbKreatininSerum")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "KREA")]
            krea,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Leukozyten)]
            [Woerterbucheintrag("wbLeukozyten")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "LEUKO")]
            leuko,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Lipase)]
            [Woerterbucheintrag("wbLipase")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "LIPASE")]
            lipase,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Lpa)]           
            [Woerterbucheintrag("wbLipoproteinAKurz")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "LPA")]
            lpa,
            /// <summary>
            /// mch, mchc and mcv each give their unit through EinheitWoerterbuch, and each draws on
            /// two of ery, hb and hk.
            /// </summary>
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungMCH", new artLaborwert[] { artLaborwert.ery, artLaborwert.hb }, EinheitWoerterbuch = "wbPicogrammKurz")]
            [Woerterbucheintrag("wbMittlererKorpuskulaererHaemoglobingehaltKurz")]
            mch,
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungMCHC", new artLaborwert[] { artLaborwert.hb, artLaborwert.hk }, EinheitWoerterbuch = "wbGrammProDeziliterKurz")]
            [Woerterbucheintrag("wbMittlereKorpuskulaereHaemoglobinKonzentrationKurz")]
            mchc,
            [ArtLaborwertBerechnet("QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen.LaborwertBerechnungMCV", new artLaborwert[] { artLaborwert.ery, artLaborwert.hk }, EinheitWoerterbuch = "wbFemtoliterKurz")]
            [Woerterbucheintrag("wbMittleresKorpuskulaeresVolumenKurz")]
            mcv,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Natrium)]
            [Woerterbucheintrag("wbNatrium")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "NATRIUM")]
            natrium,
            /// <summary>
            /// ph is a numeric entry value with no unit argument at all.
            /// </summary>
            [ArtLaborwert(true)]
            [Woerterbucheintrag("wbPhWert")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "PH")]
            ph,
            /// <summary>
            /// protein is the only non-computed member in this enum whose unit is given through
            /// EinheitWoerterbuch instead of EinheitEnum.
            /// </summary>
            [ArtLaborwert(true, EinheitWoerterbuch = "wbGrammProLiterKurz")]
            [Woerterbucheintrag("wbProteinurie")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "PROTEIN")]
            protein,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.SDFT3)]
            [Woerterbucheintrag("wbT3Frei", "wbT3FreiKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "SD_FT3")]
            sd_ft3,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.SDFT4)]
            [Woerterbucheintrag("wbT4Frei", "wbT4FreiKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "SD_FTE")]
            sd_fte,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.SDT3)]
            [Woerterbucheintrag("wbTrijodthyronin", "wbTrijodthyroninKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "SD_T3")]
            sd_t3,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.SDT4)]
            [Woerterbucheintrag("wbTetrajodthyronin", "wbTetrajodthyroninKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "SD_T4")]
            sd_t4,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.SDTSH)]
            [Woerterbucheintrag("wbThyreoideaStimulierendesHormonThyreotropin", "wbThyreoideaStimulierendesHormonKurz", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
            [AnmerkungenWoerterbucheintrag("wbThyreoideaStimulierendesHormon")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "SD_TSH")]
            sd_tsh,
            /// <summary>
            /// ua_acr is the only member that passes a second true flag. It is therefore the only
            /// candidate for HoleEnumAuspraegungenNichtBestimmbarMoeglich.
            /// </summary>
            [ArtLaborwert(true, true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminACR)]
            [Woerterbucheintrag("wbAlbuminKreatininRatio")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "UA_ACR")]
            ua_acr,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminKonzentration)]
            [Woerterbucheintrag("wbUrinalbuminKonzentration")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "UA_KONZ")]
            ua_konz,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.UrinalbuminSammelmessung)]
            [Woerterbucheintrag("wbUrinalbuminSammelmessung")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "UA_SAMM")]
            ua_samm,
            /// <summary>
            /// uz, like aceton and the antibody values, passes false, so it is left out of the
            /// numeric list.
            /// </summary>
            [ArtLaborwert(false, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Urinzucker)]
            [Woerterbucheintrag("wbUrinzucker")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "UZ")]
            uz,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Lipide)]
            [Woerterbucheintrag("wbTriglyceride")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "TG")]
            tg,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Thrombozyten)]
            [Woerterbucheintrag("wbThrombozyten")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "THROMBO")]
            thrombo,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.Transferrin)]
            [Woerterbucheintrag("wbTransferrin")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "TRANSFERRN")]
            transferrn,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.VitaminB12)]
            [Woerterbucheintrag("wbVitaminB12")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "VIT_B12")]
            vit_b12,
            [ArtLaborwert(true, EinheitEnum = AuflistungenEinheitendefinition.einheitendefinitionParameter.VitaminD)]
            [Woerterbucheintrag("wbVitaminD")]
            [System.Runtime.Serialization.EnumMemberAttribute(Value = "VIT_D")]
            vit_d,
            /// <summary>
            /// Textwerte der Nephropathie (Laborwert.ListeWerteNephropathie); ohne ArtLaborwert-Attribut legt das Laborwert-Verzeichnis für sie keinen Eintrag an.
            /// </summary>
            SED_I_U,
            /// <summary>
            /// SED_E_U, like SED_I_U and SED_F_U, has no ArtLaborwert attribute, so IsDefined does
            /// not match it and it never appears in the entry lists.
            /// </summary>
            SED_E_U,
            SED_F_U,
            /// <summary>
            /// CHOLESTEROL has no attributes at all. It is excluded from every list built here and,
            /// under the DataContract on the enum, has no EnumMember name.
            /// </summary>
            CHOLESTEROL
        }

        /// <summary>
        /// Mögliche Messergebnisse
        /// </summary>
        public enum artMessergebnis
        {
            /// <summary>
            /// regulaer has the value 0, so an uninitialised artMessergebnis reads as regulaer.
            /// </summary>
            regulaer,
            nachweisgrenzeUeber,
            nachweisgrenzeUnter
        }


        /// <summary>
        /// Ermittelt alle für die Dateneingabe relevanten verschiedenen Ausprägungen zu Laborwerten und verbindet diese zu einem String, wobei die Angaben mit | getrennt sind. <br/> 
        /// Wichtig: Laborwerte, welche berechnet werden können, fallen nicht unter die relevanten verschiedenen Ausprägungen
        /// </summary>
        public string HoleEnumAuspraegungen()
        {
            // string.Join calls ToString on each member, so the result holds the C# member names,
            // such as "aceton|ak_beleg|...", not the EnumMember values such as "ACETON". An empty
            // sequence gives an empty string.
            return string.Join("|", HoleAuspraegungenDateneingabe());
        }

        /// <summary>
        /// Ermittelt alle numerischen für die Dateneingabe relevanten verschiedenen Ausprägungen zu Laborwerten und verbindet diese zu einem String, wobei die Angaben mit | getrennt sind. <br/>
        /// Wichtig: Laborwerte, welche berechnet werden können, fallen nicht unter die relevanten verschiedenen Ausprägungen
        /// </summary>
        public string HoleEnumAuspraegungenNumerisch()
        {
            // Passes the numeric flag as the filter. For example, aceton and uz drop out (first
            // flag false), while amylase and ph stay in (first flag true).
            return HoleEnumAuspraegungenFilterung(IstLaborwertNumerisch);
        }

        /// <summary>
        ///  Ermittelt alle für die Dateneingabe relevanten verschiedenen Ausprägungen zu Laborwerten, wo ein nicht bestimmbarer Wert vorkommen kann und verbindet diese zu einem String, wobei die Angaben mit | getrennt sind. <br/>
        ///  Wichtig: Laborwerte, welche berechnet werden können, fallen nicht unter die relevanten verschiedenen Ausprägungen
        /// </summary>
        public string HoleEnumAuspraegungenNichtBestimmbarMoeglich()
        {
            // With the attributes as declared, only ua_acr can pass this filter, so the result is
            // either "ua_acr" or an empty string.
            return HoleEnumAuspraegungenFilterung(KannWertNichtBestimmbarSein);
        }

        /// <summary>
        /// Shared by both filtered lists. The filter decides which entry members are kept, and the
        /// kept names are joined in the same way as in HoleEnumAuspraegungen.
        /// </summary>
        private string HoleEnumAuspraegungenFilterung(Func<artLaborwert, bool> funktionFilter)
        {
            // Each member is paired with its filter result. The query is lazy, so funktionFilter
            // runs once per member only when string.Join enumerates it.
            var auspraegungenHilfe = HoleAuspraegungenDateneingabe().Select(x => (artLaborwert: x, filter: funktionFilter.Invoke(x)));
            // Keeps the pairs whose filter result is true and joins their member names with "|".
            // If no member passes, the result is an empty string.
            return string.Join("|", auspraegungenHilfe.Where(x => x.filter).Select(x => x.artLaborwert.ToString()));
        }

        /// <summary>
        /// Ermittelt die Beschriftung der im Programm auswählbaren Laborwerte
        /// </summary>
        public IEnumerable<(string Schluessel, string Beschriftung)> HoleBeschriftungenLaborwerteDateneingabe()
        {
            // Each tuple holds the member name as Schluessel and the translated dictionary text as
            // Beschriftung. Computed members never appear, because the source is
            // HoleAuspraegungenDateneingabe.
            return HoleAuspraegungenDateneingabe().Select(x => (x.ToString(), HoleWoerterbucheintrag(x)));
        }

        /// <summary>
        /// Turns the member's Woerterbucheintrag key into text through SprachDateien. The second
        /// key, the replacement mode and annotation attributes are not considered here.
        /// </summary>
        private string HoleWoerterbucheintrag(artLaborwert ArtLaborwert)
        {
            var attributAktuelleEnumAuspraegung = SprachDateien.ladeAttribut<artLaborwert, WoerterbucheintragAttribute>(ArtLaborwert);
            // A null result is treated as "no dictionary entry", so a member without the attribute
            // gets an empty label instead of failing the whole label list.
            if (attributAktuelleEnumAuspraegung is null)
            {
                return string.Empty;
            }
            return SprachDateien.ladeZeichenKetten(attributAktuelleEnumAuspraegung.eintragWoerterbuch);           
        }

        private bool IstLaborwertNumerisch(artLaborwert ArtLaborwert)
        {
            // The null-conditional operator with ?? false makes a missing attribute count as not
            // numeric, so such a member is filtered out.
            return HoleArtLaborwertAttribute(ArtLaborwert)?.IstLaborwertNumerisch ?? false;
        }
        private bool KannWertNichtBestimmbarSein(artLaborwert ArtLaborwert)
        {
            // As with the numeric check, a missing attribute yields false, so the member is not
            // listed as possibly not determinable.
            return HoleArtLaborwertAttribute(ArtLaborwert)?.KannLaborwertNichtBestimmbarSein ?? false;
        }

        private ArtLaborwertAttribute HoleArtLaborwertAttribute(artLaborwert ArtLaborwert)
        {
            // Both flag checks go through this single lookup, so a change to how the attribute is
            // found affects both filtered lists.
            return SprachDateien.ladeAttribut<artLaborwert, ArtLaborwertAttribute>(ArtLaborwert);
        }

        /// <summary>
        /// Builds the set of directly enterable values that every public method relies on. Members
        /// with no ArtLaborwert-style attribute, such as SED_I_U or CHOLESTEROL, never reach it.
        /// </summary>
        private IEnumerable<artLaborwert> HoleAuspraegungenDateneingabe()
        {
            // Attribute.IsDefined also matches subclasses of the given attribute type, so this set
            // includes any computed member whose attribute derives from ArtLaborwertAttribute.
            var auspraegungenLaborwertArtLaborwert = HoleEnumAuspraegungen(typeof(ArtLaborwertAttribute));
            var auspraegungenLaborwertBerechnet = HoleEnumAuspraegungen(typeof(ArtLaborwertBerechnetAttribute));
            // Except removes the computed members whether or not they were matched in the first
            // set. It keeps the order of the first sequence and drops duplicates. For example,
            // adag and egfr are absent, while hba1c and krea remain.
            return auspraegungenLaborwertArtLaborwert.Except(auspraegungenLaborwertBerechnet);
        }

        /// <summary>
        /// Returns each enum member whose field carries the given attribute type. The inherit
        /// argument is false, which matters little because enum fields have no base declarations.
        /// </summary>
        private IEnumerable<artLaborwert> HoleEnumAuspraegungen(Type artLaborwertAttributTyp)
        {
            // GetFields with Static and Public returns only the enum members, not the instance
            // value__ field. The output order is whatever GetFields returns, and the documentation
            // does not promise declaration order. GetValue(null) reads each static member's value,
            // which is then cast back to artLaborwert.
            return typeof(artLaborwert).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).Where(field => Attribute.IsDefined(field, artLaborwertAttributTyp, false)).Select(field => (artLaborwert)field.GetValue(null));
        }

    }
}
