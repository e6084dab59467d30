/*
 * Edits a list of free-schema entries that are told apart by their time of day. Three objects are
 * involved: an input object for the form, the selected list entry, and freiesSchema, which is the
 * first list entry or a new empty one. The summary properties (preparation, total calories, total
 * units, SmartPen, deviating dose) read and write freiesSchema, and each setter also passes the
 * value to the matching aktualisiere method of the list. The add command checks the input and
 * rejects duplicate times. It then adds a copy of the input, starts a fresh input and rebuilds the
 * list. The edit command loads a copy of the selected entry into the input and sets a flag that
 * disables edit and delete until an add succeeds. Dropdown lists for both insulin kinds are loaded
 * once when the view model is created.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Kontext;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;

using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;
using System;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// ViewModel der Untermaske für das Freie Schema.
    /// </summary>
    public class VmFreiesSchema : VmEingabeUntermaskenBasis
    {
        #region Definition Eigenschaften

        /// <summary>
        /// Dropdown content for the delayed insulin types, loaded once at field initialisation.
        /// </summary>
        public InsulinTypVerzoegertListe insulinVerzoegert
        {
            get
            {
                return _insulinVerzoegert;
            }
        }

        /// <summary>
        /// Dropdown content for the clear insulin types, loaded once at field initialisation.
        /// </summary>
        public InsulinTypKlarListe insulinKlar
        {
            get
            {
                return _insulinKlar;
            }
        }

        /// <summary>
        /// Liste der Freien Schemata.
        /// </summary>
        public FreiesSchemaListe lstFreiesSchema
        {
            get
            {
                return _lstFreiesSchema;
            }
            set
            {
                _lstFreiesSchema = value;
                // Setting this property raises the change notice, and aktualisiereListe relies on
                // that to replace the list shown.
                HinweisEigenschaftGeaendert("lstFreiesSchema");
            }
        }

        /// <summary>
        /// Eingabe FreiesSchema.
        /// </summary>
        public FreiesSchema freiesSchemaEingabe
        {
            get
            {
                return _freiesSchemaEingabe;
            }
            set
            {
                _freiesSchemaEingabe = value;
                HinweisEigenschaftGeaendert("freiesSchemaEingabe");
            }
        }

        /// <summary>
        /// Selektiertes Schema der Liste.
        /// </summary>
        public FreiesSchema freiesSchemaSelektiert
        {
            get
            {
                return _freiesSchemaSelektiert;
            }
            set
            {
                _freiesSchemaSelektiert = value;
                // Edit and delete are enabled or disabled through darfAusgewaehltWerden, which
                // reads this value.
                HinweisEigenschaftGeaendert("freiesSchemaSelektiert");
            }
        }

        /// <summary>
        /// Ernährungseinheit.
        /// </summary>
        public Einheit ernaehrungseinheit
        {
            get
            {
                return _ernaehrungseinheit;
            }
            set
            {
                _ernaehrungseinheit = value;
                // The unit is also written into the current input object, so freiesSchemaEingabe
                // must already exist. The constructor creates it first for this reason.
                freiesSchemaEingabe.ernaehrungseinheit = ernaehrungseinheit;
                HinweisEigenschaftGeaendert("ernaehrungseinheit");
            }
        }

        /// <summary>
        /// Freies Schema.
        /// </summary>
        public FreiesSchema freiesSchema
        {
            get
            {
                return _freiesSchema;
            }
            set
            {
                _freiesSchema = value;
                HinweisEigenschaftGeaendert("freiesSchema");
            }
        }

        /// <summary>
        /// Insulinpraeparat.
        /// </summary>
        public String insulinpraeparat
        {
            get
            {
                // Reads through freiesSchema, which initialisiereVM sets so it is never null after
                // construction.
                return freiesSchema.insulinpraeparat;
            }
            set
            {
                freiesSchema.insulinpraeparat = value;
                HinweisEigenschaftGeaendert("insulinpraeparat");
                // After storing the value, the preparation is passed to the list. The four
                // properties below follow the same pattern for their own values.
                lstFreiesSchema.aktualisierePraeparat(insulinpraeparat);
            }
        }

        /// <summary>
        /// Gesamtkalorien.
        /// </summary>
        public int gesamtkalorien
        {
            get
            {
                return freiesSchema.gesamtkalorien;
            }
            set
            {
                freiesSchema.gesamtkalorien = value;
                HinweisEigenschaftGeaendert("gesamtkalorien");
                lstFreiesSchema.aktualisiereGesamtkalorien(gesamtkalorien);
            }
        }

        /// <summary>
        /// Gesamteinheiten.
        /// </summary>
        public Double gesamteinheiten
        {
            get
            {
                return freiesSchema.gesamteinheiten;
            }
            set
            {
                freiesSchema.gesamteinheiten = value;
                HinweisEigenschaftGeaendert("gesamteinheiten");
                // This setter also runs from aktualisiereVM, so the recomputed total reaches the
                // list each time the list is rebuilt.
                lstFreiesSchema.aktualisiereGesamternaehrung(gesamteinheiten);
            }
        }

        /// <summary>
        /// Smartpen.
        /// </summary>
        public Boolean SmartPen
        {
            get
            {
                return freiesSchema.SmartPen;
            }
            set
            {
                freiesSchema.SmartPen = value;
                HinweisEigenschaftGeaendert("SmartPen");
                lstFreiesSchema.aktualisiereSmartPen(SmartPen);
            }
        }

        /// <summary>
        /// Durchschnittlich Abweichende Insulindosis.
        /// </summary>
        public Double durchschnittlichAbweichendeInsulindosis
        {
            get
            {
                return freiesSchema.durchschnittlichAbweichendeInsulindosis;
            }
            set
            {
                freiesSchema.durchschnittlichAbweichendeInsulindosis = value;
                HinweisEigenschaftGeaendert("durchschnittlichAbweichendeInsulindosis");
                lstFreiesSchema.aktualisiereDurchschnittlichAbweichendeInsulindosis(durchschnittlichAbweichendeInsulindosis);
            }
        }

        /// <summary>
        /// Einheitendefinition.
        /// </summary>
        public Einheitendefinition einheitendefinition
        {
            get
            {
                return _einheitendefinition;
            }
            set
            {
                _einheitendefinition = value;
                HinweisEigenschaftGeaendert("einheitendefinition");
            }
        }

        /// <summary>
        /// Untersuchungsdatum.
        /// </summary>
        public DateTime untersuchungsdatum
        {
            get
            {
                return _untersuchungsdatum;
            }
            set
            {
                // This date has no change notice. It is read when an entry is added and set on the
                // input.
                _untersuchungsdatum = value;
            }
        }

        /// <summary>
        /// Kommando fuer die Neuanlage des Freien Schemas.
        /// </summary>
        public RelayCommand kommandoFreiesSchemaNeu
        {
            get
            {
                // Commands are created on first access and then reused.
                if (_kommandoFreiesSchemaNeu == null)
                {
                    _kommandoFreiesSchemaNeu = new RelayCommand(fuegeFreiesSchemaHinzu);
                }
                return _kommandoFreiesSchemaNeu;
            }
        }

        /// <summary>
        /// Kommando fuer das Bearbeiten des Freien Schemas.
        /// </summary>
        public RelayCommand kommandoFreiesSchemaBearbeiten
        {
            get
            {
                if (_kommandoFreiesSchemaBearbeiten == null)
                {
                    // Edit and delete share one predicate: a selection must exist and no edit may
                    // be in progress.
                    _kommandoFreiesSchemaBearbeiten = new RelayCommand(bearbeiteFreiesSchema, darfAusgewaehltWerden);
                }
                return _kommandoFreiesSchemaBearbeiten;
            }
        }

        /// <summary>
        /// Kommando fuer das Löschen des Freien Schemas.
        /// </summary>
        public RelayCommand kommandoFreiesSchemaLoeschen
        {
            get
            {
                if (_kommandoFreiesSchemaLoeschen == null)
                {
                    _kommandoFreiesSchemaLoeschen = new RelayCommand(loescheFreiesSchema, darfAusgewaehltWerden);
                }
                return _kommandoFreiesSchemaLoeschen;
            }
        }

        #endregion Definition Eigenschaften

        #region Attribute

        private readonly InsulinTypVerzoegertListe _insulinVerzoegert = InsulinTypVerzoegert.ladeListe();

        private readonly InsulinTypKlarListe _insulinKlar = InsulinTypKlar.ladeListe();

        /// <summary>
        /// Liste der Freien Schemata.
        /// </summary>
        private FreiesSchemaListe _lstFreiesSchema;

        /// <summary>
        /// Eingabe FreiesSchema.
        /// </summary>
        private FreiesSchema _freiesSchemaEingabe;

        /// <summary>
        /// Selektiertes Schema der Liste.
        /// </summary>
        private FreiesSchema _freiesSchemaSelektiert;

        /// <summary>
        /// Ernährungseinheit.
        /// </summary>
        private Einheit _ernaehrungseinheit;

        /// <summary>
        /// Freies Schema.
        /// </summary>
        private FreiesSchema _freiesSchema;

        /// <summary>
        /// Einheitendefinition
        /// </summary>
        private Einheitendefinition _einheitendefinition;

        /// <summary>
        /// Untersuchungsdatum.
        /// </summary>
        private DateTime _untersuchungsdatum;

        /// <summary>
        /// Kommando fuer die Neuanlage des Freien Schemas.
        /// </summary>
        private RelayCommand _kommandoFreiesSchemaNeu;

        /// <summary>
        /// Kommando fuer das Bearbeiten des Freien Schemas.
        /// </summary>
        private RelayCommand _kommandoFreiesSchemaBearbeiten;

        /// <summary>
        /// Kommando fuer das Löschen des Freien Schemas.
        /// </summary>
        private RelayCommand _kommandoFreiesSchemaLoeschen;

        /// <summary>
        /// Controllvariable: Wenn true wird gerade ein Schema bearbeitet.
        /// </summary>
        private Boolean _schemaWirdBearbeitet;

        /// <summary>
        /// Uhrzeit des bearbeiteten Schemas vor der Bearbeitung.
        /// </summary>
        private String _uhrzeitVorBearbeitung;

        #endregion Attribute

        /// <summary>
        /// Konstruktor der Klasse.
        /// </summary>
        public VmFreiesSchema(FreiesSchemaListe freiesSchemaListe, VmDatenblatt vmDatenblattUebergeordnet)
        {
            // The order matters. The input object must exist before anything can set the unit, and
            // the list must be assigned before initialisiereVM reads its first entry.
            erstelleNeuesObjektEingabe();
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            lstFreiesSchema = freiesSchemaListe;
            // The list prepares its examination date and time before the view model picks
            // freiesSchema from it.
            lstFreiesSchema.setzeUntersuchungsdatumUhrzeit();
            initialisiereVM();
        }

        /// <summary>
        /// Fuegt dem Freiem Schema ein neues Freie Schema hinzu.
        /// </summary>
        private void fuegeFreiesSchemaHinzu()
        {
            // The check may change the input, because a missing time is set to "00:00" before
            // validation.
            if (!hinzufuegenMoeglich())
            {
                return;
            }

            freiesSchemaEingabe.setzeUntersuchungsdatumFreiesSchema(untersuchungsdatum);

            if (_schemaWirdBearbeitet)
            {
                // While editing, a changed time that another entry already has is refused; an
                // unchanged time never counts as a duplicate. The old entry is then removed and
                // re-added from the input, so the original date and time are kept.
                if (freiesSchemaEingabe.uhrzeit != _uhrzeitVorBearbeitung && lstFreiesSchema.enthaeltEintrag(freiesSchemaEingabe.uhrzeit))
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungUhrzeitDoppelt"));
                    return;
                }
                lstFreiesSchema.loescheEintrag(freiesSchemaEingabe);
            }
            else
            {
                // A new entry whose time already exists is refused with a warning, and the input
                // stays as typed. For example, if "08:00" exists, a second "08:00" is not added.
                if (lstFreiesSchema.enthaeltEintrag(freiesSchemaEingabe.uhrzeit))
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungUhrzeitDoppelt"));
                    return;
                }

                // Only new entries get their schema date and the original date and time from the
                // current values. An edited entry brings these values along from the copy made in
                // bearbeiteFreiesSchema.
                freiesSchemaEingabe.datumFreiesSchema = untersuchungsdatum;
                freiesSchemaEingabe.datumOriginal = freiesSchemaEingabe.untersuchungsdatum;
                freiesSchemaEingabe.uhrzeitOriginal = freiesSchemaEingabe.uhrzeit;
            }

            // A copy of the input is added rather than the input itself, so the new input created
            // next is not linked to the list entry. The edit flag is cleared only on this success
            // path; an early return leaves edit and delete disabled.
            lstFreiesSchema.fuegeHinzu(BasisDatenKopierer.erstelleKopie<FreiesSchema>(freiesSchemaEingabe, new FreiesSchema(false)));
            erstelleNeuesObjektEingabe();
            aktualisiereListe();
            _schemaWirdBearbeitet = false;
        }

        /// <summary>
        /// Ändert den Status des Freien Schemas in - Bearbeiten -.
        /// </summary>
        private void bearbeiteFreiesSchema()
        {
            _schemaWirdBearbeitet = true;
            // The form edits a copy, so the selected entry in the list stays unchanged until the
            // edit is added again.
            freiesSchemaEingabe = BasisDatenKopierer.erstelleKopie<FreiesSchema>(freiesSchemaSelektiert, new FreiesSchema(false));
            freiesSchemaEingabe.berechnungAktiv = true;
            // The time before editing is remembered, so keeping the same time is not treated as a
            // duplicate.
            _uhrzeitVorBearbeitung = freiesSchemaEingabe.uhrzeit;
        }

        /// <summary>
        /// Loescht ein Freies Schema.
        /// </summary>
        private void loescheFreiesSchema()

        {
            // Removes the selected entry and rebuilds the list only when the user answers Yes. Any
            // other answer changes nothing.
            if (MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungLoeschenEintrag")).Equals(System.Windows.MessageBoxResult.Yes))
            {
                lstFreiesSchema.Remove(freiesSchemaSelektiert);
                aktualisiereListe();
            }
        }

        protected bool darfAusgewaehltWerden()
        {
            // For example, with no selection it returns false, and with a selection during an edit
            // it also returns false.
            return freiesSchemaSelektiert != null && !_schemaWirdBearbeitet;
        }

        /// <summary>
        /// Aktualisiert die Darstellung der Freien Schemata in der ListBox.
        /// </summary>
        private void aktualisiereListe()
        {
            // The list is replaced by the result of kopiereListe, and the property setter raises
            // the change notice. aktualisiereVM then recomputes the total units, and all five
            // summary values are passed again to the new list.
            lstFreiesSchema = lstFreiesSchema.kopiereListe();
            aktualisiereVM();
            lstFreiesSchema.aktualisiereDurchschnittlichAbweichendeInsulindosis(durchschnittlichAbweichendeInsulindosis);
            lstFreiesSchema.aktualisiereGesamternaehrung(gesamteinheiten);
            lstFreiesSchema.aktualisiereGesamtkalorien(gesamtkalorien);
            lstFreiesSchema.aktualisiereSmartPen(SmartPen);
            lstFreiesSchema.aktualisierePraeparat(insulinpraeparat);
        }

        /// <summary>
        /// Initialisuert das Freie Schema, sobald die maske geladen wurde.
        /// </summary>
        public void initialisiereVM()
        {
            // A new empty schema is used when the list is empty, so the summary properties always
            // have an object to read and write.
            freiesSchema = new FreiesSchema();
            if (lstFreiesSchema.Count > 0)
            {
                // With entries present, the first one supplies the summary values shown in the
                // form.
                freiesSchema = lstFreiesSchema[0];
            }
        }

        public void aktualisiereVM()
        {
            // Assigning through the property stores the total on freiesSchema, raises the notice
            // and passes the total to the list.
            gesamteinheiten = lstFreiesSchema.berechneGesamtErnaehrung();
        }

        /// <summary>
        /// Prüft ob Freies Schema vollständig ist.
        /// </summary>
        private bool hinzufuegenMoeglich()
        {
            // An input without a time is stored at "00:00" and is checked for duplicates under
            // that time.
            if (freiesSchemaEingabe.uhrzeit == null)
            {
                freiesSchemaEingabe.uhrzeit = "00:00";
            }
            if (!freiesSchemaEingabe.pruefeObWerteInEingabefelderEingetragen())
            {
                // Missing field values show a warning. If the completeness check below fails, it
                // returns false without a message from this method.
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungWerteFehlend"), SprachDateien.ladeZeichenKetten("wbMeldungEintraegeZuWenig"));
                return false;
            }
            if (!freiesSchemaEingabe.pruefeVollstaendigkeitFreiesSchema())
            {
                return false;
            }
            return true;
        }

        private void erstelleNeuesObjektEingabe()
        {
            // Each new input takes over the current nutrition unit.
            freiesSchemaEingabe = new FreiesSchema { ernaehrungseinheit = ernaehrungseinheit };
        }

        /// <summary>
        /// Validierungsmethode der Basisklasse wird überschrieben. Validierung ist aktuell nicht notwendig; wird immer wahr gesetzt.
        /// </summary>
        /// <returns>Ergebnis der Gesamtvalidierung (immer wahr).</returns>
        public override bool validiereDaten()
        {
            return true;
        }

        /// <summary>
        /// Anzeige eines Kontextmenüs (für zeitabhängige Schemata) im Datenblatt anfordern.
        /// </summary>
        protected override void fuehreAnzeigeKontextMenueAus()
        {
            // Without a parent data sheet, the request is ignored.
            if (_vmDatenblattUebergeordnet == null)
            {
                return;
            }

            // Passes the parameter carried by the context-menu command on to the parent data
            // sheet.
            _vmDatenblattUebergeordnet.zeigeKontextmenueAn(kommandoAnzeigeKontextMenue.uebergabeParameter);
        }
    }
}
