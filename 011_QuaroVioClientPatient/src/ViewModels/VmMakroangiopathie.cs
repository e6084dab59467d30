/*
 * Backs the macroangiopathy subform. It binds a Makroangiopathie record along with the Wagner
 * stage and acute ulcer lists. It also manages a photo documentation list that it shares with the
 * parent datasheet view model. Photos are loaded lazily from the parent, and changing the exam
 * date moves their dates too. Opening the photo overview subscribes to a Prism event, whose
 * handler replaces the local list, recomputes FotodokumentationVorhanden and pushes the list back
 * to the parent. validiereDaten copies the photos into the parent's list, and amputation data can
 * be copied from the latest exam returned by the earlier-exam filter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.SprachenSchalter;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.DomainDaten;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using static QuaroVio.Client.Allgemein.PrismBibliothek.PrismObjekte;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Makroangiopathie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;
using Prism.Events;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmMakroangiopathie : VmEingabeUntermaskenUnabhaengigBasis
    {
        #region Eigene Membervariablen

        private Makroangiopathie _makroangiopathie;
        private readonly WagnerStadienListe _lstWagnerStadien = WagnerStadien.ladeListe();
        private UlkusAkutListe _listeUlkusAkut = UlkusAkut.ladeListe();
        /// <summary>
        /// This stays null until holeFotodokuListe loads it from the parent, and it is replaced
        /// wholesale when the photo overview reports back.
        /// </summary>
        private FotodokumentationListe _lstfotodokumentation;
        private RelayCommand _kommandoKeinPathologischerBefund;
        private RelayCommand _kommandoUebernahmeAmputationen;
        private RelayCommand _kommandoFotodokumentation;
        #endregion

        #region Konstruktoren

        public VmMakroangiopathie(VmDatenblatt vmDatenblattUebergeordnet)
        {
            makroangiopathie = aktualisiereVM<Makroangiopathie>(vmDatenblattUebergeordnet);
        }

        #endregion
        #region Eigene Properties
        public WagnerStadienListe lstWagnerStadien => _lstWagnerStadien;
        public UlkusAkutListe listeUlkusAkut => _listeUlkusAkut;

        public Makroangiopathie makroangiopathie
        {
            get => _makroangiopathie;
            set => _makroangiopathie = value;
        }

        public FotodokumentationListe LstFotodokumentation
        {
            get => _lstfotodokumentation;
            set => _lstfotodokumentation = value;
        }

        public DateTime? untersuchungsdatumNullable
        {
            get => makroangiopathie.untersuchungsdatum;
            set
            {
                // The new date is computed first, so the photos can be moved before the record
                // changes; while this runs, untersuchungsdatumNullable still returns the old date.
                var untersuchungsdatumNeu = setzeUntersuchungsdatum(makroangiopathie.untersuchungsdatum, value,
                    makroangiopathie);

                passeDatumFotodokumentationAn(untersuchungsdatumNeu, untersuchungsdatumNullable);
                makroangiopathie.untersuchungsdatum = untersuchungsdatumNeu;
                HinweisEigenschaftGeaendert(nameof(untersuchungsdatumNullable));
            }
        }

        public void aktualisiereFotodokumentation(FotodokumentationAktualisierung fotoEreignisAnhaeufer)
        {
            // The handler unsubscribes itself, so each opening of the overview yields one update;
            // rufeFotodokumentationAuf subscribes again the next time.
            eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierung>>().Unsubscribe(aktualisiereFotodokumentation);
            // The event's entries are copied into a fresh list instead of adopting the event's
            // list object.
            LstFotodokumentation = new FotodokumentationListe();
            LstFotodokumentation.AddRange(fotoEreignisAnhaeufer.LstFotodokumentation);
            // The flag is true only if at least one non-deleted photo remains in the new list.
            makroangiopathie.FotodokumentationVorhanden = istFotodokumentationVorhanden();
            //Zuordnungen die definitiv entfernt sind/werden müssen entfernt werden

            _vmDatenblattUebergeordnet.entferneZuordnungenFotodoku(LstFotodokumentation);
            //Aktualisieren/Speichern im DatenblattViewmodell
            _vmDatenblattUebergeordnet.AktualisiereListeFotodokumentation(LstFotodokumentation);
        }

        public RelayCommand kommandoKeinPathologischerBefund
        {
            get
            {
                if (_kommandoKeinPathologischerBefund == null)
                    _kommandoKeinPathologischerBefund = new RelayCommand(setzeKeinPathologischerBefund);
                return _kommandoKeinPathologischerBefund;
            }
        }

        public RelayCommand kommandoUebernahmeAmputationen
        {
            get
            {
                if (_kommandoUebernahmeAmputationen == null)
                    _kommandoUebernahmeAmputationen = new RelayCommand(uebernehmeAmputationen);
                return _kommandoUebernahmeAmputationen;
            }
        }

        public RelayCommand kommandoFotodokumentation
        {
            get
            {
                if (_kommandoFotodokumentation == null)
                    _kommandoFotodokumentation = new RelayCommand(rufeFotodokumentationAuf);
                return _kommandoFotodokumentation;
            }
        }
        #endregion
        #region Eigene Methoden

        private void setzeKeinPathologischerBefund()
        {
            makroangiopathie.setzeKeinPathologischerBefund();
        }
        private void uebernehmeAmputationen()
        {
            ladeListeTermineUntermaske();
            // If there is no earlier exam, an information message is shown and nothing is copied.
            if (lstDatenUebernahme == null || lstDatenUebernahme.Count == 0)
            {
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbMeldungUebernahmeAmputationen"), SprachDateien.ladeZeichenKetten("wbDatenKeineVerfuegbar"));
                return;
            }

            // The sort is descending by date, so index 0 is the most recent of the earlier exams;
            // with two of them, the later one is copied.
            lstDatenUebernahme.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);
            makroangiopathie.uebernehmeAmputationen(lstDatenUebernahme[0].makroangiopathie);
        }

        private void rufeFotodokumentationAuf()
        {
            //vom Aggregator das Event abonnieren
            eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierung>>()
                .Unsubscribe(aktualisiereFotodokumentation);
            // Removing the handler before adding it keeps this view model to one subscription,
            // even when the command is clicked repeatedly.
            eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierung>>()
                .Subscribe(aktualisiereFotodokumentation);

            //Fotos holen                    
            holeFotodokuListe();

            // A failure while opening the overview is reported through Fehlermeldungen rather than
            // thrown, and the subscription made above stays in place.
            try
            {
                //Untermodul aufrufen
                RufeAnderesModulAufGenerisch(
                    new CmdZeigeModulEingabeWeitere("MdlFotodokumentationUebersicht", "FrmFotodokumentationUebersicht",
                        "MnFotodokumentationUebersicht"),
                    new FotodokumentationAuswahl(_vmDatenblattUebergeordnet.stamm,
                        makroangiopathie.untersuchungsdatum, LstFotodokumentation), "FrmDatenblatt", "MnDatenblatt",
                    _vmUebergeordnet);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private void holeFotodokuListe()
        {
            // The list loads only when there is no local one, so edits returned from the overview
            // are not overwritten; it is looked up by datumOriginal, not by the edited
            // untersuchungsdatum.
            if (LstFotodokumentation == null)
                LstFotodokumentation =
                    _vmDatenblattUebergeordnet.LadeUndSetzeFotodokusZuUntersuchungsdatum(makroangiopathie
                        .datumOriginal);

            // The flag is refreshed on every call, even when the list was already loaded.
            makroangiopathie.FotodokumentationVorhanden = istFotodokumentationVorhanden();
        }



        private void passeDatumFotodokumentationAn(DateTime datumNeu, DateTime? datumAlt)
        {
            // This loads on demand; if the parent still supplies no list, no photo dates are
            // changed.
            if (LstFotodokumentation == null)
                holeFotodokuListe();

            if (LstFotodokumentation != null)
                LstFotodokumentation.AendereDatumFotodokumentation(datumNeu);
        }

        private bool istFotodokumentationVorhanden()
        {
            if (LstFotodokumentation == null) return false;
            // Deleted entries are ignored, so a list that holds only deleted photos counts as
            // having none.
            if (LstFotodokumentation.FiltereNichtGeloeschte().Count == 0) return false;
            return true;
        }

        #endregion

        #region Untermaske laden
        private void ladeListeTermineUntermaske()
        {
            // The handler is a static field on the shared base type and other subforms set their
            // own, so it must be set right before the term list is loaded.
            Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme =
                Makroangiopathie.ladeDaten;
            lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet,
                typeof(Makroangiopathie), makroangiopathie.patnummer);

            // The candidates are narrowed by filtereFruehereTermine against this record's exam
            // date.
            lstDatenUebernahme =
                lstTermineUntermaske.filtereFruehereTermine(makroangiopathie.untersuchungsdatum);
        }
        #endregion

        public override bool validiereDaten()
        {
            //////////////////////////////////////////////////////////////////////////////
            // Die Zuordnung des Bildes wird hier gemacht!
            //////////////////////////////////////////////////////////////////////////////
            if (LstFotodokumentation != null)
            {
                // Each loaded photo is handed to the parent's list through FuegeHinzu, and
                // validation still always succeeds.
                foreach (Fotodokumentation foto in LstFotodokumentation)
                {
                    _vmDatenblattUebergeordnet.Lstfotodokumentation.FuegeHinzu(foto);
                }
            }
            return true;
        }

    }
}
