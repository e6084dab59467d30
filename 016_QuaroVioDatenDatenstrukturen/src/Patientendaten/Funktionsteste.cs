/*
 * Holds one patient examination's laboratory results for five stimulation tests as plain double
 * values, one per test, lab parameter and sampling minute, and exposes them for data-contract
 * serialization and attribute-driven handling. Each private field backs one public property whose
 * DataMember name is the stored key and whose Woerterbucheintrag attribute tags it with an artTest
 * value, an artLaborparameter value and a minute dictionary key. A record is created either empty
 * or with a patient number and examination date, which are stored in members inherited from
 * BasisUntersuchungsdatenPatient. Loading, existence checks, saving and date changes are static
 * one-liners that hand the work to DatenbehaelterUntersuchungsdaten, with FunktionstestListe and
 * Funktionsteste as type arguments.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Abfragemasken.WpfDesigns.BasisMaske;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Fenster;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.WpfKomponenten.GridDatentabelle;
using QuaroVio.Daten.Allgemein.AbstrakteBasisKlassen;
using QuaroVio.Daten.BasisDatenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Zugriffe;


namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Serialized under the contract name vfpbasisuntersuchungsdaten with an empty namespace, so
    /// the XML elements carry no namespace URI, and stored data has to match this contract name
    /// rather than the class name. Because the type opts in with DataContract, only members marked
    /// DataMember are written. That leaves out the private fields, the static members and the three
    /// override properties near the end. KlassenListe here and the type argument of the static
    /// data-access methods name the same list type, FunktionstestListe.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(FunktionstestListe))]
    [Vektor("vktPankreas", "vktOk")]
    [Woerterbucheintrag("wbFunktionsteste")]
    public class Funktionsteste : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Looked up once, when the type is first initialized, through SprachDateien with the key
        /// tblFunktionsteste. An exception in that lookup surfaces as a TypeInitializationException
        /// on the first use of the class. The field is public, static and writable, so assigning it
        /// changes what bezeichnungTabelle returns for every instance at once.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblFunktionsteste");
        /// <summary>
        /// Public, static and not readonly, so a new value assigned anywhere is seen by every
        /// reader in the process.
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";

        #region Felder

        /// <summary>
        /// Each field stores one measured value for one test, lab parameter and minute, with the
        /// minute as the numeric suffix. No field has an initializer, so every value starts at 0.0,
        /// and an unmeasured point reads the same as a measured zero. The fields carry no
        /// DataMember and are serialized only through their properties. This oGTT block samples at
        /// 0, 30, 60, 90 and 120 minutes for each of Blutzucker, Insulin and CPeptid: 5 times 3
        /// gives 15 fields.
        /// </summary>
        private double _ogttBlutzucker0;
        private double _ogttBlutzucker30;
        private double _ogttBlutzucker60;
        private double _ogttBlutzucker90;
        private double _ogttBlutzucker120;
        private double _ogttInsulin0;
        private double _ogttInsulin30;
        private double _ogttInsulin60;
        private double _ogttInsulin90;
        private double _ogttInsulin120;
        private double _ogttCPeptid0;
        private double _ogttCPeptid30;
        private double _ogttCPeptid60;
        private double _ogttCPeptid90;
        private double _ogttCPeptid120;
        /// <summary>
        /// The ivGlukose block uses ten time points, 0, 1, 3, 5, 10, 15, 20, 30, 45 and 60 minutes,
        /// repeated for Blutzucker, CPeptid and Insulin: 10 times 3 gives 30 fields. The early
        /// points are densely spaced and the gaps then widen to 15 minutes.
        /// </summary>
        private double _ivGlukoseBlutzucker0;
        private double _ivGlukoseBlutzucker1;
        private double _ivGlukoseBlutzucker3;
        private double _ivGlukoseBlutzucker5;
        private double _ivGlukoseBlutzucker10;
        private double _ivGlukoseBlutzucker15;
        private double _ivGlukoseBlutzucker20;
        private double _ivGlukoseBlutzucker30;
        private double _ivGlukoseBlutzucker45;
        private double _ivGlukoseBlutzucker60;
        private double _ivGlukoseCPeptid0;
        private double _ivGlukoseCPeptid1;
        private double _ivGlukoseCPeptid3;
        private double _ivGlukoseCPeptid5;
        private double _ivGlukoseCPeptid10;
        private double _ivGlukoseCPeptid15;
        private double _ivGlukoseCPeptid20;
        private double _ivGlukoseCPeptid30;
        private double _ivGlukoseCPeptid45;
        private double _ivGlukoseCPeptid60;
        private double _ivGlukoseInsulin0;
        private double _ivGlukoseInsulin1;
        private double _ivGlukoseInsulin3;
        private double _ivGlukoseInsulin5;
        private double _ivGlukoseInsulin10;
        private double _ivGlukoseInsulin15;
        private double _ivGlukoseInsulin20;
        private double _ivGlukoseInsulin30;
        private double _ivGlukoseInsulin45;
        private double _ivGlukoseInsulin60;
        /// <summary>
        /// The ivGlukagon block uses eight time points, 0, 2, 4, 6, 8, 10, 15 and 20 minutes, for
        /// each of three parameters, giving 24 fields. Its two-minute steps do not line up with the
        /// 1, 3, 5 pattern of the glucose blocks, so no minute suffix other than 0, 10, 15 and 20
        /// is shared with them.
        /// </summary>
        private double _ivGlukagonBlutzucker0;
        private double _ivGlukagonBlutzucker2;
        private double _ivGlukagonBlutzucker4;
        private double _ivGlukagonBlutzucker6;
        private double _ivGlukagonBlutzucker8;
        private double _ivGlukagonBlutzucker10;
        private double _ivGlukagonBlutzucker15;
        private double _ivGlukagonBlutzucker20;
        private double _ivGlukagonInsulin0;
        private double _ivGlukagonInsulin2;
        private double _ivGlukagonInsulin4;
        private double _ivGlukagonInsulin6;
        private double _ivGlukagonInsulin8;
        private double _ivGlukagonInsulin10;
        private double _ivGlukagonInsulin15;
        private double _ivGlukagonInsulin20;
        private double _ivGlukagonCPeptid0;
        private double _ivGlukagonCPeptid2;
        private double _ivGlukagonCPeptid4;
        private double _ivGlukagonCPeptid6;
        private double _ivGlukagonCPeptid8;
        private double _ivGlukagonCPeptid10;
        private double _ivGlukagonCPeptid15;
        private double _ivGlukagonCPeptid20;
        /// <summary>
        /// ivGlukose1 and ivGlukose2 are two phases of one test. Phase 1 runs from 0 to 40 minutes
        /// in nine points, and phase 2 continues with 15, 30, 45 and 60. The phase 2 minute
        /// suffixes restart, so _ivGlukose2Blutzucker15 and _ivGlukose1Blutzucker15 are different
        /// samples, told apart only by the digit after ivGlukose.
        /// </summary>
        private double _ivGlukose1Blutzucker0;
        private double _ivGlukose1Blutzucker1;
        private double _ivGlukose1Blutzucker3;
        private double _ivGlukose1Blutzucker5;
        private double _ivGlukose1Blutzucker10;
        private double _ivGlukose1Blutzucker15;
        private double _ivGlukose1Blutzucker20;
        private double _ivGlukose1Blutzucker30;
        private double _ivGlukose1Blutzucker40;
        private double _ivGlukose2Blutzucker15;
        private double _ivGlukose2Blutzucker30;
        private double _ivGlukose2Blutzucker45;
        private double _ivGlukose2Blutzucker60;
        private double _ivGlukose1CPeptid0;
        private double _ivGlukose1CPeptid1;
        private double _ivGlukose1CPeptid3;
        private double _ivGlukose1CPeptid5;
        private double _ivGlukose1CPeptid10;
        private double _ivGlukose1CPeptid15;
        private double _ivGlukose1CPeptid20;
        private double _ivGlukose1CPeptid30;
        private double _ivGlukose1CPeptid40;
        private double _ivGlukose2CPeptid15;
        private double _ivGlukose2CPeptid30;
        private double _ivGlukose2CPeptid45;
        private double _ivGlukose2CPeptid60;
        private double _ivGlukose1Insulin0;
        private double _ivGlukose1Insulin1;
        private double _ivGlukose1Insulin3;
        private double _ivGlukose1Insulin5;
        private double _ivGlukose1Insulin10;
        private double _ivGlukose1Insulin15;
        private double _ivGlukose1Insulin20;
        private double _ivGlukose1Insulin30;
        private double _ivGlukose1Insulin40;
        private double _ivGlukose2Insulin15;
        private double _ivGlukose2Insulin30;
        private double _ivGlukose2Insulin45;
        private double _ivGlukose2Insulin60;
        /// <summary>
        /// tolbutamidArginin1 has seven points, 0, 1, 3, 5, 10, 20 and 40, with no 15 or 30 minute
        /// point, unlike ivGlukose1. tolbutamidArginin2 adds the same 15, 30, 45, 60 grid as
        /// ivGlukose2. With 11 points per parameter and three parameters, this block holds 33
        /// fields, and the class 141 in all.
        /// </summary>
        private double _tolbutamidArginin1Blutzucker0;
        private double _tolbutamidArginin1Blutzucker1;
        private double _tolbutamidArginin1Blutzucker3;
        private double _tolbutamidArginin1Blutzucker5;
        private double _tolbutamidArginin1Blutzucker10;
        private double _tolbutamidArginin1Blutzucker20;
        private double _tolbutamidArginin1Blutzucker40;
        private double _tolbutamidArginin2Blutzucker15;
        private double _tolbutamidArginin2Blutzucker30;
        private double _tolbutamidArginin2Blutzucker45;
        private double _tolbutamidArginin2Blutzucker60;
        private double _tolbutamidArginin1CPeptid0;
        private double _tolbutamidArginin1CPeptid1;
        private double _tolbutamidArginin1CPeptid3;
        private double _tolbutamidArginin1CPeptid5;
        private double _tolbutamidArginin1CPeptid10;
        private double _tolbutamidArginin1CPeptid20;
        private double _tolbutamidArginin1CPeptid40;
        private double _tolbutamidArginin2CPeptid15;
        private double _tolbutamidArginin2CPeptid30;
        private double _tolbutamidArginin2CPeptid45;
        private double _tolbutamidArginin2CPeptid60;
        private double _tolbutamidArginin1Insulin0;
        private double _tolbutamidArginin1Insulin1;
        private double _tolbutamidArginin1Insulin3;
        private double _tolbutamidArginin1Insulin5;
        private double _tolbutamidArginin1Insulin10;
        private double _tolbutamidArginin1Insulin20;
        private double _tolbutamidArginin1Insulin40;
        private double _tolbutamidArginin2Insulin15;
        private double _tolbutamidArginin2Insulin30;
        private double _tolbutamidArginin2Insulin45;
        private double _tolbutamidArginin2Insulin60;

        #endregion

        #region Initialisieren

        /// <summary>
        /// Leaves every measurement at 0.0 and sets neither patnummer nor untersuchungsdatum
        /// itself, so those two hold whatever the base class gives them.
        /// </summary>
        public Funktionsteste()
        {
        }

        /// <summary>
        /// Fills only the two identifying members inherited from the base class, and every
        /// measurement value still starts at 0.0. For example, new Funktionsteste(17, someDate)
        /// yields a record for patient number 17 on someDate with all 141 test points at zero.
        /// </summary>
        public Funktionsteste(int patNum, DateTime untersdat)
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        /// <summary>
        /// Overrides the base hook with a single call to setzeEinheitendefinition. The override
        /// itself assigns no field of this class, so it adds nothing beyond that call.
        /// </summary>
        protected override void setzeStandardwerte() => setzeEinheitendefinition();

        #endregion

        #region Eigenschaften

        #region Oraler Glucose-Toleranz-Test
        
        /// <summary>
        /// Every measurement property has this shape: the DataMember name is the persisted key,
        /// Woerterbucheintrag passes the test, the lab parameter and a minute dictionary key, and
        /// VomBenutzerAenderbar is attached. Renaming the C# property keeps stored data readable as
        /// long as og_bz_0 stays the key. Changing the DataMember name means data written under the
        /// old key is matched by name no longer, so this property would stay at 0.0 after reading
        /// such data.
        /// </summary>
        [DataMember(Name = "og_bz_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ogttBlutzucker0
        {
            // The serializer needs both a getter and a setter on a DataMember property, so neither
            // accessor can be removed. The setter stores any double without a check, including
            // negatives, NaN and infinities, and raises no notification.
            get { return _ogttBlutzucker0; }
            set { _ogttBlutzucker0 = value; }
        }
        /// <summary>
        /// The minute appears three times: in the property name, in the key og_bz_30 and in the
        /// dictionary key wbMinuten30. Nothing in the code derives one from another, so they agree
        /// only because each is written out by hand, and an edit to one does not carry over to the
        /// others.
        /// </summary>
        [DataMember(Name = "og_bz_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ogttBlutzucker30
        {
            get { return _ogttBlutzucker30; }
            set { _ogttBlutzucker30 = value; }
        }
        /// <summary>
        /// Without an explicit Order, DataContractSerializer writes members sorted by data member
        /// name, not in declaration order. For this parameter the sorted order is og_bz_0,
        /// og_bz_120, og_bz_30, og_bz_60, og_bz_90, because the string comparison puts the 1 of 120
        /// before the 3 of 30. Reordering these properties in the source therefore leaves the XML
        /// unchanged.
        /// </summary>
        [DataMember(Name="og_bz_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double ogttBlutzucker60
        {
            get { return _ogttBlutzucker60; }
            set { _ogttBlutzucker60 = value; }
        }
        /// <summary>
        /// The 90 minute point is the only one in the class with a wbMinuten90 dictionary key,
        /// because no other test samples at minute 90.
        /// </summary>
        [DataMember(Name="og_bz_90")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten90")]
        [VomBenutzerAenderbar]
        public double ogttBlutzucker90
        {
            get { return _ogttBlutzucker90; }
            set { _ogttBlutzucker90 = value; }
        }
        /// <summary>
        /// The 120 minute point is the last oGTT sample. The type has no later minute for this
        /// test, so a value taken after 120 minutes has no property to go into.
        /// </summary>
        [DataMember(Name = "og_bz_120")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten120")]
        [VomBenutzerAenderbar]
        public double ogttBlutzucker120
        {
            get { return _ogttBlutzucker120; }
            set { _ogttBlutzucker120 = value; }
        }
        /// <summary>
        /// oGTT Insulin keys use the ir infix (og_ir_0) rather than anything spelled after the
        /// property name, so a search for Insulin in stored data does not find them.
        /// </summary>
        [DataMember(Name = "og_ir_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ogttInsulin0
        {
            get { return _ogttInsulin0; }
            set { _ogttInsulin0 = value; }
        }
        /// <summary>
        /// The artLaborparameter value, not the key infix, is what tells the Woerterbucheintrag
        /// attribute that this is an Insulin point. The key og_ir_30 and the attribute are
        /// maintained separately.
        /// </summary>
        [DataMember(Name = "og_ir_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ogttInsulin30
        {
            get { return _ogttInsulin30; }
            set { _ogttInsulin30 = value; }
        }
        /// <summary>
        /// Sorted serializer order for this parameter, by the same string comparison: og_ir_0,
        /// og_ir_120, og_ir_30, og_ir_60, og_ir_90. All og_bz keys come before any og_ir key,
        /// because bz sorts before ir.
        /// </summary>
        [DataMember(Name = "og_ir_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double ogttInsulin60
        {
            get { return _ogttInsulin60; }
            set { _ogttInsulin60 = value; }
        }
        [DataMember(Name = "og_ir_90")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten90")]
        [VomBenutzerAenderbar]
        public double ogttInsulin90
        {
            get { return _ogttInsulin90; }
            set { _ogttInsulin90 = value; }
        }
        /// <summary>
        /// Across the class, Insulin keys use the ir infix except in the ivGlukagon group, whose
        /// keys use imi (gl_imi_0 and so on). A key pattern built on ir would therefore miss that
        /// group.
        /// </summary>
        [DataMember(Name = "og_ir_120")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten120")]
        [VomBenutzerAenderbar]
        public double ogttInsulin120
        {
            get { return _ogttInsulin120; }
            set { _ogttInsulin120 = value; }
        }
        /// <summary>
        /// CPeptid keys use the cp infix. With bz, ir and cp, the three parameters of one test
        /// differ in the middle part of the key, and cp sorts between bz and ir in the serialized
        /// output.
        /// </summary>
        [DataMember(Name = "og_cp_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ogttCPeptid0
        {
            get { return _ogttCPeptid0; }
            set { _ogttCPeptid0 = value; }
        }
        [DataMember(Name = "og_cp_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ogttCPeptid30
        {
            get { return _ogttCPeptid30; }
            set { _ogttCPeptid30 = value; }
        }
        /// <summary>
        /// Declaration order in this block is Blutzucker, Insulin, CPeptid, but the serialized
        /// order is og_bz, og_cp, og_ir, because names decide the order.
        /// </summary>
        [DataMember(Name = "og_cp_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double ogttCPeptid60
        {
            get { return _ogttCPeptid60; }
            set { _ogttCPeptid60 = value; }
        }
        [DataMember(Name = "og_cp_90")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten90")]
        [VomBenutzerAenderbar]
        public double ogttCPeptid90
        {
            get { return _ogttCPeptid90; }
            set { _ogttCPeptid90 = value; }
        }
        /// <summary>
        /// Closes the oGTT group. The highest minute of each of its three parameters is 120,
        /// matching the 0, 30, 60, 90, 120 grid of the fields.
        /// </summary>
        [DataMember(Name = "og_cp_120")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.oGTT,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten120")]
        [VomBenutzerAenderbar]
        public double ogttCPeptid120
        {
            get { return _ogttCPeptid120; }
            set { _ogttCPeptid120 = value; }
        }

        #endregion

        #region Intravenoeser Glucose-Toleranz-Test

        /// <summary>
        /// Besides this test, the region also holds the GlukagonIV, GlukoseArgininIV and
        /// TolbutamidArginin groups, which differ by their artTest value. The ge keys carry a 1
        /// after the parameter (ge_bz1_0) even though this group has no second phase. That digit is
        /// part of the stored key, and data already written depends on it.
        /// </summary>
        [DataMember(Name = "ge_bz1_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker0
        {
            get { return _ivGlukoseBlutzucker0; }
            set { _ivGlukoseBlutzucker0 = value; }
        }
        /// <summary>
        /// Minute 1 is the first sample after baseline in this group. Its dictionary key wbMinuten1
        /// is also used by the ga and ta phase 1 groups, but not by the oGTT or glucagon groups,
        /// which have no 1 minute point.
        /// </summary>
        [DataMember(Name = "ge_bz1_1")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten1")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker1
        {
            get { return _ivGlukoseBlutzucker1; }
            set { _ivGlukoseBlutzucker1 = value; }
        }
        [DataMember(Name = "ge_bz1_3")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten3")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker3
        {
            get { return _ivGlukoseBlutzucker3; }
            set { _ivGlukoseBlutzucker3 = value; }
        }
        /// <summary>
        /// The 3 and 5 minute points exist in the ge, ga phase 1 and ta phase 1 groups only.
        /// Together with minute 1, they give those three groups their dense start.
        /// </summary>
        [DataMember(Name = "ge_bz1_5")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten5")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker5
        {
            get { return _ivGlukoseBlutzucker5; }
            set { _ivGlukoseBlutzucker5 = value; }
        }
        [DataMember(Name = "ge_bz1_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker10
        {
            get { return _ivGlukoseBlutzucker10; }
            set { _ivGlukoseBlutzucker10 = value; }
        }
        /// <summary>
        /// Minute 15 appears in this group and in both second phases. The same dictionary key
        /// wbMinuten15 is therefore attached to test groups that the artTest value has to tell
        /// apart.
        /// </summary>
        [DataMember(Name = "ge_bz1_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker15
        {
            get { return _ivGlukoseBlutzucker15; }
            set { _ivGlukoseBlutzucker15 = value; }
        }
        [DataMember(Name = "ge_bz1_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker20
        {
            get { return _ivGlukoseBlutzucker20; }
            set { _ivGlukoseBlutzucker20 = value; }
        }
        [DataMember(Name = "ge_bz1_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker30
        {
            get { return _ivGlukoseBlutzucker30; }
            set { _ivGlukoseBlutzucker30 = value; }
        }
        /// <summary>
        /// Minute 45 appears in ge, ga phase 2 and ta phase 2 but not in the oGTT, so wbMinuten45
        /// is used only by intravenous groups.
        /// </summary>
        [DataMember(Name = "ge_bz1_45")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten45")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker45
        {
            get { return _ivGlukoseBlutzucker45; }
            set { _ivGlukoseBlutzucker45 = value; }
        }
        /// <summary>
        /// Sorted serializer order for this parameter: ge_bz1_0, ge_bz1_1, ge_bz1_10, ge_bz1_15,
        /// ge_bz1_20, ge_bz1_3, ge_bz1_30, ge_bz1_45, ge_bz1_5, ge_bz1_60. A shorter string that is
        /// a prefix sorts first, and 2 sorts before 3.
        /// </summary>
        [DataMember(Name = "ge_bz1_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double ivGlukoseBlutzucker60
        {
            get { return _ivGlukoseBlutzucker60; }
            set { _ivGlukoseBlutzucker60 = value; }
        }
        /// <summary>
        /// Declaration order in this block is Blutzucker, CPeptid, Insulin, while the oGTT block
        /// uses Blutzucker, Insulin, CPeptid. The serialized output puts ge_bz1 before ge_cp1
        /// before ge_ir1 regardless of where the properties sit.
        /// </summary>
        [DataMember(Name = "ge_cp1_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid0
        {
            get { return _ivGlukoseCPeptid0; }
            set { _ivGlukoseCPeptid0 = value; }
        }
        [DataMember(Name = "ge_cp1_1")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten1")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid1
        {
            get { return _ivGlukoseCPeptid1; }
            set { _ivGlukoseCPeptid1 = value; }
        }
        [DataMember(Name = "ge_cp1_3")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten3")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid3
        {
            get { return _ivGlukoseCPeptid3; }
            set { _ivGlukoseCPeptid3 = value; }
        }
        [DataMember(Name = "ge_cp1_5")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten5")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid5
        {
            get { return _ivGlukoseCPeptid5; }
            set { _ivGlukoseCPeptid5 = value; }
        }
        [DataMember(Name = "ge_cp1_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid10
        {
            get { return _ivGlukoseCPeptid10; }
            set { _ivGlukoseCPeptid10 = value; }
        }
        /// <summary>
        /// Same ten-minute grid as the Blutzucker properties above, so each ge Blutzucker point has
        /// a CPeptid partner with the same minute suffix.
        /// </summary>
        [DataMember(Name = "ge_cp1_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid15
        {
            get { return _ivGlukoseCPeptid15; }
            set { _ivGlukoseCPeptid15 = value; }
        }
        [DataMember(Name = "ge_cp1_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid20
        {
            get { return _ivGlukoseCPeptid20; }
            set { _ivGlukoseCPeptid20 = value; }
        }
        [DataMember(Name = "ge_cp1_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid30
        {
            get { return _ivGlukoseCPeptid30; }
            set { _ivGlukoseCPeptid30 = value; }
        }
        [DataMember(Name = "ge_cp1_45")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten45")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid45
        {
            get { return _ivGlukoseCPeptid45; }
            set { _ivGlukoseCPeptid45 = value; }
        }
        [DataMember(Name = "ge_cp1_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double ivGlukoseCPeptid60
        {
            get { return _ivGlukoseCPeptid60; }
            set { _ivGlukoseCPeptid60 = value; }
        }
        /// <summary>
        /// Insulin keys of this group follow ge_ir1_ plus the minute, matching the bz1 and cp1
        /// pattern. The insulin properties are declared last in this group.
        /// </summary>
        [DataMember(Name = "ge_ir1_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin0
        {
            get { return _ivGlukoseInsulin0; }
            set { _ivGlukoseInsulin0 = value; }
        }
        [DataMember(Name = "ge_ir1_1")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten1")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin1
        {
            get { return _ivGlukoseInsulin1; }
            set { _ivGlukoseInsulin1 = value; }
        }
        [DataMember(Name = "ge_ir1_3")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten3")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin3
        {
            get { return _ivGlukoseInsulin3; }
            set { _ivGlukoseInsulin3 = value; }
        }
        [DataMember(Name = "ge_ir1_5")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten5")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin5
        {
            get { return _ivGlukoseInsulin5; }
            set { _ivGlukoseInsulin5 = value; }
        }
        [DataMember(Name = "ge_ir1_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin10
        {
            get { return _ivGlukoseInsulin10; }
            set { _ivGlukoseInsulin10 = value; }
        }
        [DataMember(Name = "ge_ir1_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin15
        {
            get { return _ivGlukoseInsulin15; }
            set { _ivGlukoseInsulin15 = value; }
        }
        [DataMember(Name = "ge_ir1_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin20
        {
            get { return _ivGlukoseInsulin20; }
            set { _ivGlukoseInsulin20 = value; }
        }
        [DataMember(Name = "ge_ir1_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin30
        {
            get { return _ivGlukoseInsulin30; }
            set { _ivGlukoseInsulin30 = value; }
        }
        [DataMember(Name = "ge_ir1_45")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten45")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin45
        {
            get { return _ivGlukoseInsulin45; }
            set { _ivGlukoseInsulin45 = value; }
        }
        /// <summary>
        /// Last ge point. The group ends at 60 minutes for all three parameters, with 10 points
        /// each and 30 properties in total.
        /// </summary>
        [DataMember(Name = "ge_ir1_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double ivGlukoseInsulin60
        {
            get { return _ivGlukoseInsulin60; }
            set { _ivGlukoseInsulin60 = value; }
        }
        /// <summary>
        /// Glucagon keys start with gl_ and carry no phase digit, unlike ge_bz1 and ga_bz1. The
        /// time grid steps by 2 up to minute 10 and then jumps to 15 and 20.
        /// </summary>
        [DataMember(Name = "gl_bz_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ivGlukagonBlutzucker0
        {
            get { return _ivGlukagonBlutzucker0; }
            set { _ivGlukagonBlutzucker0 = value; }
        }
        /// <summary>
        /// Minutes 2, 4, 6 and 8 occur only in this group, so wbMinuten2 through wbMinuten8 appear
        /// in no other Woerterbucheintrag in the class.
        /// </summary>
        [DataMember(Name = "gl_bz_2")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten2")]
        [VomBenutzerAenderbar]
        public double ivGlukagonBlutzucker2
        {
            get { return _ivGlukagonBlutzucker2; }
            set { _ivGlukagonBlutzucker2 = value; }
        }
        [DataMember(Name = "gl_bz_4")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten4")]
        [VomBenutzerAenderbar]
        public double ivGlukagonBlutzucker4
        {
            get { return _ivGlukagonBlutzucker4; }
            set { _ivGlukagonBlutzucker4 = value; }
        }
        [DataMember(Name = "gl_bz_6")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten6")]
        [VomBenutzerAenderbar]
        public double ivGlukagonBlutzucker6
        {
            get { return _ivGlukagonBlutzucker6; }
            set { _ivGlukagonBlutzucker6 = value; }
        }
        [DataMember(Name = "gl_bz_8")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten8")]
        [VomBenutzerAenderbar]
        public double ivGlukagonBlutzucker8
        {
            get { return _ivGlukagonBlutzucker8; }
            set { _ivGlukagonBlutzucker8 = value; }
        }
        [DataMember(Name = "gl_bz_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double ivGlukagonBlutzucker10
        {
            get { return _ivGlukagonBlutzucker10; }
            set { _ivGlukagonBlutzucker10 = value; }
        }
        [DataMember(Name = "gl_bz_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukagonBlutzucker15
        {
            get { return _ivGlukagonBlutzucker15; }
            set { _ivGlukagonBlutzucker15 = value; }
        }
        /// <summary>
        /// Sorted order for this parameter: gl_bz_0, gl_bz_10, gl_bz_15, gl_bz_2, gl_bz_20,
        /// gl_bz_4, gl_bz_6, gl_bz_8, because 10 and 15 compare before 2 character by character.
        /// </summary>
        [DataMember(Name = "gl_bz_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double ivGlukagonBlutzucker20
        {
            get { return _ivGlukagonBlutzucker20; }
            set { _ivGlukagonBlutzucker20 = value; }
        }
        /// <summary>
        /// Insulin keys here use imi instead of ir. Across the three parameters, the serialized
        /// order of this group is therefore gl_bz, gl_cp, gl_imi, with bz, cp and imi compared as
        /// strings.
        /// </summary>
        [DataMember(Name = "gl_imi_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ivGlukagonInsulin0
        {
            get { return _ivGlukagonInsulin0; }
            set { _ivGlukagonInsulin0 = value; }
        }
        [DataMember(Name = "gl_imi_2")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten2")]
        [VomBenutzerAenderbar]
        public double ivGlukagonInsulin2
        {
            get { return _ivGlukagonInsulin2; }
            set { _ivGlukagonInsulin2 = value; }
        }
        [DataMember(Name = "gl_imi_4")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten4")]
        [VomBenutzerAenderbar]
        public double ivGlukagonInsulin4
        {
            get { return _ivGlukagonInsulin4; }
            set { _ivGlukagonInsulin4 = value; }
        }
        [DataMember(Name = "gl_imi_6")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten6")]
        [VomBenutzerAenderbar]
        public double ivGlukagonInsulin6
        {
            get { return _ivGlukagonInsulin6; }
            set { _ivGlukagonInsulin6 = value; }
        }
        [DataMember(Name = "gl_imi_8")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten8")]
        [VomBenutzerAenderbar]
        public double ivGlukagonInsulin8
        {
            get { return _ivGlukagonInsulin8; }
            set { _ivGlukagonInsulin8 = value; }
        }
        [DataMember(Name = "gl_imi_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double ivGlukagonInsulin10
        {
            get { return _ivGlukagonInsulin10; }
            set { _ivGlukagonInsulin10 = value; }
        }
        [DataMember(Name = "gl_imi_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukagonInsulin15
        {
            get { return _ivGlukagonInsulin15; }
            set { _ivGlukagonInsulin15 = value; }
        }
        /// <summary>
        /// Closes the glucagon Insulin points at 20 minutes. This is the shortest sampling window
        /// among the intravenous groups in this class.
        /// </summary>
        [DataMember(Name = "gl_imi_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double ivGlukagonInsulin20
        {
            get { return _ivGlukagonInsulin20; }
            set { _ivGlukagonInsulin20 = value; }
        }
        /// <summary>
        /// CPeptid for GlukagonIV is declared last but serialized second, because gl_cp sorts
        /// before gl_imi.
        /// </summary>
        [DataMember(Name = "gl_cp_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ivGlukagonCPeptid0
        {
            get { return _ivGlukagonCPeptid0; }
            set { _ivGlukagonCPeptid0 = value; }
        }
        [DataMember(Name = "gl_cp_2")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten2")]
        [VomBenutzerAenderbar]
        public double ivGlukagonCPeptid2
        {
            get { return _ivGlukagonCPeptid2; }
            set { _ivGlukagonCPeptid2 = value; }
        }
        [DataMember(Name = "gl_cp_4")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten4")]
        [VomBenutzerAenderbar]
        public double ivGlukagonCPeptid4
        {
            get { return _ivGlukagonCPeptid4; }
            set { _ivGlukagonCPeptid4 = value; }
        }
        [DataMember(Name = "gl_cp_6")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten6")]
        [VomBenutzerAenderbar]
        public double ivGlukagonCPeptid6
        {
            get { return _ivGlukagonCPeptid6; }
            set { _ivGlukagonCPeptid6 = value; }
        }
        [DataMember(Name = "gl_cp_8")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten8")]
        [VomBenutzerAenderbar]
        public double ivGlukagonCPeptid8
        {
            get { return _ivGlukagonCPeptid8; }
            set { _ivGlukagonCPeptid8 = value; }
        }
        [DataMember(Name = "gl_cp_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double ivGlukagonCPeptid10
        {
            get { return _ivGlukagonCPeptid10; }
            set { _ivGlukagonCPeptid10 = value; }
        }
        [DataMember(Name = "gl_cp_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukagonCPeptid15
        {
            get { return _ivGlukagonCPeptid15; }
            set { _ivGlukagonCPeptid15 = value; }
        }
        /// <summary>
        /// Closes the glucagon group. Eight points times three parameters gives its 24 properties.
        /// </summary>
        [DataMember(Name = "gl_cp_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukagonIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double ivGlukagonCPeptid20
        {
            get { return _ivGlukagonCPeptid20; }
            set { _ivGlukagonCPeptid20 = value; }
        }
        /// <summary>
        /// Property names say ivGlukose1, but the artTest value is GlukoseArgininIV and the key
        /// prefix is ga_. The 1 in bz1 marks phase 1, and its phase 2 is the ivGlukose2 group
        /// tagged GlukoseArgininIVArginin.
        /// </summary>
        [DataMember(Name = "ga_bz1_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Blutzucker0
        {
            get { return _ivGlukose1Blutzucker0; }
            set { _ivGlukose1Blutzucker0 = value; }
        }
        [DataMember(Name = "ga_bz1_1")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten1")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Blutzucker1
        {
            get { return _ivGlukose1Blutzucker1; }
            set { _ivGlukose1Blutzucker1 = value; }
        }
        [DataMember(Name = "ga_bz1_3")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten3")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Blutzucker3
        {
            get { return _ivGlukose1Blutzucker3; }
            set { _ivGlukose1Blutzucker3 = value; }
        }
        [DataMember(Name = "ga_bz1_5")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten5")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Blutzucker5
        {
            get { return _ivGlukose1Blutzucker5; }
            set { _ivGlukose1Blutzucker5 = value; }
        }
        /// <summary>
        /// From minute 10 on, phase 1 follows the ge grid (10, 15, 20, 30), but it stops at 40
        /// instead of going on to 45 and 60.
        /// </summary>
        [DataMember(Name = "ga_bz1_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Blutzucker10
        {
            get { return _ivGlukose1Blutzucker10; }
            set { _ivGlukose1Blutzucker10 = value; }
        }
        [DataMember(Name = "ga_bz1_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Blutzucker15
        {
            get { return _ivGlukose1Blutzucker15; }
            set { _ivGlukose1Blutzucker15 = value; }
        }
        [DataMember(Name = "ga_bz1_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Blutzucker20
        {
            get { return _ivGlukose1Blutzucker20; }
            set { _ivGlukose1Blutzucker20 = value; }
        }
        [DataMember(Name = "ga_bz1_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Blutzucker30
        {
            get { return _ivGlukose1Blutzucker30; }
            set { _ivGlukose1Blutzucker30 = value; }
        }
        /// <summary>
        /// The 40 minute point uses the dictionary key wb40Gleich0Minuten instead of wbMinuten40,
        /// so it gets its own dictionary entry. The DataMember key ga_bz1_40 still follows the
        /// normal pattern. The key wbMinuten40 is never used in the class.
        /// </summary>
        [DataMember(Name = "ga_bz1_40")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wb40Gleich0Minuten")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Blutzucker40
        {
            get { return _ivGlukose1Blutzucker40; }
            set { _ivGlukose1Blutzucker40 = value; }
        }
        /// <summary>
        /// Phase 2 switches the artTest value to GlukoseArgininIVArginin and the key digit to 2.
        /// Its minute keys reuse wbMinuten15 to wbMinuten60, so only the artTest value and the key
        /// digit set it apart from phase 1 samples at 15 and 30.
        /// </summary>
        [DataMember(Name = "ga_bz2_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukose2Blutzucker15
        {
            get { return _ivGlukose2Blutzucker15; }
            set { _ivGlukose2Blutzucker15 = value; }
        }
        [DataMember(Name = "ga_bz2_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ivGlukose2Blutzucker30
        {
            get { return _ivGlukose2Blutzucker30; }
            set { _ivGlukose2Blutzucker30 = value; }
        }
        [DataMember(Name = "ga_bz2_45")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten45")]
        [VomBenutzerAenderbar]
        public double ivGlukose2Blutzucker45
        {
            get { return _ivGlukose2Blutzucker45; }
            set { _ivGlukose2Blutzucker45 = value; }
        }
        /// <summary>
        /// Last Blutzucker point of phase 2. Phase 1 and phase 2 together give 13 Blutzucker values
        /// for this test: 9 plus 4.
        /// </summary>
        [DataMember(Name = "ga_bz2_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double ivGlukose2Blutzucker60
        {
            get { return _ivGlukose2Blutzucker60; }
            set { _ivGlukose2Blutzucker60 = value; }
        }
        /// <summary>
        /// Phase 1 CPeptid runs through the same nine minutes as phase 1 Blutzucker, including the
        /// 40 minute point with its own dictionary key.
        /// </summary>
        [DataMember(Name = "ga_cp1_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ivGlukose1CPeptid0
        {
            get { return _ivGlukose1CPeptid0; }
            set { _ivGlukose1CPeptid0 = value; }
        }
        [DataMember(Name = "ga_cp1_1")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten1")]
        [VomBenutzerAenderbar]
        public double ivGlukose1CPeptid1
        {
            get { return _ivGlukose1CPeptid1; }
            set { _ivGlukose1CPeptid1 = value; }
        }
        [DataMember(Name = "ga_cp1_3")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten3")]
        [VomBenutzerAenderbar]
        public double ivGlukose1CPeptid3
        {
            get { return _ivGlukose1CPeptid3; }
            set { _ivGlukose1CPeptid3 = value; }
        }
        [DataMember(Name = "ga_cp1_5")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten5")]
        [VomBenutzerAenderbar]
        public double ivGlukose1CPeptid5
        {
            get { return _ivGlukose1CPeptid5; }
            set { _ivGlukose1CPeptid5 = value; }
        }
        [DataMember(Name = "ga_cp1_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double ivGlukose1CPeptid10
        {
            get { return _ivGlukose1CPeptid10; }
            set { _ivGlukose1CPeptid10 = value; }
        }
        [DataMember(Name = "ga_cp1_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukose1CPeptid15
        {
            get { return _ivGlukose1CPeptid15; }
            set { _ivGlukose1CPeptid15 = value; }
        }
        [DataMember(Name = "ga_cp1_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double ivGlukose1CPeptid20
        {
            get { return _ivGlukose1CPeptid20; }
            set { _ivGlukose1CPeptid20 = value; }
        }
        [DataMember(Name = "ga_cp1_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ivGlukose1CPeptid30
        {
            get { return _ivGlukose1CPeptid30; }
            set { _ivGlukose1CPeptid30 = value; }
        }
        /// <summary>
        /// Takes the same wb40Gleich0Minuten key as the Blutzucker and Insulin points at 40 minutes
        /// in this phase.
        /// </summary>
        [DataMember(Name = "ga_cp1_40")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wb40Gleich0Minuten")]
        [VomBenutzerAenderbar]
        public double ivGlukose1CPeptid40
        {
            get { return _ivGlukose1CPeptid40; }
            set { _ivGlukose1CPeptid40 = value; }
        }
        /// <summary>
        /// The sorted output of this test groups the phases by parameter: ga_bz1, ga_bz2, ga_cp1,
        /// ga_cp2, ga_ir1, ga_ir2. This is because the phase digit follows the parameter infix in
        /// each key.
        /// </summary>
        [DataMember(Name = "ga_cp2_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukose2CPeptid15
        {
            get { return _ivGlukose2CPeptid15; }
            set { _ivGlukose2CPeptid15 = value; }
        }
        [DataMember(Name = "ga_cp2_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ivGlukose2CPeptid30
        {
            get { return _ivGlukose2CPeptid30; }
            set { _ivGlukose2CPeptid30 = value; }
        }
        [DataMember(Name = "ga_cp2_45")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten45")]
        [VomBenutzerAenderbar]
        public double ivGlukose2CPeptid45
        {
            get { return _ivGlukose2CPeptid45; }
            set { _ivGlukose2CPeptid45 = value; }
        }
        [DataMember(Name = "ga_cp2_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double ivGlukose2CPeptid60
        {
            get { return _ivGlukose2CPeptid60; }
            set { _ivGlukose2CPeptid60 = value; }
        }
        /// <summary>
        /// Insulin phase 1 for GlukoseArgininIV. Nine points here plus four in phase 2 give 13 per
        /// parameter and 39 properties for the whole test.
        /// </summary>
        [DataMember(Name = "ga_ir1_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Insulin0
        {
            get { return _ivGlukose1Insulin0; }
            set { _ivGlukose1Insulin0 = value; }
        }
        [DataMember(Name = "ga_ir1_1")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten1")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Insulin1
        {
            get { return _ivGlukose1Insulin1; }
            set { _ivGlukose1Insulin1 = value; }
        }
        [DataMember(Name = "ga_ir1_3")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten3")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Insulin3
        {
            get { return _ivGlukose1Insulin3; }
            set { _ivGlukose1Insulin3 = value; }
        }
        [DataMember(Name = "ga_ir1_5")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten5")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Insulin5
        {
            get { return _ivGlukose1Insulin5; }
            set { _ivGlukose1Insulin5 = value; }
        }
        [DataMember(Name = "ga_ir1_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Insulin10
        {
            get { return _ivGlukose1Insulin10; }
            set { _ivGlukose1Insulin10 = value; }
        }
        [DataMember(Name = "ga_ir1_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Insulin15
        {
            get { return _ivGlukose1Insulin15; }
            set { _ivGlukose1Insulin15 = value; }
        }
        [DataMember(Name = "ga_ir1_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Insulin20
        {
            get { return _ivGlukose1Insulin20; }
            set { _ivGlukose1Insulin20 = value; }
        }
        [DataMember(Name = "ga_ir1_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Insulin30
        {
            get { return _ivGlukose1Insulin30; }
            set { _ivGlukose1Insulin30 = value; }
        }
        /// <summary>
        /// The third and last 40 minute point of the ga group. Like the other two, it pairs the
        /// regular key pattern ga_ir1_40 with the wb40Gleich0Minuten dictionary key.
        /// </summary>
        [DataMember(Name = "ga_ir1_40")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIV,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wb40Gleich0Minuten")]
        [VomBenutzerAenderbar]
        public double ivGlukose1Insulin40
        {
            get { return _ivGlukose1Insulin40; }
            set { _ivGlukose1Insulin40 = value; }
        }
        [DataMember(Name = "ga_ir2_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double ivGlukose2Insulin15
        {
            get { return _ivGlukose2Insulin15; }
            set { _ivGlukose2Insulin15 = value; }
        }
        [DataMember(Name = "ga_ir2_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double ivGlukose2Insulin30
        {
            get { return _ivGlukose2Insulin30; }
            set { _ivGlukose2Insulin30 = value; }
        }
        [DataMember(Name = "ga_ir2_45")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten45")]
        [VomBenutzerAenderbar]
        public double ivGlukose2Insulin45
        {
            get { return _ivGlukose2Insulin45; }
            set { _ivGlukose2Insulin45 = value; }
        }
        /// <summary>
        /// Last property of the ga group. Its key ga_ir2_60 sorts after every other ga key.
        /// </summary>
        [DataMember(Name = "ga_ir2_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double ivGlukose2Insulin60
        {
            get { return _ivGlukose2Insulin60; }
            set { _ivGlukose2Insulin60 = value; }
        }
        /// <summary>
        /// Phase 1 of this test uses ta_ keys and artTest.TolbutamidArginin, with points at 0, 1,
        /// 3, 5, 10, 20 and 40 minutes. There is no 15 or 30 minute point in this phase.
        /// </summary>
        [DataMember(Name = "ta_bz1_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Blutzucker0
        {
            get { return _tolbutamidArginin1Blutzucker0; }
            set { _tolbutamidArginin1Blutzucker0 = value; }
        }
        [DataMember(Name = "ta_bz1_1")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten1")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Blutzucker1
        {
            get { return _tolbutamidArginin1Blutzucker1; }
            set { _tolbutamidArginin1Blutzucker1 = value; }
        }
        [DataMember(Name = "ta_bz1_3")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten3")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Blutzucker3
        {
            get { return _tolbutamidArginin1Blutzucker3; }
            set { _tolbutamidArginin1Blutzucker3 = value; }
        }
        [DataMember(Name = "ta_bz1_5")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten5")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Blutzucker5
        {
            get { return _tolbutamidArginin1Blutzucker5; }
            set { _tolbutamidArginin1Blutzucker5 = value; }
        }
        [DataMember(Name = "ta_bz1_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Blutzucker10
        {
            get { return _tolbutamidArginin1Blutzucker10; }
            set { _tolbutamidArginin1Blutzucker10 = value; }
        }
        /// <summary>
        /// After 10 the step is 10 minutes, to 20 and then straight to 40, unlike the 15, 20, 30
        /// spacing of the ga phase 1.
        /// </summary>
        [DataMember(Name = "ta_bz1_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Blutzucker20
        {
            get { return _tolbutamidArginin1Blutzucker20; }
            set { _tolbutamidArginin1Blutzucker20 = value; }
        }
        /// <summary>
        /// As in the ga group, the 40 minute point takes wb40Gleich0Minuten rather than a wbMinuten
        /// key.
        /// </summary>
        [DataMember(Name = "ta_bz1_40")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wb40Gleich0Minuten")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Blutzucker40
        {
            get { return _tolbutamidArginin1Blutzucker40; }
            set { _tolbutamidArginin1Blutzucker40 = value; }
        }
        /// <summary>
        /// Phase 2 of this test is tagged GlukoseArgininIVArginin, the same artTest value as the
        /// ivGlukose2 group, and uses the same minute keys. Only the ta_ prefix of the DataMember
        /// name and the property name separate these two sets of properties.
        /// </summary>
        [DataMember(Name = "ta_bz2_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2Blutzucker15
        {
            get { return _tolbutamidArginin2Blutzucker15; }
            set { _tolbutamidArginin2Blutzucker15 = value; }
        }
        [DataMember(Name = "ta_bz2_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2Blutzucker30
        {
            get { return _tolbutamidArginin2Blutzucker30; }
            set { _tolbutamidArginin2Blutzucker30 = value; }
        }
        [DataMember(Name = "ta_bz2_45")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten45")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2Blutzucker45
        {
            get { return _tolbutamidArginin2Blutzucker45; }
            set { _tolbutamidArginin2Blutzucker45 = value; }
        }
        [DataMember(Name = "ta_bz2_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Blutzucker,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2Blutzucker60
        {
            get { return _tolbutamidArginin2Blutzucker60; }
            set { _tolbutamidArginin2Blutzucker60 = value; }
        }
        /// <summary>
        /// CPeptid phase 1 repeats the seven-point tolbutamide grid. Its keys run ta_cp1_0 to
        /// ta_cp1_40, and in sorted output ta_cp1_40 comes between ta_cp1_3 and ta_cp1_5.
        /// </summary>
        [DataMember(Name = "ta_cp1_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1CPeptid0
        {
            get { return _tolbutamidArginin1CPeptid0; }
            set { _tolbutamidArginin1CPeptid0 = value; }
        }
        [DataMember(Name = "ta_cp1_1")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten1")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1CPeptid1
        {
            get { return _tolbutamidArginin1CPeptid1; }
            set { _tolbutamidArginin1CPeptid1 = value; }
        }
        [DataMember(Name = "ta_cp1_3")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten3")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1CPeptid3
        {
            get { return _tolbutamidArginin1CPeptid3; }
            set { _tolbutamidArginin1CPeptid3 = value; }
        }
        [DataMember(Name = "ta_cp1_5")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten5")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1CPeptid5
        {
            get { return _tolbutamidArginin1CPeptid5; }
            set { _tolbutamidArginin1CPeptid5 = value; }
        }
        [DataMember(Name = "ta_cp1_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1CPeptid10
        {
            get { return _tolbutamidArginin1CPeptid10; }
            set { _tolbutamidArginin1CPeptid10 = value; }
        }
        [DataMember(Name = "ta_cp1_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1CPeptid20
        {
            get { return _tolbutamidArginin1CPeptid20; }
            set { _tolbutamidArginin1CPeptid20 = value; }
        }
        [DataMember(Name = "ta_cp1_40")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wb40Gleich0Minuten")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1CPeptid40
        {
            get { return _tolbutamidArginin1CPeptid40; }
            set { _tolbutamidArginin1CPeptid40 = value; }
        }
        /// <summary>
        /// Same artTest tagging as the Blutzucker phase 2 points above: GlukoseArgininIVArginin
        /// with wbMinuten15 to wbMinuten60.
        /// </summary>
        [DataMember(Name = "ta_cp2_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2CPeptid15
        {
            get { return _tolbutamidArginin2CPeptid15; }
            set { _tolbutamidArginin2CPeptid15 = value; }
        }
        [DataMember(Name = "ta_cp2_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2CPeptid30
        {
            get { return _tolbutamidArginin2CPeptid30; }
            set { _tolbutamidArginin2CPeptid30 = value; }
        }
        [DataMember(Name = "ta_cp2_45")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten45")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2CPeptid45
        {
            get { return _tolbutamidArginin2CPeptid45; }
            set { _tolbutamidArginin2CPeptid45 = value; }
        }
        [DataMember(Name = "ta_cp2_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.CPeptid,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2CPeptid60
        {
            get { return _tolbutamidArginin2CPeptid60; }
            set { _tolbutamidArginin2CPeptid60 = value; }
        }
        /// <summary>
        /// Insulin phase 1 of this test. Seven points here and four in phase 2 give 11 per
        /// parameter and 33 properties for the whole test.
        /// </summary>
        [DataMember(Name = "ta_ir1_0")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten0")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Insulin0
        {
            get { return _tolbutamidArginin1Insulin0; }
            set { _tolbutamidArginin1Insulin0 = value; }
        }
        [DataMember(Name = "ta_ir1_1")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten1")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Insulin1
        {
            get { return _tolbutamidArginin1Insulin1; }
            set { _tolbutamidArginin1Insulin1 = value; }
        }
        [DataMember(Name = "ta_ir1_3")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten3")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Insulin3
        {
            get { return _tolbutamidArginin1Insulin3; }
            set { _tolbutamidArginin1Insulin3 = value; }
        }
        [DataMember(Name = "ta_ir1_5")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten5")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Insulin5
        {
            get { return _tolbutamidArginin1Insulin5; }
            set { _tolbutamidArginin1Insulin5 = value; }
        }
        [DataMember(Name = "ta_ir1_10")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten10")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Insulin10
        {
            get { return _tolbutamidArginin1Insulin10; }
            set { _tolbutamidArginin1Insulin10 = value; }
        }
        [DataMember(Name = "ta_ir1_20")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten20")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Insulin20
        {
            get { return _tolbutamidArginin1Insulin20; }
            set { _tolbutamidArginin1Insulin20 = value; }
        }
        [DataMember(Name = "ta_ir1_40")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.TolbutamidArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wb40Gleich0Minuten")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin1Insulin40
        {
            get { return _tolbutamidArginin1Insulin40; }
            set { _tolbutamidArginin1Insulin40 = value; }
        }
        /// <summary>
        /// Last block of the class. The sorted ta output ends ta_ir1, then ta_ir2, because 1 sorts
        /// before 2 after the shared ta_ir prefix.
        /// </summary>
        [DataMember(Name = "ta_ir2_15")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten15")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2Insulin15
        {
            get { return _tolbutamidArginin2Insulin15; }
            set { _tolbutamidArginin2Insulin15 = value; }
        }
        [DataMember(Name = "ta_ir2_30")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten30")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2Insulin30
        {
            get { return _tolbutamidArginin2Insulin30; }
            set { _tolbutamidArginin2Insulin30 = value; }
        }
        [DataMember(Name = "ta_ir2_45")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten45")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2Insulin45
        {
            get { return _tolbutamidArginin2Insulin45; }
            set { _tolbutamidArginin2Insulin45 = value; }
        }
        /// <summary>
        /// Final measurement property. Its key ta_ir2_60 is the last ta_ key in sorted order.
        /// </summary>
        [DataMember(Name = "ta_ir2_60")]
        [Woerterbucheintrag(AuflistungenFunktionsteste.artTest.GlukoseArgininIVArginin,
                            AuflistungenFunktionsteste.artLaborparameter.Insulin,
                            "wbMinuten60")]
        [VomBenutzerAenderbar]
        public double tolbutamidArginin2Insulin60
        {
            get { return _tolbutamidArginin2Insulin60; }
            set { _tolbutamidArginin2Insulin60 = value; }
        }

        #endregion

        #endregion

        #region Fremddatenbankzugriff

        /// <summary>
        /// Constant false for every instance. Each of these three overrides is marked
        /// KopierenNichtErlaubt, and none carries DataMember, so none is serialized.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => false;
        /// <summary>
        /// Read-only, and every instance returns the same BEZEICHNUNGXMLALIAS value, because the
        /// getter does no per-instance work.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get { return BEZEICHNUNGXMLALIAS; }
        }

        /// <summary>
        ///     Gibt den Namen der Tabelle
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            // Returns the shared static _bezeichnungTabelle. The name therefore comes from the
            // language-file lookup made at type initialization, or from whatever was last assigned
            // to that public field.
            get { return _bezeichnungTabelle; }
        }

        /// <summary>
        /// Fixes FunktionstestListe and Funktionsteste as type arguments, so callers pass only the
        /// Stamm, the date and the Signatur. The record returned is the result of
        /// ladeDatensatzMitErgebnis for this type pair.
        /// </summary>
        public static Funktionsteste ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur) =>
            DatenbehaelterUntersuchungsdaten.
            ladeDatensatzMitErgebnis<FunktionstestListe, Funktionsteste>(stamm, datum, signatur);

        /// <summary>
        /// Identifies the patient by an int patient number rather than by a Stamm, unlike
        /// ladeDatensatz, and uses the same two type arguments.
        /// </summary>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum) =>
            DatenbehaelterUntersuchungsdaten.
            istDatensatzVorhanden<FunktionstestListe, Funktionsteste>(patNum, datum);

        /// <summary>
        /// Hands the whole record to speichereDatensatz with the same type pair. All 141 values go
        /// with it, including points still at their 0.0 default.
        /// </summary>
        public static void speichereDatensatz(Funktionsteste datensatz) =>
            DatenbehaelterUntersuchungsdaten.
            speichereDatensatz<FunktionstestListe, Funktionsteste>(datensatz);

        /// <summary>
        /// Takes no separate date argument, only the record itself, and passes it on with the same
        /// type arguments as the other three static wrappers.
        /// </summary>
        public static void aendereUntersuchungsdatum(Funktionsteste datensatz) =>
            DatenbehaelterUntersuchungsdaten.
            aendereUntersuchungsdatum<FunktionstestListe, Funktionsteste>(datensatz);

        #endregion
    }
}
