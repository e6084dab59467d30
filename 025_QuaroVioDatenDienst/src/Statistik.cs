/*
 * WCF session service that runs a statistics calculation through the dpvdatenzugriff COM component
 * on a background worker and streams its interim messages to clients. A client calls
 * setzePfadSignatur and statistikAbonnieren first. berechneStatistik then prepares a local private
 * MSMQ queue and starts the worker, and ueberblickStatistik pumps queue messages into the static
 * StatistikBerechnungEreignis until the run ends or is aborted. The event, the running and abort
 * flags and the queue are static, so every subscribed session receives every pumped message. Each
 * subscriber forwards to its own callback channel and unsubscribes once that channel fails.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Austausch;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Messaging;
using QuaroVio.DatenKontrakt;
using QuaroVio.DatenDienst.DienstFunktionen;
using dpvdatenzugriff;

namespace QuaroVio.DatenDienst
{
    /// <summary>
    /// PerSession gives each client its own instance with its own callback and worker. Multiple
    /// lets abbruchStatistik run while ueberblickStatistik is still blocking on the same instance.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Statistik : IStatistik
    {

        #region Variablen

        /// <summary>
        /// Set together with StatistikHandler in statistikAbonnieren, so it is in place before the
        /// handler can be called.
        /// </summary>
        private IStatistikRueckruf ServiceCallback;
        public delegate void StatistikBerechnungEventHandler(object sender, StatistikDienstErgeignisArgument e);
        public static event StatistikBerechnungEventHandler StatistikBerechnungEreignis;
        /// <summary>
        /// Kept per instance so that statistikAbbestellen removes exactly the handler this session
        /// added. Before subscribing it is null, and removing null leaves the event unchanged.
        /// </summary>
        private StatistikBerechnungEventHandler StatistikHandler;
        /// <summary>
        /// Static and shared by all sessions. berechneStatistik sets it, worker completion clears
        /// it, and pruefeStatistik and the pump loop read it.
        /// </summary>
        public static bool berechnungLaeuft = false;
        /// <summary>
        /// Static abort request that the pump loop reads. abbruchStatistik sets it and
        /// berechneStatistik resets it.
        /// </summary>
        public static bool abbruch = false;
        private readonly System.ComponentModel.BackgroundWorker _statistikArbeiter;
        private Signatur _signaturBerechnung;
        private dpvdatenzugriff.dpvdatenzugriff _dpvZugriff;
        public dpvdatenzugriff.dpvdatenzugriff dpvZugriff
        {
            get { return _dpvZugriff; }
            set { _dpvZugriff = value; }
        }
        /// <summary>
        /// Local private queue. Its name goes to the COM component as the output path, and the pump
        /// loop reads from it.
        /// </summary>
        private const string NAMEDPVNACHRICHTENSCHLANGE = @".\Private$\DPVSTATISTIKQUEUE";
        private static OperationContext _aktuellerKontext;
        private static MessageQueue _dpvNachrichtenSchlange;
        public static long zaehler = 0;
        public static double rueckgabe = 0;

        #endregion


        #region Construktor
        public Statistik()
        {
            // Each instance has its own worker. DoWork runs the COM calculation on a pool thread,
            // and RunWorkerCompleted releases the component afterwards.
            _statistikArbeiter = new System.ComponentModel.BackgroundWorker();
            _statistikArbeiter.DoWork += statistikArbeiterStarteArbeit;
            _statistikArbeiter.RunWorkerCompleted += statistikArbeiterBeendeArbeit;
        }
        #endregion

        #region Eventhandling
        /// <summary>
        /// Leitet die Ergebnisse aus der COM Schnittstelle weiter an den Client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VeroeffentlicheStatistikBenachrichtigung(object sender, StatistikDienstErgeignisArgument e)
        {
            AustauschStatistikBenachrichtigung elementBerechnung = new AustauschStatistikBenachrichtigung();
            elementBerechnung.fortschritt = e.fortschritt;
            elementBerechnung.kategorie = e.kategorie;
            elementBerechnung.nachricht = e.nachricht;
            elementBerechnung.nachrichtArt = e.nachrichtArt;
            // Sends only over an Opened channel. A closed channel or a failed send unsubscribes
            // this session, so later messages skip it.
            if (((ICommunicationObject)ServiceCallback).State == CommunicationState.Opened)
            {
                try
                {
                    ServiceCallback.SendeNachricht(elementBerechnung);
                }
                catch (Exception ex)
                {
                    //Message konnte nicht gesendet werden - Verbindung auflösen
                    Fehlermeldungen.meldungNormal(ex);
                    statistikAbbestellen();
                }
            }
            else
            {
                statistikAbbestellen();
            }
        }

        private void statistikArbeiterBeendeArbeit(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Shuts the COM server down and releases the runtime wrapper before clearing the
            // field. Clearing berechnungLaeuft last ends the pump loop in ueberblickStatistik.
            dpvZugriff.BeendeComServer();
            // ReleaseComObject throws ArgumentException for objects that are not COM objects,
            // which is why this check comes first.
            if (Marshal.IsComObject(dpvZugriff))
            {
                Marshal.ReleaseComObject(dpvZugriff);
            }
            dpvZugriff = null;
            berechnungLaeuft = false;
        }

        private void statistikArbeiterStarteArbeit(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // A new COM object is created for each run and is released again in
            // statistikArbeiterBeendeArbeit.
            dpvZugriff = new dpvdatenzugriff.dpvdatenzugriff();
            dpvZugriff.StarteComServer();
            // Points the component at the signature folder below DirectoryPath plus
            // Datenbank\Daten. setzePfadSignatur must have been called first; otherwise
            // _signaturBerechnung is null and this call throws.
            dpvZugriff.setzesignaturpfad(Konfiguration.ladeEinstellung("DirectoryPath") + "Datenbank\\Daten", _signaturBerechnung.HoleOrdnerSignatur());
            // Queue name and filter are held in object variables because the COM method takes both
            // by reference.
            object pfadNeu = NAMEDPVNACHRICHTENSCHLANGE;
            object filterParameter = e.Argument.ToString();
            // Blocks the worker thread for the whole calculation. Interim results reach clients
            // only through the queue.
            dpvZugriff.statistik(ref pfadNeu, ref filterParameter);
        }

        #endregion

        #region „Public“-Methoden
        public void statistikAbonnieren()
        {
            // Needs an active WCF operation context, so it only works during a service call.
            ServiceCallback = OperationContext.Current.GetCallbackChannel<IStatistikRueckruf>();
            StatistikHandler = VeroeffentlicheStatistikBenachrichtigung;
            StatistikBerechnungEreignis += StatistikHandler;
        }

        public void statistikAbbestellen()
        {
            StatistikBerechnungEreignis -= StatistikHandler;
        }

        /// <summary>
        /// Reads the shared static flag, so it returns true while any session's calculation is
        /// running.
        /// </summary>
        public bool pruefeStatistik()
        {
            return berechnungLaeuft;
        }

        public void berechneStatistik(string filter)
        {
            // Set before the queue setup so that pruefeStatistik and the pump loop already see a
            // running calculation. abbruch is reset so that an earlier abort does not end the new
            // run at once.
            berechnungLaeuft = true;
            abbruch = false;
            // ohne Nachrichtenschlange (Mono hat kein MSMQ) läuft die Berechnung ohne Zwischenstände
            try
            {
                // Creates the queue on first use and otherwise opens it. It grants full control to
                // the accounts from Benutzerrechte.ladeBenutzerJeder and purges old messages, so a
                // new run starts with an empty queue.
                if (!MessageQueue.Exists(NAMEDPVNACHRICHTENSCHLANGE))
                {
                    _dpvNachrichtenSchlange = MessageQueue.Create(NAMEDPVNACHRICHTENSCHLANGE);
                }
                else
                {
                    _dpvNachrichtenSchlange = new MessageQueue(NAMEDPVNACHRICHTENSCHLANGE);
                }
                _dpvNachrichtenSchlange.SetPermissions(Benutzerrechte.ladeBenutzerJeder(), MessageQueueAccessRights.FullControl);
                _dpvNachrichtenSchlange.Purge();
            }
            catch (Exception ex)
            {
                // Queue errors are only traced, so the calculation still starts.
                System.Diagnostics.Trace.WriteLine(ex);
            }
            // The filter reaches DoWork as e.Argument. RunWorkerAsync throws
            // InvalidOperationException if this instance's worker is still busy.
            _statistikArbeiter.RunWorkerAsync(filter);
        }

        public void abbruchStatistik()
        {
            // Records an abort only while a calculation runs. The pump loop sees the flag on its
            // next check, which can take up to the 45 second receive timeout.
            if (berechnungLaeuft)
            {
                abbruch = true;
            }
        }

        public void ueberblickStatistik()
        {
            try
            {
                _aktuellerKontext = OperationContext.Current;
                // Loops until an abort is requested or the worker clears berechnungLaeuft. Because
                // each Receive waits at most 45 seconds, the end of a run is noticed within that
                // time.
                while (!abbruch && berechnungLaeuft)
                {
                    Message ladeNachricht = null;
                    try
                    {
                        ladeNachricht = _dpvNachrichtenSchlange.Receive(new TimeSpan(0, 0, 45));
                    }
                    catch (MessageQueueException mEx)
                    {
                        // A timeout only means that no message has arrived yet and stays silent.
                        // Other queue errors are reported, and the loop carries on.
                        if (mEx.MessageQueueErrorCode != MessageQueueErrorCode.IOTimeout)
                        {
                            Fehlermeldungen.meldungNormal(mEx);
                        }
                    }
                    if (ladeNachricht != null)
                    {
                        // The body is decoded with ActiveXMessageFormatter and then read as text.
                        ladeNachricht.Formatter = new ActiveXMessageFormatter();
                        string nachrichtMitFehler = ladeNachricht.Body.ToString();
                        StatistikDienstErgeignisArgument ergebnis = new StatistikDienstErgeignisArgument();
                        // The label names an artNachricht member. An unknown label makes
                        // Enum.Parse throw, which ends the method through the outer catch.
                        ergebnis.nachrichtArt = (AuflistungenStatistik.artNachricht)Enum.Parse(typeof(AuflistungenStatistik.artNachricht), ladeNachricht.Label);
                        switch (ergebnis.nachrichtArt)
                        {
                            case AuflistungenStatistik.artNachricht.nachrichtunter:
                            case AuflistungenStatistik.artNachricht.benachrichtigung:
                                ergebnis.nachricht = nachrichtMitFehler;
                                break;
                            case AuflistungenStatistik.artNachricht.fortschritt:
                                ergebnis.fortschritt = Convert.ToDouble(nachrichtMitFehler);
                                break;
                            // A body of "3" sets kategorie to 3. Kinds without a case leave every
                            // field except nachrichtArt at its default.
                            case AuflistungenStatistik.artNachricht.kategoriefertig:
                                ergebnis.kategorie = Convert.ToInt32(nachrichtMitFehler);
                                break;
                        }
                        // Raised on this thread for every subscribed session, and each handler
                        // forwards to its own client.
                        StatistikBerechnungEreignis?.Invoke(this, ergebnis);
                    }
                }
                // Reached when the loop ends normally. The queue is closed and deleted, so the
                // next berechneStatistik creates it again.
                _dpvNachrichtenSchlange.Close();
                MessageQueue.Delete(NAMEDPVNACHRICHTENSCHLANGE);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Must be called before berechneStatistik, because the worker builds its data path from
        /// this signature.
        /// </summary>
        public void setzePfadSignatur(Signatur signatur)
        {
            this._signaturBerechnung = signatur;
        }
        #endregion
    }
}
