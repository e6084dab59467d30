/*
 * Holds one user-defined form record: it is loaded from and saved to the data store, validated
 * before saving, and can be turned at runtime into a generated class compiled into its own
 * assembly. The static loaders fetch the records, attach each form's tab list through
 * EigeneMaskeReiter.ladeReiter and, if asked, build the assembly. The type lookups and instance
 * factories then search that cached assembly, so they need a built assembly first. The
 * IKlassendefinition members give the class name, template resource files and property
 * definitions, and a DefinitionKlasse built from this object is handed to Klassenfabrik.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datenstrukturen;
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Schnittstelle;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen.Datenstrukturen;
using QuaroVio.Daten.Funktionen.Klassendefinition;
using QuaroVio.Daten.Funktionen.Klassenfabrik;
using QuaroVio.Proxy;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken
{
    [DataContract(Name = "ems", Namespace = "")]
    public class EigeneMaske : BasisEingabe, IKlassendefinition
    {
        #region Felder

        /// <summary>
        /// Static, so it is read from the language resources once per type and then used as the
        /// table name for loading, locking, deleting and id handling.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemEigeneMaskeTabellenDefinition");
        /// <summary>
        /// Stays null until erstelleAssemblyFuerEigeneMaske runs; after that it is never rebuilt
        /// for this instance, even if the tabs change.
        /// </summary>
        private Assembly _eigeneMaskeAssembly;
        private EigeneMaskenReiterListe _listeReiter;
        /// <summary>
        /// QuellDateien reads this flag, so it must be set before the assembly is built to decide
        /// whether the view-model template is compiled in.
        /// </summary>
        private bool _wirdVMBenoetigt;

        private int _idMaske;
        private string _nameTabelle;
        private string _beschriftungMaske;

        /// <summary>
        /// Matches the DataContract name and is passed to the data layer as the XML contract alias.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "ems";

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Not a DataMember: the tabs are loaded separately by id and saved as strings in
        /// speichereEigeneMaske.
        /// </summary>
        public EigeneMaskenReiterListe listeReiter
        {
            get => _listeReiter;
            set
            {
                _listeReiter = value;
                HinweisEigenschaftGeaendert("listeReiter");
            }
        }

        public bool wirdVMBenoetigt
        {
            get => _wirdVMBenoetigt;
            set
            {
                _wirdVMBenoetigt = value;
                HinweisEigenschaftGeaendert("wirdVMBenoetigt");
            }
        }

        [DataMember(Name = "em_id")]
        public int idMaske
        {
            get => _idMaske;
            set
            {
                _idMaske = value;
                HinweisEigenschaftGeaendert("idMaske");
            }
        }

        /// <summary>
        /// Drives all generated names, e.g. nameTabelle "blut" gives NameKlasse "blutKlasse" and
        /// the view-model type "QuaroVio.Client.Patient.ViewModels.VmblutKlasse".
        /// </summary>
        [DataMember(Name = "em_tab_nam")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbEigeneMaskeNameTabelle")]
        public string nameTabelle
        {
            get => _nameTabelle;
            set
            {
                _nameTabelle = value;
                HinweisEigenschaftGeaendert("nameTabelle");
            }
        }

        [DataMember(Name = "beschrift")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbEigeneMaskeName")]
        [ZeichenkettenKonvertierung]
        public string beschriftungMaske
        {
            get => _beschriftungMaske;
            set
            {
                _beschriftungMaske = value;
                HinweisEigenschaftGeaendert("beschriftungMaske");
            }
        }

        #endregion

        #region Konstruktoren

        public EigeneMaske() { }

        /// <summary>
        /// Unlike erzeugeEigeneMaske, this starts the form with one tab built only from the form
        /// id.
        /// </summary>
        public EigeneMaske(int idEigeneMaske)
        {
            idMaske = idEigeneMaske;
            listeReiter = new EigeneMaskenReiterListe {new EigeneMaskeReiter(idMaske)};
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Runs the checks in a fixed order and returns false at the first failure, showing a
        /// warning only when ausgabeMeldung is true. The existing names must already be trimmed and
        /// lowercased, as holeListeBestehendeTabellennamen returns them, because this name is
        /// normalised the same way before comparing.
        /// </summary>
        public bool validiereEigeneMaske(List<string> listeBestehendeTabellennamen, bool ausgabeMeldung)
        {
            // ladeEigeneMaske sets this flag as well; here it is set before the mandatory-field
            // check runs.
            validierungErlaubt = true;

            if (!validierungPflichtfelder(ausgabeMeldung))
            {
                return false;
            }

            // Checks only the space character, untrimmed, so a leading or trailing space fails
            // here even though the later name comparisons trim.
            if (pruefeNameTabelleLeerzeichen())
            {
                if (ausgabeMeldung)
                {
                    MeldungWarnung.meldung(
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEigeneMaskeTabellennameLeerzeichen", nameTabelle));
                }

                return false;
            }

            if (pruefeNameTabelle(listeBestehendeTabellennamen))
            {
                if (ausgabeMeldung)
                {
                    erstelleMeldungTabellennameBereitsVerwendet(false);
                }

                return false;
            }

            // Compares against the table names the server client reports as already in use, and
            // picks the "internal" variant of the duplicate message.
            if (pruefeNameDPVInterneTabelle())
            {
                if (ausgabeMeldung)
                {
                    erstelleMeldungTabellennameBereitsVerwendet(true);
                }

                return false;
            }

            // The tab checks come last, after every name check has passed.
            if (!listeReiter.habenAlleReiterBeschriftung())
            {
                if (ausgabeMeldung)
                {
                    MeldungWarnung.meldung(
                        SprachDateien.ladeZeichenKetten("wbMeldungEigeneMaskeReiterBeschriftungFehlt"));
                }

                return false;
            }

            if (!listeReiter.steuerelemeteVorhanden())
            {
                if (ausgabeMeldung)
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungEigeneMaskeSpeichernKeineFelder"));
                }

                return false;
            }

            return true;
        }

        public void entsperreEigeneMaske()
        {
            DatenbehaelterUntersuchungsdaten.entsperreDatensatz(idMaske, _bezeichnungTabelle, "em_id");
        }

        /// <summary>
        /// Example: nameTabelle "blut" and feldname "wert" give "listeblutwertAuswahlOption".
        /// </summary>
        public string erstelleNameEigenschaftAuswahlListeViewModel(string feldname)
        {
            return "liste" + nameTabelle + feldname + "AuswahlOption";
        }

        private List<string> erstelleListeBenoetigteUsings()
        {
            return new List<string>
            {
                "QuaroVio.Daten.Allgemein",
                "QuaroVio.Allgemein.AttributKlassen",
                "QuaroVio.Daten.Datenzugriff",
                "QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen",
                "System"
            };
        }
        /// <summary>
        /// Takes the names of the assemblies referenced by BasisEigeneMaske's assembly and appends
        /// ".dll" to each.
        /// </summary>
        private List<string> erstelleListeVerzweise()
        {
            return typeof(BasisEigeneMaske).Assembly.GetReferencedAssemblies().Select(x => x.Name + ".dll").ToList();
        }

        private List<DefinitionEigenschaftMethodeBasis> erstelleDefinitionEigenschaftenmethoden()
        {
            var definitionen = new List<DefinitionEigenschaftMethodeBasis>();

            definitionen.AddRange(listeReiter.erstelleDefinitionenEigenschaftenmethoden(nameTabelle));

            return definitionen;
        }

        /// <summary>
        /// Each selection-list control yields two sources, an option class and an option-list
        /// class, both named nameTabelle plus the control's database field name. All option sources
        /// come before all list sources.
        /// </summary>
        private List<DefinitionKlasseQuelldatei> erstelleListeQuelldateienAuswahlOption()
        {
            List<DefinitionKlasseQuelldatei> liste = new List<DefinitionKlasseQuelldatei>();

            var auswahllisten = listeReiter
                .ladeSteuerelementeTyp<EigeneMaskeSteuerelementAuswahlliste>();

            liste.AddRange(auswahllisten.Select(x =>
                new DefinitionKlasseQuelldateiAuswahlOption(
                    "QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMasken.EigeneMaskeAuswahlOption.txt", nameTabelle + x.feldnameDatenbank,
                    x.auswahlOptionen)));

            liste.AddRange(auswahllisten.Select(x =>
                new DefinitionKlasseQuelldatei(
                    "QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMasken.EigeneMaskeAuswahlOptionListe.txt",
                    nameTabelle + x.feldnameDatenbank)));

            return liste;
        }

        public DefinitionKlasse erstelleDefinitionKlasse()
        {
            return new DefinitionKlasse(this);
        }

        /// <summary>
        /// The null-conditional makes this return null while no assembly has been built.
        /// </summary>
        public Type erstelleTypeFuerEigeneMaske()
        {
            return _eigeneMaskeAssembly?.GetType(typeof(BasisEigeneMaske).Namespace + "." + NameKlasse);
        }

        private Type erstelleTypeFuerEigeneMaskeViewModel()
        {
            return _eigeneMaskeAssembly?.GetType("QuaroVio.Client.Patient.ViewModels.Vm" + NameKlasse);
        }

        public BasisEigeneMaske erstelleInstanzEigeneMaske()
        {
            // When no assembly exists the type is null, and Activator.CreateInstance then throws
            // ArgumentNullException.
            return (BasisEigeneMaske)Activator.CreateInstance(erstelleTypeFuerEigeneMaske());
        }

        public object erstelleInstanzEigeneMaskeViewModel(object vmDatenblatt)
        {
            // The generated view model is created with the arguments in the order vmDatenblatt,
            // then this form.
            return Activator.CreateInstance(erstelleTypeFuerEigeneMaskeViewModel(), vmDatenblatt, this);
        }

        private void erstelleAssemblyFuerEigeneMaske()
        {
            // The cache check means the class factory runs at most once per instance.
            if (_eigeneMaskeAssembly == null)
            {
                Klassenfabrik klassenfabrik = new Klassenfabrik(erstelleDefinitionKlasse());

                _eigeneMaskeAssembly = klassenfabrik.erstelleAssemblyAusKlassendefinition();
            }
        }

        /// <summary>
        /// Puts the same tabs into a new list instance and assigns it through the property, so the
        /// setter raises the change notification; changing the existing list in place raises none
        /// from this class.
        /// </summary>
        private void aktualisiereListeReiter()
        {
            EigeneMaskenReiterListe listeReiterNeu = new EigeneMaskenReiterListe();

            listeReiterNeu.AddRange(listeReiter);

            listeReiter = listeReiterNeu;
        }

        /// <summary>
        /// Exact membership test after trimming and lowercasing, which makes the duplicate check
        /// ignore case.
        /// </summary>
        private bool pruefeNameTabelle(List<string> vorhandenTabellenNamen)
        {
            return vorhandenTabellenNamen.Contains(nameTabelle.Trim().ToLower());
        }

        private bool pruefeNameTabelleLeerzeichen()
        {
            return nameTabelle.Contains(" ");
        }

        private bool pruefeNameDPVInterneTabelle()
        {
            return ServerStatisch.funktionenClient.erstelleListeVerwendeteTabellenNamen()
                .Contains(nameTabelle.Trim().ToLower());
        }

        public void fuegeReiterHinzu()
        {
            listeReiter.fuegeReiterHinzu(idMaske);

            aktualisiereListeReiter();
        }

        public void loescheAktuellenReiter(EigeneMaskeReiter reiterAktuell)
        {
            listeReiter.Remove(reiterAktuell);

            aktualisiereListeReiter();
        }

        public List<EigeneMaskeSteuerelement> ladeAlleSteuerelemente()
        {
            return listeReiter.ladeSteuerelemente();
        }

        /// <summary>
        /// Hands the tab ids back from highest to lowest, e.g. tabs 3, 5, 4 are returned as 5, 4,
        /// 3.
        /// </summary>
        public void setzeIdReiterZurueck()
        {
            foreach (var id in listeReiter.OrderByDescending(x => x.idReiter).Select(y => y.idReiter))
            {
                EigeneMaskeReiter.setzeNeueIDZurueckEigeneMaske(id);
            }
        }

        #endregion

        #region private Methoden

        /// <summary>
        /// The flag picks the reason text, which is inserted as the second value into the common
        /// "name taken" message.
        /// </summary>
        private void erstelleMeldungTabellennameBereitsVerwendet(bool tabelleIntern)
        {
            string grund = tabelleIntern ? "wbMeldungEigeneMaskeTabellenameVergebenIntern" : "wbMeldungEigeneMaskeTabellenameVergebenEigeneMaske";

            MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEigeneMaskeTabellenameVergeben", nameTabelle, SprachDateien.ladeZeichenKetten(grund)));
        }

        #endregion

        #region statische Methoden

        /// <summary>
        /// Unlike the constructor, the first tab is given the explicit id idErsterReiter together
        /// with the value 1.
        /// </summary>
        public static EigeneMaske erzeugeEigeneMaske(int idEigeneMaske, int idErsterReiter)
        {
            EigeneMaske rueckgabe = new EigeneMaske {idMaske = idEigeneMaske};

            rueckgabe.listeReiter = new EigeneMaskenReiterListe
            {
                new EigeneMaskeReiter(rueckgabe.idMaske, 1, idErsterReiter)
            };

            return rueckgabe;
        }

        /// <summary>
        /// Returns null when the data store returns null. Otherwise it sorts by caption, reloads
        /// the tabs for each form and sets the view-model flag before building, because the
        /// assembly's source list depends on it.
        /// </summary>
        public static EigeneMaskenListe ladeEigeneMasken(bool assemblyErstellen, bool erstelleVM)
        {
            EigeneMaskenListe eigeneMaskenListe = DatenbehaelterUntersuchungsdaten
                .ladeDatensatzListeSystem<EigeneMaskenListe, EigeneMaske>(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle);

            if (eigeneMaskenListe != null)
            {
                eigeneMaskenListe.Sort((a, b) => a.beschriftungMaske.CompareTo(b.beschriftungMaske));

                foreach (var eigeneMaske in eigeneMaskenListe)
                {
                    eigeneMaske.listeReiter = EigeneMaskeReiter.ladeReiter(eigeneMaske.idMaske);
                    eigeneMaske.wirdVMBenoetigt = erstelleVM;

                    if (assemblyErstellen)
                    {
                        eigeneMaske.erstelleAssemblyFuerEigeneMaske();
                    }
                }
            }

            return eigeneMaskenListe;
        }

        /// <summary>
        /// Id -1 skips loading and yields a new form with one default tab. A record loaded with a
        /// lock returns null with eigeneMaskeGesperrt true, and a missing record also yields a new
        /// form with the requested id.
        /// </summary>
        public static EigeneMaske ladeEigeneMaske(int id, out bool eigeneMaskeGesperrt)
        {
            eigeneMaskeGesperrt = false;
            EigeneMaske rueckgabe = null;

            if (id != -1)
            {
                rueckgabe = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitSperrung<EigeneMaskenListe, EigeneMaske>(id,
                    BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, "em_id", out eigeneMaskeGesperrt);
            }

            if (eigeneMaskeGesperrt)
            {
                return null;
            }

            if (rueckgabe == null)
            {
                rueckgabe = new EigeneMaske(id);
            }
            else
            {
                rueckgabe.listeReiter = EigeneMaskeReiter.ladeReiter(rueckgabe.idMaske);
            }

            rueckgabe.validierungErlaubt = true;

            return rueckgabe;
        }

        /// <summary>
        /// Wraps the single form in a list for the data container, with the tabs and their controls
        /// serialised into sonstige1 and sonstige2.
        /// </summary>
        public static void speichereEigeneMaske(EigeneMaske maske)
        {
            EigeneMaskenListe eigeneMaskenListe = new EigeneMaskenListe {maske};

            new DatenbehaelterDBF<EigeneMaskenListe, EigeneMaske>()
                {vfpFunktion = "speichereeigenemaske", patient = maske.idMaske, xmlDatenVertrag = BEZEICHNUNGXMLALIAS, sonstige1 = maske.listeReiter.erstelleZeichenketteSpeicherung(), sonstige2 = maske.listeReiter.erstelleZeichenketteSpeicherungSteuerelemente()}
                .speichereDatensatz(eigeneMaskenListe);
        }

        /// <summary>
        /// The lock check comes first: if it fails, the out flag is set and nothing is deleted. A
        /// form with id -1 was never saved, so it is skipped after that check.
        /// </summary>
        public static void loescheEigeneMaske(EigeneMaske eigeneMaske, out bool eigeneMaskeGesperrt)
        {
            eigeneMaskeGesperrt = false;

            if (!DatenbehaelterUntersuchungsdaten.pruefeDatensatzSperrung(eigeneMaske.idMaske, _bezeichnungTabelle, "em_id"))
            {
                eigeneMaskeGesperrt = true;
                return;
            }

            if (eigeneMaske.idMaske == -1)
            {
                return;
            }

            new DatenbehaelterDBF<EigeneMaskenListe, EigeneMaske>()
                {vfpFunktion = "loescheeigenemaske", xmlDatenVertrag = BEZEICHNUNGXMLALIAS, tabelle = _bezeichnungTabelle, patient = eigeneMaske.idMaske}
                .loescheDatensatz();
        }

        /// <summary>
        /// Draws a new id via holeNeueID for this table and key column;
        /// setzeNeueIDZurueckEigeneMaske passes an id back to the same counter.
        /// </summary>
        public static int holeNeueIDEigeneMaske()
        {
            return holeNeueID(_bezeichnungTabelle, "maxem", "em_id");
        }

        public static void setzeNeueIDZurueckEigeneMaske(int idEigeneMaske)
        {
            setzeIDZurueck(idEigeneMaske, "maxem");
        }

        #endregion

        #region statische Methoden | Zusatzfunktion

        /// <summary>
        /// Does the same loading as ladeEigeneMasken with assembly building and no view model, but
        /// only to build the assemblies; the list is discarded.
        /// </summary>
        public static void ErstelleAssemblyEigeneMasken()
        {
            EigeneMaskenListe eigeneMaskenListe = DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<EigeneMaskenListe, EigeneMaske>(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle);

            if (eigeneMaskenListe != null)
            {
                eigeneMaskenListe.Sort((a, b) => a.beschriftungMaske.CompareTo(b.beschriftungMaske));

                foreach (var eigeneMaske in eigeneMaskenListe)
                {
                    eigeneMaske.listeReiter = EigeneMaskeReiter.ladeReiter(eigeneMaske.idMaske);
                    eigeneMaske.wirdVMBenoetigt = false;

                    eigeneMaske.erstelleAssemblyFuerEigeneMaske();
                }
            }
        }

        #endregion

        #region Implementierung IKlassendefinition

        public Type BasisKlasse => typeof(BasisEigeneMaske);

        public string NameKlasse => nameTabelle + "Klasse";

        public string NameTabelle => nameTabelle;

        /// <summary>
        /// Rebuilt on every read: the two fixed class templates, the view-model template only if
        /// wirdVMBenoetigt, then the selection-list sources.
        /// </summary>
        public List<DefinitionKlasseQuelldatei> QuellDateien
        {
            get
            {
                List<DefinitionKlasseQuelldatei> definitionKlasseQuelldateien = new List<DefinitionKlasseQuelldatei>
                {
                    new DefinitionKlasseQuelldatei("QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMasken.EigeneMaske.txt", NameKlasse),
                    new DefinitionKlasseQuelldatei("QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMasken.EigeneMaskeListe.txt",
                        NameKlasse)
                };

                if (wirdVMBenoetigt)
                {
                    definitionKlasseQuelldateien.Add(
                        new DefinitionKlasseQuelldatei(
                            "QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMasken.EigeneMaskeVM.txt", NameKlasse));
                }

                definitionKlasseQuelldateien.AddRange(erstelleListeQuelldateienAuswahlOption());

                return definitionKlasseQuelldateien;
            }
        }

        public List<DefinitionEigenschaftMethodeBasis> ErstelleListeEigenschaftenMethoden()
        {
            return erstelleDefinitionEigenschaftenmethoden();
        }

        #endregion
    }
}
