/*
 * Keeps one patient's record, for one examination date, of which digital health apps are in use,
 * with one bool per app. Attributes on each flag drive serialization, the context-menu key,
 * display texts, the approval filter and copying. Reflection over those attributes does three
 * jobs: it builds the app list for the form, it copies editable flags from an earlier record, and
 * it turns the active apps into one sentence for a doctor's letter. The static methods hand
 * loading, existence checks, saving and date changes to DatenbehaelterUntersuchungsdaten, typed
 * with GesundheitsAppsListe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.GesundheitsApps;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.GesundheitsApps;
using QuaroVio.Daten.Datenzugriff;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenGesundheitsApps;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The DataContract name and empty namespace fix the element name and namespace the serializer
    /// reads and writes, so changing them changes the stored format.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(GesundheitsAppsListe))]
    [Vektor("vktGesundheitsApp")]
    [Woerterbucheintrag("wbGesundheitsAppsDigital")]
    public class GesundheitsApps : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Backing fields for the app flags; the reflection code never touches them directly, only
        /// through the public properties.
        /// </summary>
        private bool _helloBetter;
        private bool _vitadio;
        private bool _oviva;
        private bool _zanadio;
        private bool _esysta;
        private bool _adhere;
        private bool _glucura;
        private bool _videaAktiv;
        private bool _mebix;
        private bool _myDoseCoach;
        private bool _liva;
        private bool _unaHealth;



        /// <summary>
        /// Each flag combines five attributes: DataMember is its stored key; GesundheitsApp
        /// supplies the two display strings, the approval filter and a Krankheit value;
        /// KontextmenueSchluessel goes into kontextmenuefeld; VomBenutzerAenderbar lets it be
        /// copied from an earlier record; Woerterbucheintrag marks it for dictionary replacement. A
        /// new app needs all of these plus a setter that passes its exact property name to
        /// HinweisEigenschaftGeaendert.
        /// </summary>
        [DataMember(Name = "hellobet")]
        [GesundheitsApp("wbAppHelloBetterDiabetes", "", ZulassungBfArM.zugelassen, Krankheit.Diabetes)]
        [KontextmenueSchluessel(1378)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppHelloBetterDiabetes", artWoerterbuchErsetzung.medikation)]
        public bool HelloBetter { get => _helloBetter; set { _helloBetter = value; HinweisEigenschaftGeaendert("HelloBetter"); } }

        [DataMember(Name = "vitadio")]
        [GesundheitsApp("wbAppVitadio", "", ZulassungBfArM.zugelassen, Krankheit.Diabetes)]
        [KontextmenueSchluessel(1379)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppVitadio", artWoerterbuchErsetzung.medikation)]
        public bool Vitadio { get => _vitadio; set { _vitadio = value; HinweisEigenschaftGeaendert("Vitadio"); } }

        /// <summary>
        /// The second GesundheitsApp string is non-empty here, so this entry gets an info text as
        /// statusBarText in HoleListeGesundheitsApps, while entries with "" get an empty one.
        /// </summary>
        [DataMember(Name = "oviva")]
        [AnmerkungenWoerterbucheintrag("wbAppOvivaInfo")]
        [GesundheitsApp("wbAppOviva", "wbAppOvivaInfo", ZulassungBfArM.zugelassen, Krankheit.Adipositas)]
        [KontextmenueSchluessel(1380)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppOviva", artWoerterbuchErsetzung.medikation)]
        public bool Oviva { get => _oviva; set { _oviva = value; HinweisEigenschaftGeaendert("Oviva"); } }

        [DataMember(Name = "zanadio")]
        [GesundheitsApp("wbAppZanadio", "", ZulassungBfArM.zugelassen, Krankheit.Adipositas)]
        [KontextmenueSchluessel(1381)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppZanadio", artWoerterbuchErsetzung.medikation)]
        public bool Zanadio { get => _zanadio; set { _zanadio = value; HinweisEigenschaftGeaendert("Zanadio"); } }

        /// <summary>
        /// This flag uses a block body but behaves exactly like the one-line properties: store the
        /// value, then raise the change notice.
        /// </summary>
        [DataMember(Name = "esysta")]
        [GesundheitsApp("wbAppESYSTA", "wbAppESYSTAInfo", ZulassungBfArM.zugelassen, Krankheit.Diabetes)]
        [KontextmenueSchluessel(1382)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppESYSTA", artWoerterbuchErsetzung.medikation)]
        [AnmerkungenWoerterbucheintrag("wbAppESYSTAInfo", artAnmerkungWoerterbuchErsetzung.ersetzung, "wbAppESYSTAHinweisZulassung")]
        public bool Esysta
        {
            get => _esysta;
            set
            {
                _esysta = value;
                HinweisEigenschaftGeaendert("Esysta");
            }
        }

        [DataMember(Name = "adhere")]
        [GesundheitsApp("wbAppAdhere", "", ZulassungBfArM.zugelassen, Krankheit.Sonstige)]
        [KontextmenueSchluessel(1383)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppAdhere", artWoerterbuchErsetzung.medikation)]
        public bool Adhere { get => _adhere; set { _adhere = value; HinweisEigenschaftGeaendert("Adhere"); } }

        [DataMember(Name = "glucura")]
        [GesundheitsApp("wbAppGlucura", "", ZulassungBfArM.zugelassen, Krankheit.Diabetes)]
        [KontextmenueSchluessel(1384)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppGlucura", artWoerterbuchErsetzung.medikation)]
        public bool Glucura { get => _glucura; set { _glucura = value; HinweisEigenschaftGeaendert("Glucura"); } }

        [DataMember(Name = "videaakt")]
        [GesundheitsApp("wbAppVIDEAaktiv", "", ZulassungBfArM.zugelassen, Krankheit.Diabetes)]
        [KontextmenueSchluessel(1385)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppVIDEAaktiv", artWoerterbuchErsetzung.medikation)]
        public bool VideaAktiv { get => _videaAktiv; set { _videaAktiv = value; HinweisEigenschaftGeaendert("VideaAktiv"); } }

        [DataMember(Name = "mebix")]
        [GesundheitsApp("wbAppMebix", "", ZulassungBfArM.zugelassen, Krankheit.Diabetes)]
        [KontextmenueSchluessel(1386)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppMebix", artWoerterbuchErsetzung.medikation)]
        public bool Mebix { get => _mebix; set { _mebix = value; HinweisEigenschaftGeaendert("Mebix"); } }

        /// <summary>
        /// The context-menu keys are distinct but not contiguous: 1378 to 1388 plus 1473 here, so
        /// code must not derive them from position.
        /// </summary>
        [DataMember(Name = "mydosec")]
        [GesundheitsApp("wbAppMyDoseCoach", "", ZulassungBfArM.zugelassen, Krankheit.Diabetes)]
        [KontextmenueSchluessel(1473)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppMyDoseCoach", artWoerterbuchErsetzung.medikation)]
        public bool MyDoseCoach { get => _myDoseCoach; set { _myDoseCoach = value; HinweisEigenschaftGeaendert("MyDoseCoach"); } }

        [DataMember(Name = "liva")]
        [GesundheitsApp("wbAppLiva", "", ZulassungBfArM.zugelassen, Krankheit.Sonstige)]
        [KontextmenueSchluessel(1387)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppLiva", artWoerterbuchErsetzung.medikation)]
        public bool Liva { get => _liva; set { _liva = value; HinweisEigenschaftGeaendert("Liva"); } }

        [DataMember(Name = "unahealth")]
        [GesundheitsApp("wbAppUnaHealth", "", ZulassungBfArM.zugelassen, Krankheit.Diabetes)]
        [KontextmenueSchluessel(1388)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGesundheitsAppDigital", "wbAppUnaHealth", artWoerterbuchErsetzung.medikation)]
        public bool UnaHealth { get => _unaHealth; set { _unaHealth = value; HinweisEigenschaftGeaendert("UnaHealth"); } }




        /// <summary>
        /// These computed members have no GesundheitsApp or VomBenutzerAenderbar attribute, so none
        /// of the reflection loops below pick them up.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => true;

        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        /// <summary>
        /// Leaves every flag false; setzeStandardwerte adds nothing to that.
        /// </summary>
        public GesundheitsApps()
        {
        }

        /// <summary>
        /// Sets only the patient number and the date; every app flag starts false.
        /// </summary>
        public GesundheitsApps(int patNum, DateTime datum)
        {
            patnummer = patNum;
            untersuchungsdatum = datum;
        }

        /// <summary>
        /// Only properties whose GesundheitsApp attribute has a Zulassung equal to the argument are
        /// kept. Every flag here is marked zugelassen, so passing zugelassen yields twelve entries
        /// and any other value yields an empty list. Entry order follows GetProperties, which .NET
        /// does not guarantee to be declaration order.
        /// </summary>
        public GesundheitsAppListe HoleListeGesundheitsApps(ZulassungBfArM zulassung)
        {
            GesundheitsAppListe liste = new GesundheitsAppListe();
            foreach (PropertyInfo eigenschaft in this.GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(GesundheitsAppAttribute)) &&
                ((GesundheitsAppAttribute) Attribute.GetCustomAttribute(eig, typeof(GesundheitsAppAttribute)))
                .Zulassung.Equals(zulassung)))
            {
                // Skips non-bool properties, because the (bool) cast below would throw on them.
                if (eigenschaft.PropertyType != typeof(bool))
                {
                    continue;
                }

                GesundheitsApp gd = new GesundheitsApp()
                {
                    bezEigenschaft = eigenschaft.Name, WertGesundheitsApp = (bool) eigenschaft.GetValue(this)
                };
                // Without the attribute, kontextmenuefeld keeps the default of GesundheitsApp.
                if (Attribute.IsDefined(eigenschaft, typeof(KontextmenueSchluesselAttribute)))
                {
                    var info = eigenschaft.GetCustomAttribute<KontextmenueSchluesselAttribute>();
                    if (info != null) gd.kontextmenuefeld = info.schluesselKontextmenue;
                }

                if (Attribute.IsDefined(eigenschaft, typeof(GesundheitsAppAttribute)))
                {
                    var info = eigenschaft.GetCustomAttribute<GesundheitsAppAttribute>();
                    if (info != null)
                    {
                        gd.bezeichnungLang = info.BezeichnungFormular;
                        gd.statusBarText = info.BezeichnungStatusBar;
                    }
                }

                liste.Add(gd);
            }

            return liste;
        }

        /// <summary>
        /// Copies every property marked VomBenutzerAenderbar, which here means all twelve flags,
        /// from dsUebernahme into this record, and each setter raises its own change notice. If
        /// dsUebernahme is null or a SetValue throws, the copy stops partway: values already copied
        /// stay set, and the error is reported rather than rethrown.
        /// </summary>
        public void uebernehmeGesundheitsAppsFruehereUntersuchung(GesundheitsApps dsUebernahme)
        {
            try
            {
                foreach (PropertyInfo eigenschaft in dsUebernahme.GetType().GetProperties().Where(eig =>
                    Attribute.IsDefined(eig, typeof(VomBenutzerAenderbarAttribute))))
                {
                    eigenschaft.SetValue(this, eigenschaft.GetValue(dsUebernahme));
                }
            }
            catch (Exception ex)
            {
                // The exception details go to one channel and a localized user message to another.
                Fehlermeldungen.meldungNormal(ex);
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerUebernahme");
            }
        }

        /// <summary>
        /// Ignores this instance and loads the stored record for the patient and date. If none
        /// exists, it returns an empty FeldDefinition. Otherwise it attaches the master-data
        /// structure and returns the letter sentence as wert.
        /// </summary>
        public Daten.Datenstrukturen.SystemDateien.FeldDefinition erstelleGesundheitsAppsArztbrief(string wert,
            DateTime untersuchungsDatum, Stamm stammdaten, bool terminAggregiert)
        {
            GesundheitsApps dsAktuell =
                ladeDatensatzArztbrief(stammdaten, untersuchungsDatum);
            if (dsAktuell == null) return new Daten.Datenstrukturen.SystemDateien.FeldDefinition();
            dsAktuell.strktStammdaten = stammdaten.erstelleStrukturStammdaten();
            return new Daten.Datenstrukturen.SystemDateien.FeldDefinition()
            {
                wert = dsAktuell.erstelleAusgabeFuerArztbrief()
            };
        }

        /// <summary>
        /// Example: with two flags true, apps holds their two BezeichnungFormular texts, the plural
        /// key is loaded, and the result is that text, then ": ", then both names joined by ", ".
        /// With exactly one flag true, the singular key is used. With none, the result is the empty
        /// string.
        /// </summary>
        private string erstelleAusgabeFuerArztbrief()
        {
            string ausgabe = string.Empty;
            List<string> apps = new List<string>();
            foreach (PropertyInfo eigenschaft in this.GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(GesundheitsAppAttribute))))
            {
                var wert = eigenschaft.GetValue(this);
                // The pattern match also filters out any non-bool property that carries the
                // attribute, instead of throwing on a cast.
                if (wert is bool boWert)
                {
                    if (boWert)
                    {
                        GesundheitsAppAttribute eigAttribut =
                            (GesundheitsAppAttribute) Attribute.GetCustomAttribute(eigenschaft,
                                typeof(GesundheitsAppAttribute));
                        if (eigAttribut != null)
                        {
                            apps.Add(eigAttribut.BezeichnungFormular);
                        }
                    }
                }
            }

            if (apps.Count > 0)
            {
                ausgabe = ladeZeichenKetten(
                              apps.Count == 1 ? "wbGesundheitsAppVerwendet" : "wbGesundheitsAppsVerwendet") +
                          ": " + string.Join(", ", apps);
            }

            return ausgabe;
        }

        /// <summary>
        /// No defaults are needed: each flag's default is false, meaning not in use.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }


        /// <summary>
        /// Loads through ladeDatensatzMitErgebnis and passes the signatur along;
        /// ladeDatensatzArztbrief below uses only the patient number and date.
        /// </summary>
        public static GesundheitsApps ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<GesundheitsAppsListe, GesundheitsApps>(
                stamm, datum, signatur);
        }

        public static GesundheitsApps ladeDatensatzArztbrief(Stamm stamm, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatz<GesundheitsAppsListe, GesundheitsApps>(stamm.patnummer, datum);
        }

        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<GesundheitsAppsListe, GesundheitsApps>(patNum, datum);
        }

        public static TerminListe ladeDaten(int patNum)
        {
            // The handler is static state on Termin, so it must be assigned before the term list
            // is loaded. It stays set after this call until other code assigns it again.
            Termin._handlerTerminUntermaske = Termin.setzeGesundheitsApps;
            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<GesundheitsAppsListe, GesundheitsApps>(patNum);
        }

        public static void speichereDatensatz(GesundheitsApps datensatz)
        {
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<GesundheitsAppsListe, GesundheitsApps>(datensatz);
        }

        public static void aendereUntersuchungsdatum(GesundheitsApps datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<GesundheitsAppsListe, GesundheitsApps>(datensatz);
        }

        /// <summary>
        /// Evaluated once, when the type is first initialized, so the table name is in whatever
        /// language ladeZeichenKetten returns at that moment; bezeichnungTabelle returns this
        /// field.
        /// </summary>
        public static string _bezeichnungTabelle = ladeZeichenKetten("tblGesundheitsApps");
        public static string ProzedurDatenLaden = "datenzugriff";
    }
}
