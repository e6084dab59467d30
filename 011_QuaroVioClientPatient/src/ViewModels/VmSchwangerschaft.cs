/*
 * Backs the pregnancy input form. Four option lists are loaded when each instance is created and
 * exposed read-only for binding, and the Schwangerschaft record comes from the parent data sheet
 * view model at construction. Writes to the examination date go through setzeUntersuchungsdatum
 * and then raise a change notification. Validation accepts any state.
 */
using System;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Schwangerschaft;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Untermasken_Patient;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Allgemein.Hilfsfunktionen;
using Ribbons = System.Windows.Controls.Ribbon;
using static QuaroVio.Client.Patient.ViewModels.VmDatenblatt;
using QuaroVio.Allgemein.Proxy.Intern;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmSchwangerschaft : VmEingabeUntermaskenUnabhaengigBasis
    {
        /// <summary>
        /// Readonly field initializers run before the constructor body, so each list is loaded once
        /// per instance and never replaced.
        /// </summary>
        private readonly SchwangerschaftEndeListe _schwangerschaftsende = SchwangerschaftEnde.ladeListe();

        public SchwangerschaftEndeListe schwangerschaftsende => _schwangerschaftsende;

        private readonly SchwangerschaftFehlbildungListe _schwangerschaftFehlbildung = SchwangerschaftFehlbildung.ladeListe();

        public SchwangerschaftFehlbildungListe lstFehlbildungen => _schwangerschaftFehlbildung;

        private readonly SchwangerschaftArtGeburtListe _schwangerschaftGeburtsart = SchwangerschaftArtGeburt.ladeListe();

        public SchwangerschaftArtGeburtListe schwangerschaftGeburtsart => _schwangerschaftGeburtsart;

        private readonly SchwangerschaftEntbindungsterminListe _schwangerschaftEntbindungsTermin =
            SchwangerschaftEntbindungstermin.ladeListe();

        public SchwangerschaftEntbindungsterminListe schwangerschaftEntbindungsTermin => _schwangerschaftEntbindungsTermin;
        public DateTime? untersuchungsdatumNullable
        {
            // Reads the record directly, so schwangerschaft must be set before the binding reads
            // this.
            get { return schwangerschaft.untersuchungsdatum; }
            set
            {
                // The helper's return value is stored, not value itself, so the stored date can
                // differ from what the binding sent.
                schwangerschaft.untersuchungsdatum = setzeUntersuchungsdatum(schwangerschaft.untersuchungsdatum, value, this.schwangerschaft);
                // Raised after the store, so listeners reading the getter see the stored result.
                HinweisEigenschaftGeaendert(nameof(untersuchungsdatumNullable));
            }
        }

        private Schwangerschaft _schwangerschaft;

        public Schwangerschaft schwangerschaft
        {
            get => _schwangerschaft;
            // Unlike untersuchungsdatumNullable, this setter raises no notification.
            set => _schwangerschaft = value;
        }

        public VmSchwangerschaft(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // Every record-backed property depends on this assignment.
            this.schwangerschaft = aktualisiereVM<Schwangerschaft>(vmDatenblattUebergeordnet);
        }

        public override bool validiereDaten()
        {
            // Returns true whatever the record holds.
            return true;
        }
    }
}
