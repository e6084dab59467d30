/*
 * Drives the grid dialog for per-year patient counts by plugging Patientenzahlen loading, copying,
 * creation, deletion and saving into the hooks of VmDataGridBearbeitenBasis. Before a record is
 * added or edited, the year choice list is rebuilt from all years. The rebuild removes the year of
 * Sonstige.AKTUELLESDATUM and every year that already has a record, except that the edited record
 * keeps its own year. Deleting asks for confirmation first. Both deleting and a successful save
 * end by calling initialisiere again.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Konstanten;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Listen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten;
using QuaroVio.Daten.Funktionen.Kopierer;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmPatientenzahlen : VmDataGridBearbeitenBasis
    {
        #region Membervariablen

        /// <summary>
        /// Null until FiltereListeJahr first runs; after that it is replaced by a new list on every
        /// call.
        /// </summary>
        private JahrSWEETListe _listeJahrePatientenzahlenGefiltert;

        #endregion

        #region Konstruktor

        public VmPatientenzahlen() : base()
        {
            initialisiere();
        }

        #endregion

        #region Eigenschaften

        public override string beschriftungTitel => ladeZeichenKetten("wbPatientenBehandeltProJahr");

        public override string quelleVektor => "vktPatientenGruppe";

        // Membervariablen
        private readonly JahrSWEETListe _listeJahrePatientenzahlen = JahrSWEET.ladeListe();

        #endregion

        #region Öffentliche Routinen

        /// <summary>
        /// Has no setter, so FiltereListeJahr announces the change itself after replacing the
        /// field.
        /// </summary>
        public JahrSWEETListe ListeJahrePatientenzahlenGefiltert
        {
            get => _listeJahrePatientenzahlenGefiltert;
        }

        #endregion

        #region Routinen

        /// <summary>
        /// Builds a fresh copy, so the full year list stays untouched for later calls.
        /// </summary>
        private void FiltereListeJahr()
        {
            _listeJahrePatientenzahlenGefiltert = new JahrSWEETListe();
            _listeJahrePatientenzahlenGefiltert.AddRange(_listeJahrePatientenzahlen);

            // Drops the entry whose long label equals the year number of Sonstige.AKTUELLESDATUM.
            _listeJahrePatientenzahlenGefiltert.Remove(_listeJahrePatientenzahlenGefiltert.Where(x => x.bezeichnungLang == Sonstige.AKTUELLESDATUM.Year.ToString()).FirstOrDefault());

            // Removes every year that already has a record, so no year can be chosen twice. When
            // editing, the loop skips the record whose year matches datensatzBearbeitung, so that
            // year stays selectable. For example, with records for two years, adding removes both,
            // while editing one of them removes only the other.
            foreach (Patientenzahlen angabeVorhanden in listeDaten)
            {
                // im Bearbeiten ist vorhandene Angabe Auswahl-Vorgabe beibehalten
                if (_modusBearbeitung == AuflistungenEingabemasken.modusBearbeitung.bearbeiten && (datensatzBearbeitung as Patientenzahlen).JahrPatientenzahlen.bezeichnungLang == angabeVorhanden.JahrPatientenzahlen.bezeichnungLang) continue;

                // Entries are matched by bezeichnungLang, not by object identity.
                _listeJahrePatientenzahlenGefiltert.Remove(_listeJahrePatientenzahlenGefiltert.Where(x => x.bezeichnungLang == angabeVorhanden.JahrPatientenzahlen.bezeichnungLang).FirstOrDefault());
            }

            HinweisEigenschaftGeaendert(nameof(ListeJahrePatientenzahlenGefiltert));
        }

        protected override string textBeschriftungButton => "wbPatientenzahlen";

        protected override List<BasisEingabe> ladeDaten()
        {
            // Loads all records and exposes them as the base type the grid works with.
            return Patientenzahlen.ladeDaten().Cast<BasisEingabe>().ToList();
        }

        protected override BasisEingabe erstelleKopieSelektiertesElement()
        {
            // Returns a copy made by BasisDatenKopierer rather than the selected object itself.
            return BasisDatenKopierer.erstelleKopie<Patientenzahlen>(datensatzSelektiert);
        }

        protected override BasisEingabe erstelleNeuenDatensatz()
        {
            return new Patientenzahlen();
        }

        protected override void datensatzAnlegenPost()
        {
            // FiltereListeJahr reads datensatzBearbeitung and _modusBearbeitung, so both must be
            // set before this hook runs.
            FiltereListeJahr();
            setzeValidierungErlaubt();
        }

        protected override void datensatzBearbeitenPost()
        {
            FiltereListeJahr();
            setzeValidierungErlaubt();
        }

        protected override void datensatzBearbeitenZusatzPost()
        {
            // Unlike the other two hooks, this one leaves the year list unchanged.
            setzeValidierungErlaubt();
        }

        protected override void setzeValidierungErlaubt()
        {
            datensatzBearbeitung.validierungErlaubt = true;
        }


        /// <summary>
        /// The message text is built with the record's JahrSrl. No is the default button, and any
        /// answer other than Yes aborts without deleting.
        /// </summary>
        protected override void loescheDatensatz()
        {
            Patientenzahlen angabe = datensatzSelektiert as Patientenzahlen;

            if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungPatientenzahlenLoeschen", angabe.JahrSrl.ToString()), "",
                MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) != MessageBoxResult.Yes) return;

            // Angabe löschen
            Patientenzahlen.loescheDatensatz(angabe);
            initialisiere();
        }

        protected override void initialisiere()
        {
            base.initialisiere();
          
        }

        /// <summary>
        /// Returns without writing when the plausibility check fails; otherwise it passes the
        /// current mode to SpeichereDaten.
        /// </summary>
        protected override void speichereDaten()
        {
            Patientenzahlen angabe = datensatzBearbeitung as Patientenzahlen;

            // Plausibilität prüfen
            if (!angabe.plausibilitaetspruefung()) return;

            // Daten in Datenbank schreiben
            Patientenzahlen.SpeichereDaten(angabe, _modusBearbeitung);

            initialisiere();
        }

        #endregion
    }
}
