/*
 * Backs the nephropathy subform. Its record is the parent's datenUntermaske, cast to Nephropathie.
 * Two commands copy the dialysis date or the transplant date from an earlier exam. Each copy loads
 * the patient's exam terms through a static handler and keeps those passing the earlier-date
 * filter that have the needed date. It then sorts them newest first and copies from the first one.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.SprachenSchalter;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Nephropathie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmNephropathie : VmEingabeUntermaskenBasis
    {
        #region Eigene Membervariablen

        private readonly UrinalbuminScreeningListe _urinalbuminScreening = UrinalbuminScreening.ladeListe();
        private Nephropathie _nephropathie;
        private RelayCommand _kommandoUebernehmeDialyseDatum;
        private RelayCommand _kommandoUebernehmeTransplantationDatum;
        #endregion

        #region Konstruktoren

        public VmNephropathie(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // The cast throws if datenUntermaske holds another type, and a null there leaves the
            // record null.
            nephropathie = (Nephropathie)_vmDatenblattUebergeordnet.datenUntermaske;
        }

        #endregion
        #region Eigene Properties

        public UrinalbuminScreeningListe lstUrinalbuminScreening => _urinalbuminScreening;

        public Nephropathie nephropathie
        {
            get => _nephropathie;
            set =>_nephropathie = value;
        }
        public RelayCommand kommandoUebernehmeDialyseDatum
        {
            get
            {
                if (_kommandoUebernehmeDialyseDatum == null)
                    _kommandoUebernehmeDialyseDatum = new RelayCommand(uebernehmeDialyseDatum, dialyseDatumDarfUebernommenWerden);
                return _kommandoUebernehmeDialyseDatum;
            }
        }

        public RelayCommand kommandoUebernehmeTransplantationDatum
        {
            get
            {
                if (_kommandoUebernehmeTransplantationDatum == null)
                    _kommandoUebernehmeTransplantationDatum = new RelayCommand(uebernehmeTransplantationDatum, transplantationDatumDarfUebernommenWerden);
                return _kommandoUebernehmeTransplantationDatum;
            }
        }
        #endregion
        #region Eigene Methoden
        private void uebernehmeDialyseDatum()
        {
            ladeListeTermineUntermaske();

            // Exams without a dialysis date are dropped, so the copied value is never an empty
            // date.
            filtereDialysedatumBefuellt();
            if (lstDatenUebernahme == null|| lstDatenUebernahme.Count == 0)
            {
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbMeldungUebernahmeNephropathieDatum"), SprachDateien.ladeZeichenKetten("wbDatenKeineVerfuegbar"));
                return;
            }

            // Sorting in descending order puts the most recent qualifying exam at index 0.
            lstDatenUebernahme.sortiereListeDatum(QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.richtungSortierung.Absteigend);
            nephropathie.uebernehmeDialysedatum(lstDatenUebernahme[0].nephropathie);
        }

        private void uebernehmeTransplantationDatum()
        {
            ladeListeTermineUntermaske();

            filtereTransplantationsdatumBefuellt();
            if (lstDatenUebernahme == null || lstDatenUebernahme.Count == 0)
            {
                // Both commands show the same message key when nothing qualifies.
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbMeldungUebernahmeNephropathieDatum"), SprachDateien.ladeZeichenKetten("wbDatenKeineVerfuegbar"));
                return;
            }

            lstDatenUebernahme.sortiereListeDatum(QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.richtungSortierung.Absteigend);
            nephropathie.uebernehmeTransplantationsdatum(lstDatenUebernahme[0].nephropathie);
        }

        public bool dialyseDatumDarfUebernommenWerden()
        {
            // The copy is enabled only for a value that istWertJa accepts.
            return Daten.AuswahlOptionen.Klassen.JaNeinUnbekannt.istWertJa(nephropathie.dialyse);
        }
        private bool transplantationDatumDarfUebernommenWerden()
        {
            return Daten.AuswahlOptionen.Klassen.JaNeinUnbekannt.istWertJa(nephropathie.transplantation);
        }

        #endregion

        #region Untermaske laden
        private void ladeListeTermineUntermaske()
        {
            // This sets the static loader shared with the other subforms before the terms are
            // read, so the Nephropathie data is loaded.
            Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme =Nephropathie.ladeDaten;
            lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet, typeof(Nephropathie), nephropathie.patnummer);

            lstDatenUebernahme =
                lstTermineUntermaske.filtereFruehereTermine(nephropathie.untersuchungsdatum);
        }
        #endregion
        private void filtereDialysedatumBefuellt()
        {
            if (lstDatenUebernahme == null)
                return;

            // For example, if three earlier exams exist and one has a dialysis date, the list
            // shrinks to that one; konvertiereListe turns FindAll's List back into a TerminListe
            // so that sortiereListeDatum can be used on it.
            var filteredList = lstDatenUebernahme.FindAll(t =>
            {
                return t.nephropathie.dialyseDatum.HasValue;
            });
            lstDatenUebernahme = TerminListe.konvertiereListe(filteredList);
        }

        private void filtereTransplantationsdatumBefuellt()
        {
            if (lstDatenUebernahme == null)
                return;

            // This is the same filter as above, but keyed on datumTransplantation.
            var filteredList = lstDatenUebernahme.FindAll(t =>
            {
                return t.nephropathie.datumTransplantation.HasValue;
            });
            lstDatenUebernahme = TerminListe.konvertiereListe(filteredList);
        }

        /// <summary>
        /// This subform makes no checks, so it always reports valid.
        /// </summary>
        public override bool validiereDaten()
        {
            return true;
        }
    }
}
