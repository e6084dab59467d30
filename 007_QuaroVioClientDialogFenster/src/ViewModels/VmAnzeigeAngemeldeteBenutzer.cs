/*
 * Fetches the list of logged-in users from the login server through a duplex service client and
 * exposes it for display, together with a message showing when it was loaded. The constructor
 * wraps this object in an InstanceContext so the server can call back into it, and then loads the
 * list at once. The refresh command repeats that same load. Each load runs through
 * setzeAktuellAngemeldetenBenutzer, which marks the entry belonging to this application instance.
 * The list setter then records the load time and re-announces the message text that displays it.
 */
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Proxy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmAnzeigeAngemeldeteBenutzer : VmDialogFensterBasis, QuaroVioAnmeldeServerCallback
    {
        #region Felder

        /// <summary>
        /// Context that holds this instance as the callback target; it must exist before the
        /// client, since the client is constructed from it.
        /// </summary>
        private readonly InstanceContext _kontext;
        private readonly QuaroVioAnmeldeServerClient _anmeldeClient;

        private IEnumerable<DPVBenutzer> _listeAngemeldeteBenutzer;
        private DPVBenutzer _selektierterBenuter;

        /// <summary>
        /// Starts at construction time and is overwritten on every list assignment;
        /// textAnzeigeAktiveArbeitsstationen reads it.
        /// </summary>
        private DateTime _zeitpunktLadenBenutzerliste = DateTime.Now;

        private RelayCommand _listeDPVBenutzerAktualisierenKommando;

        #endregion

        #region Eigenschaften

        public IEnumerable<DPVBenutzer> listeAnmgeldeteBenutzer
        {
            get { return _listeAngemeldeteBenutzer; }
            private set
            {
                _listeAngemeldeteBenutzer = value;
                HinweisEigenschaftGeaendert(nameof(listeAnmgeldeteBenutzer));
                // The timestamp is updated before the text change is announced, because the text
                // getter formats this timestamp; in the reverse order, bindings would re-read the
                // previous time.
                _zeitpunktLadenBenutzerliste = DateTime.Now;
                HinweisEigenschaftGeaendert(nameof(textAnzeigeAktiveArbeitsstationen));
            }
        }

        public DPVBenutzer selektierterBenutzer
        {
            get { return _selektierterBenuter; }
            set
            {
                _selektierterBenuter = value;
                HinweisEigenschaftGeaendert(nameof(selektierterBenutzer));
            }
        }

        public string textAnzeigeAktiveArbeitsstationen
        {
            get
            {
                // Formats the load time as 24-hour HH:mm:ss, e.g. 14:05:09, and passes it as the
                // only argument for the resource message.
                return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbMeldungArbeitsstationenAktive",
                        new object[] { _zeitpunktLadenBenutzerliste.ToString("HH:mm:ss") });
            }
        }


        #endregion

        #region Kommandos

        public RelayCommand listeDPVBenutzerAktualisierenKommando
        {
            get
            {
                if (_listeDPVBenutzerAktualisierenKommando == null)
                {
                    _listeDPVBenutzerAktualisierenKommando = new RelayCommand(aktualisiereListeDPVBenutzer);
                }
                return _listeDPVBenutzerAktualisierenKommando;
            }
        }

        #endregion

        #region Konstruktoren

        public VmAnzeigeAngemeldeteBenutzer()
        {
            _kontext = new InstanceContext(this);
            _anmeldeClient = new QuaroVioAnmeldeServerClient(_kontext);

            // Loads synchronously while the view model is being built, so a failing server call
            // surfaces from the constructor.
            setzeListeAngemeldeteBenutzer();
        }

        #endregion

        #region Methoden
        private void setzeListeAngemeldeteBenutzer()

        {
            listeAnmgeldeteBenutzer =
                setzeAktuellAngemeldetenBenutzer(_anmeldeClient.erstelleListeAngemeldeterBenutzer());
        }

        private IEnumerable<DPVBenutzer> setzeAktuellAngemeldetenBenutzer(IEnumerable<DPVBenutzer> listeBenutzer)
        {
            // Requires Application.Current.Properties to hold a Guid under the idAnwendung key,
            // since unboxing a missing entry throws; only the first matching user is marked.
            DPVBenutzer benutzer =
                listeBenutzer.Where(
                        x => x.idDPVInstanz == (Guid)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.idAnwendung])
                    .FirstOrDefault();

            if (benutzer != null)
            {
                benutzer.vorlageAnzeigeAktuellerBenutzer = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeRessource<System.Windows.Controls.ControlTemplate>("vktOk");
            }

            // Returns the received sequence, in which at most one entry gained the marker; with no
            // matching user, nothing is marked.
            return listeBenutzer;
        }

        private void aktualisiereListeDPVBenutzer()
        {
            setzeListeAngemeldeteBenutzer();
        }

        #endregion

        #region CallBackMethoden QuaroVioAnmeldeServerCallback

        /// <summary>
        /// Callback Methode aus QuaroVioAnmeldeServerCallback.
        /// </summary>
        public void uebermittleAktuellVerarbeiteteDatei(AustauschAnmeldungBenachrichtigung benachrichtigung)
        {

        }
        /// <summary>
        /// Callback Methode aus QuaroVioAnmeldeServerCallback.
        /// </summary>
        public void uebermittleNachricht(string dummyNachricht)
        {

        }
        #endregion
    }
}
