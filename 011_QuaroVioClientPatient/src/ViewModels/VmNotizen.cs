/*
 * Serves the notes sub-mask: it obtains its Notizen through aktualisiereVM from the parent data
 * sheet and offers two commands. One prints the current note when it holds more than whitespace.
 * The other merges stored notes of the patient with the parent's filled-in Notizen sub-masks and
 * shows them newest first in an overview. If the user confirms that overview, a print of all notes
 * is requested. Both printing paths go through the parent's aufrufPatientennotizen.
 */
using System;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Druck.EreignisAnhaeufung;

using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

using QuaroVio.Mediator.Kommandos;

using QuaroVio.Client.Patient.BasisKlassen;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmNotizen : VmEingabeUntermaskenUnabhaengigBasis
    {
        private Notizen _notizen;
        private RelayCommand _kommandoNotizDrucken;
        private RelayCommand _kommandoAlleNotizen;

        /// <summary>
        /// The setter hands the old date, the new date and the notes object to
        /// setzeUntersuchungsdatum and stores whatever date it returns, then raises the change
        /// notification.
        /// </summary>
        public DateTime? untersuchungsdatumNullable
            {
            get => notizen.untersuchungsdatum;
            set
                {
                notizen.untersuchungsdatum = setzeUntersuchungsdatum(notizen.untersuchungsdatum, value, notizen);
                HinweisEigenschaftGeaendert("untersuchungsdatumNullable");
                }
            }

        public Notizen notizen
            {
            get => _notizen;
            set => _notizen = value;
            }

        public RelayCommand kommandoNotizDrucken
            {
            get
                {
                if (_kommandoNotizDrucken == null)
                    {
                    _kommandoNotizDrucken = new RelayCommand(druckeNotiz);
                    }

                return _kommandoNotizDrucken;
                }
            }

        public RelayCommand kommandoAlleNotizen
            {
            get
                {
                if (_kommandoAlleNotizen == null)
                    {
                    _kommandoAlleNotizen = new RelayCommand(alleAnzeigen);
                    }

                return _kommandoAlleNotizen;
                }
            }

        public VmNotizen(VmDatenblatt vmDatenblattUebergeordnet)
            {
            // This constructor never assigns _vmDatenblattUebergeordnet itself, so the next line
            // reads the value present after aktualisiereVM returns.
            notizen = aktualisiereVM<Notizen>(vmDatenblattUebergeordnet);

            notizen.setzeArt(_vmDatenblattUebergeordnet.verlauf);
            }

        private void druckeNotiz()
            {
            // The second test catches whitespace-only text: "   " passes IsNullOrEmpty, but trims
            // to "", so the information message is shown instead of printing.
            if (!string.IsNullOrEmpty(notizen.notiz) && !string.IsNullOrEmpty(notizen.notiz.Trim()))
                {
                // The selection holds a one-item list with only the current notes object.
                PatientennotizenAuswahl druck = new PatientennotizenAuswahl
                {

                    lstNotizen = new NotizenListe {
                        notizen
                    }

                };

                _vmDatenblattUebergeordnet.aufrufPatientennotizen(druck);

                return;
                }

            MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbNotizKeineVorhanden"));
            }

        private void druckeAlleNotizen()
            {
            // A selection is passed with no note list set, unlike the single-note print.
            _vmDatenblattUebergeordnet.aufrufPatientennotizen(new PatientennotizenAuswahl());
            }

        private void alleAnzeigen()
            {
            // The shared static handler is set to Notizen.ladeDaten right before it is called,
            // because other sub-masks assign their own loaders to the same field.
            BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = Notizen.ladeDaten;

            TerminListe notizTermine = BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme(_vmDatenblattUebergeordnet.patnum);
            notizTermine.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);

            // The cast throws InvalidCastException unless the loader returns a NotizenListe.
            NotizenListe notizenListe = (NotizenListe)notizTermine;

            BasisUntersuchungsdatenPatientListe lstNotiz = _vmDatenblattUebergeordnet.lstDatenUntermasken.filtereDatentyp(typeof(Notizen));

            // Adds the parent's Notizen sub-masks that hold entered data and whose date is not yet
            // in the list. A stored note and an open note on the same day therefore appear once.
            foreach (BasisUntersuchungsdatenPatient notiz in lstNotiz)
                {
                if (notiz.pruefeObDatenEingetragen() && !notizenListe.enthaeltDatum(notiz.untersuchungsdatum))
                    {
                    notizenListe.Add((Notizen)notiz);
                    }
                }

            // Sorting again is needed because the merged entries were appended at the end.
            notizenListe.sortiereDatumAbsteigend();

            VerlaufTabelleListe verlaufTabelleListe = notizenListe.WandleListeUm();

            if (notizenListe == null || notizenListe.Count == 0)
                {
                MeldungInformation.meldung(ZeichenkettenErsetzung.
                    ersetzeZeichenketteBenachrichtigung("wbMeldungNotizenKeineWeiterenVorhanden", _vmDatenblattUebergeordnet.stamm.bezeichnungNameKomplett));

                return;
                }

            // The properties notiz and bezeichnungTelefon are passed by reflection, together with
            // the sub-mask list lstNotiz.
            verlaufTabelleListe.setzeStandardwerte(lstNotiz, typeof(Notizen).GetProperty("notiz"), typeof(Notizen).GetProperty("bezeichnungTelefon"));

            if (AufrufNotizenUebersicht.rufeNotizenUebersichtAuf(verlaufTabelleListe, _vmDatenblattUebergeordnet.stamm.bezeichnungNameGeburtsdatum))
                {
                druckeAlleNotizen();
                }
            }

        /// <summary>
        /// Delegates the whole check to the notes object's own validierung.
        /// </summary>
        public override bool validiereDaten()
            {
            return notizen.validierung();
            }
        }
    }
