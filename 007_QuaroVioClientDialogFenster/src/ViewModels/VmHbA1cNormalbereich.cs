/*
 * Maintains the table of HbA1c normal ranges, each valid from a date, through the shared data grid
 * edit base class. The base class drives loading, copying, creating, saving and deleting through
 * the overrides here. A chosen calculation direction is written into the record being edited.
 * Before saving, the record's own plausibility check runs first, then a check that its valid-from
 * date is not used twice. Saving or deleting reloads everything through initialisiere, which also
 * clears the direction.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Kultur;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using QuaroVio.Daten.Funktionen.Kopierer;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Pflege des HbA1c-Normalbereichs
    /// https://visualstudiomagazin.de/Artikel/2019/02/MVVM-mit-Prism-Teil7
    /// Klasse wird für die Pflege der Tabelle aus der Tabelle HbA1cNormalbereich heraus aufgerufen.
    /// </summary>
    public class VmHbA1cNormalbereich : BasisKlassen.VmDataGridBearbeitenBerechtigungenBasis
    {
        /// <summary>
        /// Holds the option picked in the view; the record itself keeps only the mapped enum value.
        /// </summary>
        private HbA1cNormalbereichRichtungBerechnung _richtungBerechnung;

        public HbA1cNormalbereichRichtungBerechnung richtungBerechnung
        {
            get => _richtungBerechnung;
            set
            {
                _richtungBerechnung = value;
                HinweisEigenschaftGeaendert(nameof(richtungBerechnung));
                // Die gewählte Richtung geht an den bearbeiteten Datensatz, dessen Berechnung sie liest (speicherwert 2 = aus dem Normalbereich)
                if (value != null && datensatzBearbeitung is HbA1cNormalbereich normalbereich)
                    normalbereich.enumRichtungBerechnung = value.speicherWert == HbA1cNormalbereichRichtungBerechnung.RICHTUNGBERECHNUNGAUSNORMALBEREICH
                        ? AuflistungenEinheitendefinition.richtungBerechnung.berechnungAusNormalbereich : AuflistungenEinheitendefinition.richtungBerechnung.berechnungVonNormalbereich;
            }
        }

        public override string beschriftungTitel
        {
            get { return SprachDateien.ladeZeichenKetten("wbHbA1cNormalbereich"); }
        }

        public override string quelleVektor
        {
            get
            {
                return "vktHba1cBewertung";
            }
        }

        protected override string textBeschriftungButton
        {
            get
            {
                return "wbHbA1cNormalbereich";
            }
        }

        /// <summary>
        /// Umgebungsvariablen initialisieren
        /// </summary>
        public VmHbA1cNormalbereich()
        {
            initialisiere();
        }

        /// <summary>
        /// Pflichtfeldprüfung des Datums des Normalbereich von HbA1c
        /// </summary>
        private bool plausibilitaetspruefungDatum()
        {
            // A typed copy of the loaded rows is built so the date lookup can run on the HbA1c
            // list type.
            HbA1cNormalbereichListe liste = new HbA1cNormalbereichListe();
            liste.AddRange(listeDaten.Cast<HbA1cNormalbereich>());

            HbA1cNormalbereich hba1cnb = datensatzBearbeitung as HbA1cNormalbereich;

            // Prüfung auf mehrfache Anlage/Änderung auf eine Datum
            if (_modusBearbeitung == AuflistungenEingabemasken.modusBearbeitung.neu)
            {
                // In new mode any existing row with the same valid-from date is a duplicate.
                if (liste.enthaeltDatum(hba1cnb.gueltigAb))
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumDoppelt"));
                    return false;
                }
            }

            if (_modusBearbeitung == AuflistungenEingabemasken.modusBearbeitung.bearbeiten)
            {
                // The loaded rows still contain the edited record under its original date, so the
                // search runs only when the date changed. Example: keeping 1 January passes;
                // moving it to a date another row has raises the warning.
                if (!hba1cnb.datumOriginal.Equals(hba1cnb.gueltigAb))
                {
                    if (liste.enthaeltDatum(hba1cnb.gueltigAb))
                    {
                        MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumDoppelt"));
                        return false;
                    }
                }
            }

            return true;
        }

        protected override List<BasisEingabe> ladeDaten()
        {
            // Every loaded row is projected to the base type the grid base class works with.
            return (from h in HbA1cNormalbereich.ladeDaten() select (BasisEingabe)h).ToList();
        }

        protected override BasisEingabe erstelleKopieSelektiertesElement()
        {
            return BasisDatenKopierer.erstelleKopie<HbA1cNormalbereich>(datensatzSelektiert);
        }

        protected override BasisEingabe erstelleNeuenDatensatz()
        {
            // A new record starts as valid from today.
            return new HbA1cNormalbereich(DateTime.Today);
        }

        /// <summary>
        /// Richtung "von" setzen
        /// </summary>
        protected override void datensatzAnlegenPost()
        {
            // Resetting the option through the property also writes the matching direction into
            // the new record.
            richtungBerechnung = HbA1cNormalbereichRichtungBerechnung.holeOptionRichtungVon();
            setzeValidierungErlaubt();
        }

        protected override void datensatzBearbeitenZusatzPost()
        {
            setzeValidierungErlaubt();
        }

        /// <summary>
        /// Richtung "von" setzen
        /// </summary>
        protected override void datensatzBearbeitenPost()
        {
            // Editing also resets the option to the same "von" option, and the setter writes the
            // mapped direction into the edited record.
            richtungBerechnung = HbA1cNormalbereichRichtungBerechnung.holeOptionRichtungVon();
            setzeValidierungErlaubt();
        }

        protected override void setzeValidierungErlaubt()
        {
            datensatzBearbeitung.validierungErlaubt = true;
        }

        /// <summary>
        /// Löschen des selektierten Datensatzes
        /// </summary>
        protected override void loescheDatensatz()
        {
            HbA1cNormalbereich hbA1CNormalbereich = datensatzSelektiert as HbA1cNormalbereich;

            // The row dated with the standard unit date can't be deleted; the method returns after
            // a warning.
            if (hbA1CNormalbereich.gueltigAb.Equals(Konstanten.Sonstige.DATUMSTANDARDEINHEIT))
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungLoeschenStandarddatum"));
                return;
            }

            // The question defaults to No, and only an explicit Yes deletes the row and reloads
            // the table.
            if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungNormalbereichHbA1cLoeschen",
                    new object[] { hbA1CNormalbereich.gueltigAb.ToShortDateString() }),
                    string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                HbA1cNormalbereich.loescheDaten(hbA1CNormalbereich);
                initialisiere();
            }
        }

        protected override void initialisiere()
        {
            base.initialisiere();

            // Runs after the base reload, so no direction stays selected between edits.
            richtungBerechnung = null;
        }

        protected override void speichereDaten()
        {
            HbA1cNormalbereich hbA1CNormalbereich = datensatzBearbeitung as HbA1cNormalbereich;

            // The date check runs only after the record passes its own check, so only one warning
            // appears at a time.
            if (hbA1CNormalbereich.plausibilitaetspruefung())
            {
                if (plausibilitaetspruefungDatum())
                {
                    HbA1cNormalbereich.speichereDaten(hbA1CNormalbereich, _modusBearbeitung);
                    initialisiere();
                }
            }
        }
    }
}
