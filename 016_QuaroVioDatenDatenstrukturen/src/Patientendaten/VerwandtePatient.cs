using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy.Funktionen;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Klasse enhält die Eigenschaften der verwandten des Patienten. Die Informationen werden im der
    /// DPV-Datenbank in der Tabelle verw_pat gespeichert.
    /// </summary>
    [DataContract(Name = VerwandtePatient.BEZEICHNUNGXMLALIAS, Namespace = "")]
    [Woerterbucheintrag("wbBeziehungPatientVerwandte")]
    public class VerwandtePatient : BasisEingabe
    {
        private int _patnummer;
        private Signatur _signatur;

        private int _verwandtenNummer;
        private int _nrDPVPatient;
        private VerwandteBeziehung _beziehung;
        private bool _beziehungIntern;
        private GeschwisterMehrling _mehrling;
        private bool _eineiigeZwillinge;

        private string _nachnamePatient;
        private string _vornamePatient;
        private Geschlecht _geschlechtPatient;

        private string _nachnameVerwandte;
        private string _vornameVerwandte;
        private Geschlecht _geschlechtVerwandte;

        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblVerwandteKett");

        private const string BEZEICHNUNGXMLALIAS = "verw_pat";
        private const string VFPPROZEDURLADEZUGEHOERIGEVERWANDTE = "ladezugehoerigeverwandte";

        private const string VFPPROZEDURLADEZUGEHOERIGEDPVPATIENTEN = "ladezuverwandtegehoerigepatienten";

        /// <summary>
        /// Patientennummer des Verwandten. Wird ein anderer DPV-Patient als Verwandter eingegeben,
        /// so ist das die Patientennummer des Verwandten, ansonsten die des eigentlich ausgewählten
        /// Patienten.
        /// </summary>
        [DataMember(Name = "pat_nr")]
        [Woerterbucheintrag("wbPatientennummer")]
        public int patnummer
        {
            get => _patnummer;
            set
            {
                _patnummer = value;
                HinweisEigenschaftGeaendert("patnummer");
            }
        }

        /// <summary>
        /// Letzte Änderung des Patienten in SDF-Signatur-Format mit Ausweisung der letzten Änderung am Datensatz des Verwandten und am Stammdätensatz des Patienten.
        /// </summary>
        /// <value>letzte Änderung am Datensatz des Verwandten und am Stammdätensatz des Patienten.</value>
        [DataMember(Name = "signatur")]
        [Woerterbucheintrag("wbSignatur")]
        public Signatur signatur
        {
            get => _signatur;
            set
            {
                _signatur = value;
                HinweisEigenschaftGeaendert("signatur");
            }
        }

        [DataMember(Name = "verw_nr")]
        [Woerterbucheintrag("wbVerwandtenNummer")]
        public int verwandtenNummer
        {
            get => _verwandtenNummer;
            set => _verwandtenNummer = value;
        }

        public int nrDPVPatient
        {
            get => _nrDPVPatient;
            set => _nrDPVPatient = value;
        }

        [DataMember(Name = "beziehung")]
        [Woerterbucheintrag("wbBeziehungPatientVerwandte")]
        public string beziehungSrl
        {
            // Serialized form of beziehung; setting this writes the field directly and raises no
            // change notice, unlike the beziehung property.
            get => AuswahlOption.holeAuswahlSpeicherWert(_beziehung);
            // Incoming stored values are mapped back to an option through holeOption when the
            // record is deserialized.
            set => _beziehung = VerwandteBeziehung.holeOption(value);
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbBeziehung")]
        public VerwandteBeziehung beziehung
        {
            get => _beziehung;
            set
            {
                _beziehung = value;
                HinweisEigenschaftGeaendert("beziehung");
                // The relationship text depends on beziehung, so bound views must refresh it
                // whenever the relationship changes.
                HinweisEigenschaftGeaendert("bezeichnungBeziehung");
                // Multiples and identical-twin details only apply to siblings; any other
                // relationship resets them to the empty option and false so stale twin data never
                // remains.
                if (!VerwandteBeziehung.istGeschwister(value))
                {
                    // Going through the property setters, not the fields, also raises the change
                    // notices for mehrling, eineiigeZwillinge and bezeichnungBeziehung.
                    mehrling = GeschwisterMehrling.holeOption("");
                    eineiigeZwillinge = false;
                }
            }
        }

        [DataMember(Name = "intern")]
        [Woerterbucheintrag("wbBeziehungIntern")]
        public bool beziehungIntern
        {
            get => _beziehungIntern;
            set => _beziehungIntern = value;
        }

        [DataMember(Name = "mehrling")]
        [Woerterbucheintrag("wbMehrlinge")]
        public string mehrlingSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(_mehrling);
            set => _mehrling = GeschwisterMehrling.holeOption(value);
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMehrlinge")]
        public GeschwisterMehrling mehrling
        {
            get => _mehrling;
            set
            {
                _mehrling = value;
                HinweisEigenschaftGeaendert("mehrling");
                HinweisEigenschaftGeaendert("bezeichnungBeziehung");
            }
        }

        [DataMember(Name = "eineiig")]
        [Woerterbucheintrag("wbEineiig")]
        public int eineiigeZwillingeSrl
        {
            // Stored as an integer flag in the table; the bool property is converted on read and
            // write.
            get => Umrechner.boolToInt(_eineiigeZwillinge);
            set => _eineiigeZwillinge = Umrechner.intToBool(value);
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbEineiig")]
        public bool eineiigeZwillinge
        {
            get => _eineiigeZwillinge;
            set
            {
                _eineiigeZwillinge = value;
                HinweisEigenschaftGeaendert("eineiigeZwillinge");
                HinweisEigenschaftGeaendert("bezeichnungBeziehung");
            }
        }

        /// <summary>
        /// Nachname des Verwandten. Wird ein anderer DPV-Patient als Verwandter eingegeben, so ist das der
        /// Nachname des Verwandten, ansonsten der des Patienten.
        /// </summary>
        [DataMember(Name = "nname")]
        [ZeichenkettenKonvertierung]
        public string nachnamePatient
        {
            get => _nachnamePatient;
            set
            {
                _nachnamePatient = value;
                HinweisEigenschaftGeaendert("nachnamePatient");
            }
        }

        /// <summary>
        /// Vorname des Verwandten. Wird ein anderer DPV-Patient als Verwandter eingegeben, so ist das der
        /// Vorname des Verwandten, ansonsten der des Patienten.
        /// </summary>
        [DataMember(Name = "vname")]
        [ZeichenkettenKonvertierung]
        public string vornamePatient
        {
            get => _vornamePatient;
            set
            {
                _vornamePatient = value;
                HinweisEigenschaftGeaendert("vornamePatient");
            }
        }

        /// <summary>
        /// ist in der Datenbank nicht vorhanden, wird jedoch für die Anzeige gebraucht
        /// das Geschlecht des Patienten als SrlIdent
        /// </summary>
        [DataMember(Name = "p_geschl")]
        public string geschlechtPatientSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(geschlechtPatient);
            set => geschlechtPatient = Geschlecht.holeOption(value);
        }

        /// <summary>
        /// ist in der Datenbank nicht vorhanden, wird jedoch für die Anzeige gebraucht
        /// das Geschlecht des Patienten als Option
        /// </summary>
        public Geschlecht geschlechtPatient
        {
            get => _geschlechtPatient;
            set
            {
                _geschlechtPatient = value;
                HinweisEigenschaftGeaendert("geschlechtPatient");
                // The patient's sex feeds only the reversed wording shown from the patient's side,
                // so that text is refreshed here.
                HinweisEigenschaftGeaendert("bezeichnungBeziehungDPVPatient");
            }
        }

        /// <summary>
        /// der Nachname des Verwandten
        /// </summary>
        [DataMember(Name = "ver_name")]
        [ZeichenkettenKonvertierung]
        public string nachnameVerwandte
        {
            get => _nachnameVerwandte;
            set => _nachnameVerwandte = value;
        }

        /// <summary>
        /// der Vorname des Verwandten
        /// </summary>
        [DataMember(Name = "ver_vornam")]
        [ZeichenkettenKonvertierung]
        public string vornameVerwandte
        {
            get => _vornameVerwandte;
            set => _vornameVerwandte = value;
        }

        /// <summary>
        /// das Geschlecht des Verwandten als SrlIdent
        /// </summary>
        [DataMember(Name = "v_geschl")]
        public string geschlechtVerwandteSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(geschlechtVerwandte);
            set => geschlechtVerwandte = Geschlecht.holeOption(value);
        }

        /// <summary>
        /// das Geschlecht des Verwandten als Option
        /// </summary>
        public Geschlecht geschlechtVerwandte
        {
            get => _geschlechtVerwandte;
            set
            {
                _geschlechtVerwandte = value;
                HinweisEigenschaftGeaendert("geschlechtVerwandte");
                // The relative's sex selects the gendered wording of the relationship, so
                // bezeichnungBeziehung is refreshed.
                HinweisEigenschaftGeaendert("bezeichnungBeziehung");
            }
        }

        /// <summary>
        /// berechnete Eigenschaft, die den Beziehungstext nach dem Geschlecht der eingegebenen Personen ausgibt
        /// </summary>
        [KopierenNichtErlaubt]
        public string bezeichnungBeziehung => VerwandteBeziehung.holeBezeichnungBeziehung(beziehung,
            geschlechtVerwandte, verwendeVerwandtenID, mehrling, eineiigeZwillinge);

        /// <summary>
        /// berechnete Eigenschaft, die den Name des Verwandten mit dem Beziehungstext ausgibt
        /// </summary>
        [KopierenNichtErlaubt]
        public string bezeichnungVerwandterNameMitBeziehung => bezeichnungVerwandterName + "; " + bezeichnungBeziehung;

        /// <summary>
        /// berechnete Eigenschaft, die den Beziehungstext nach dem Geschlecht und des Datensatzes des Patienten ausgibt, also die Richtung wird umgekehrt
        /// </summary>
        [KopierenNichtErlaubt]
        public string bezeichnungBeziehungDPVPatient =>
            VerwandteBeziehung.holeBezeichnungBeziehung(VerwandteBeziehung.invertiereBeziehung(beziehung),
                geschlechtPatient, true, mehrling, eineiigeZwillinge);

        /// <summary>
        /// berechnete Eigenschaft, die die Art des Patienten als Wort zur Ausgabe bestimmt
        /// </summary>
        [KopierenNichtErlaubt]
        public string bezeichnungArtPatient =>
            beziehungIntern ? SprachDateien.ladeZeichenKetten("wbDPVPatientIntern")
                : SprachDateien.ladeZeichenKetten("wbVerwandter");

        /// <summary>
        /// berechente Eigenschaft, die die verkettung von Name und Vorname ausgibt
        /// </summary>
        [KopierenNichtErlaubt]
        public string bezeichnungVerwandterName => nachnameVerwandte + ", " + vornameVerwandte;

        /// <summary>
        /// berechnete Eigenschaft, die einen Hinweis auf die Verwendung der verwandten_id gibt;
        /// wenn verwendeVerwandtenID falsch ist, wird keine verwandtenID verwendet
        /// </summary>
        [KopierenNichtErlaubt]
        public bool verwendeVerwandtenID
        {
            get
            {
                var verw = true;
                // An internal relative whose number equals the patient it is attached to is the
                // patient's own record, so the relationship wording is built without the relative
                // ID.
                if (beziehungIntern && (nrDPVPatient == verwandtenNummer)) verw = false;
                return verw;
            }
        }

        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        public VerwandtePatient()
        {
        }

        /// <summary>
        /// prüft ob der Patient, dessen Nummer übergeben wird, der Verwandte selbst ist.
        /// </summary>
        /// <param name="patientenNummer">Nummer des Patienten, bei dem geprüft wird, ob er Verwandter des aktuellen Patienten ist.</param>
        /// <returns>Boolean, der Auskunft gibt, ob der Patient auch Verwandter ist.</returns>
        public bool istVerwandtschaftsVerhaeltnisGegenrichtung(int patientenNummer)
        {
            // True only for an internal relative whose number equals the given patient, meaning
            // the given patient is the relative in this record.
            return beziehungIntern && patientenNummer == verwandtenNummer;
        }

        /// <summary>
        /// gibt die Funktion für den Abgleich für die Linq-Suche (z.B. doppelte Eingabe) externe verwandten zurück
        /// </summary>
        /// <param name="verwandtePatientPruefung"></param>
        /// <returns></returns>
        public static Func<VerwandtePatient, bool> abgleichVerwandteExtern(VerwandtePatient verwandtePatientPruefung)
        {
            // Duplicate check for external relatives: same stored relationship value and the same
            // last and first name count as the same entry; internal entries never match.
            return
                x =>
                    (!x.beziehungIntern && (x.beziehung.speicherWert == verwandtePatientPruefung.beziehung.speicherWert) &&
                     (x.nachnameVerwandte == verwandtePatientPruefung.nachnameVerwandte) &&
                     (x.vornameVerwandte == verwandtePatientPruefung.vornameVerwandte));
        }

        /// <summary>
        /// gibt die Funktion für den Abgleich für die Linq-Suche (z.B. doppelte Eingabe) interne verwandten zurück
        /// </summary>
        /// <param name="verwandtePatientPruefung"></param>
        /// <returns></returns>
        public static Func<VerwandtePatient, bool> abgleichVerwandteIntern(VerwandtePatient verwandtePatientPruefung)
        {
            // Duplicate check for internal relatives compares only the relative number, so the
            // same patient cannot be added twice regardless of relationship.
            return x => (x.beziehungIntern && (x.verwandtenNummer == verwandtePatientPruefung.verwandtenNummer));
        }

        ///<summary>
        /// lädt die verwandten des Patienten
        /// </summary>
        /// <param name="patnummer"> die Nummer des Patienten</param>
        /// <returns></returns>
        public static VerwandtePatientListe ladeZugehoerigeVerwandten(int patnummer)
        {
            // An empty path is passed on as the data directory of the loader.
            return ladeZugehoerigeVerwandten(patnummer, string.Empty);
        }

        ///<summary>
        /// lädt die verwandten des Patienten
        /// </summary>
        /// <param name="patnummer">die Nummer des Patienten</param>
        /// <param name="pfadMitDaten">der Pfad für den Zugriff auf den Datenbestand</param>
        /// <returns></returns>
        public static VerwandtePatientListe ladeZugehoerigeVerwandten(int patnummer, string pfadMitDaten)
        {
            var lstErgebnis =
                new DatenbehaelterDBF<VerwandtePatientListe, VerwandtePatient>
                {
                    vfpFunktion = VFPPROZEDURLADEZUGEHOERIGEVERWANDTE,
                    xmlDatenVertrag = VerwandtePatient.BEZEICHNUNGXMLALIAS,
                    verzeichnis = pfadMitDaten,
                    patient = patnummer
                }.ladeListe();
            // The loader may return null; the result is then passed back unchanged without
            // sorting.
            if (lstErgebnis != null)
            {
                lstErgebnis.sortiereNachnameVerwandte();
                foreach (var verwandtePatient in lstErgebnis)
                {
                    // The loaded records carry no owning patient number, so it is set here;
                    // verwendeVerwandtenID depends on it.
                    verwandtePatient.nrDPVPatient = patnummer;
                }
            }
            return lstErgebnis;
        }

        /// <summary>
        /// lädt die zugehörigen DPV-Patienten für den Verwandten
        /// </summary>
        /// <param name="verwNr">die Nummer des Verwandten (DPV-Patient)</param>
        /// <returns></returns>
        public static VerwandtePatientListe ladeZugehoerigeDPVPatienten(int verwNr)
        {
            // die Nummer des Patienten (DPV-Person) wird in pat_nr gültig erwartet
            var lstErgebnis =
                new DatenbehaelterDBF<VerwandtePatientListe, VerwandtePatient>
                {
                    vfpFunktion = VerwandtePatient.VFPPROZEDURLADEZUGEHOERIGEDPVPATIENTEN,
                    xmlDatenVertrag = VerwandtePatient.BEZEICHNUNGXMLALIAS,
                    patient = verwNr
                }.ladeListe() ?? new VerwandtePatientListe();
            // Unlike ladeZugehoerigeVerwandten, a null from the loader becomes an empty list.
            lstErgebnis.sortiereNachnamePatient();
            return lstErgebnis;
        }

        /// <summary>
        /// speichert die Liste der verwandten
        /// </summary>
        /// <param name = "patID" > die Patient-ID</param>
        /// <param name = "lstVerwandtePatient" > die Liste der verwandten</param>
        public static void speichereListeVerwandte(int patID, VerwandtePatientListe lstVerwandtePatient)
        {
            // A patient number of -1 saves nothing and returns at once.
            if (patID == -1)
            {
                return;
            }
            try
            {
                new DatenbehaelterDBF<VerwandtePatientListe, VerwandtePatient>
                {
                    xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                    vfpFunktion = "speicherezuordnungverwandte",
                    tabelle = _bezeichnungTabelle,
                    patient = patID
                }.speichereDatensatz(lstVerwandtePatient);
            }
            catch (Exception ex)
            {
                // Save errors are reported to the user and not passed on, so the caller cannot
                // tell whether the save succeeded.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// speichert die verwandten in die Listen
        /// </summary>
        /// <param name="lstVerwandtePatientListe">Liste der verwandten des Patienten</param>
        public static void speichereZugehoerigeDPVPatienten(VerwandtePatientListe lstVerwandtePatientListe)
        {
            new DatenbehaelterDBF<VerwandtePatientListe, VerwandtePatient>
            {
                vfpFunktion = "speichereverwandtenexternkett",
                xmlDatenVertrag = VerwandtePatient.BEZEICHNUNGXMLALIAS,
                tabelle = VerwandtePatient._bezeichnungTabelle
            }.speichereDatensatz(lstVerwandtePatientListe);
        }

        public static void uebernehmeVerwandteAusImport(int patientenummer, string pfadMitDaten, int idVerwandter)
        {
            // The patient number is passed twice as the procedure's first two arguments.
            AufrufProzedur.rufeProzedurAuf("import_routinen", "import_uebernahmeNeueExterneVerwandte", patientenummer, patientenummer, pfadMitDaten,
                idVerwandter);
        }
        /// <summary>
        /// erstellt die Informationen der verwandten, die sich auf die Patienten beziehen
        /// </summary>
        /// <param name="patNr"> DPV-Patientennummer des Verwandten.</param>
        /// <param name="nname">Nachname.</param>
        /// <param name="vname">Vorname.</param>
        /// <param name="geschl">das Geschlecht.</param>
        /// <returns>den Datensatz des Verwandten</returns>
        public static VerwandtePatient setzeDPVPatient(int patNr, string nname, string vname, Geschlecht geschl)
        {
            // Builds the patient side of a link; the relative fields remain unset and
            // beziehungIntern is false.
            return new VerwandtePatient
            {
                patnummer = patNr,
                beziehungIntern = false,
                nachnamePatient = nname,
                vornamePatient = vname,
                geschlechtPatient = geschl
            };
        }

        public static VerwandtePatient setzeDPVPatientMitBeziehung(int patNr, string nname, string vname, Geschlecht geschl, VerwandtePatient verwandtePatient)
        {
            var vp = VerwandtePatient.setzeDPVPatient(patNr, nname, vname, geschl);
            // Relationship is copied before mehrling and eineiigeZwillinge, because setting a
            // non-sibling relationship clears those two; the order keeps the copied twin values.
            vp.beziehung = verwandtePatient.beziehung;
            vp.mehrling = verwandtePatient.mehrling;
            vp.eineiigeZwillinge = verwandtePatient.eineiigeZwillinge;
            return vp;
        }

        /// <summary>
        /// erstellt den Verwandten, der im Datenstamm als Patient vorhanden ist
        /// </summary>
        /// <param name="verwNr">verwandtenNummer bzw. die Nummer des Verwandten (DPV-Patient) </param>
        /// <param name="intern">Boolscher Wert, der Auskunft gibt, ob der Verwandte intern im Datenbestand besteht.</param>
        /// <param name="nname">der Nachname des Verwandten</param>
        /// <param name="vname">der Vorname des Verwandten</param>
        /// <param name="geschl">das Geschlecht des Verwandten</param>
        public static VerwandtePatient setzeDPVPatientAlsVerwandten(int verwNr, bool intern, string nname, string vname,
            Geschlecht geschl)
        {
            return new VerwandtePatient
            {
                verwandtenNummer = verwNr,
                beziehungIntern = intern,
                nachnameVerwandte = nname,
                vornameVerwandte = vname,
                geschlechtVerwandte = geschl
            };
        }

        public static VerwandtePatient aktualisiereObjekt(VerwandtePatient vp)
        {
            // Only forces bound views to recompute the relationship text; null is passed through
            // unchanged.
            vp?.HinweisEigenschaftGeaendert(nameof(vp.bezeichnungBeziehung));
            return vp;
        }
    }
}
