/*
 * Base view model for proxy settings dialogs. It holds a ProxyEinstellungen object and builds the
 * hint text from two subclass-supplied dictionary keys placed around a shared administrator note.
 * It offers a connection test command that is enabled only while the proxy details are filled in.
 * Accepting the settings first moves focus. It then requires both the subclass check
 * PruefeEingaben and the settings' own validation to pass before it optionally persists the
 * settings and sets dialogErgebnis to true.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenProxy;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.NetzwerkKommunikation;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System;
using System.Net;
using System.Windows;
using System.Windows.Input;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public abstract class VmAngabenProxyBasis : VmDialogFensterEingabeBasis
    {
        /// <summary>
        /// Resolved once per instance when the field initializer runs, which is before the
        /// constructor body; TextHinweis places it between the two subclass sentences.
        /// </summary>
        protected string _hinweisBasis = ladeZeichenKetten("wbProxyeinstellungenHinweisAdministrator");
        private ProxyEinstellungen _einstellungenProxy;
        private AnzeigeProxyEinstellungen _artAnzeige;
        private RelayCommand _kommandoVerbindungTesten;

        public VmAngabenProxyBasis(AnzeigeProxyEinstellungen artAnzeige)
        {
            ArtAnzeige = artAnzeige;
        }

        public abstract string HinweisErsterSatzWoerterbuch { get; }
        public abstract string HinweisZusatzWoerterbuch { get; }
        public ProxyEinstellungen einstellungenProxy
        {
            get
            {
                return _einstellungenProxy;
            }
            set
            {
                _einstellungenProxy = value;
                HinweisEigenschaftGeaendert(nameof(einstellungenProxy));
            }
        }
        public AnzeigeProxyEinstellungen ArtAnzeige
        {
            get
            {
                return _artAnzeige;
            }
            set
            {
                _artAnzeige = value;
                HinweisEigenschaftGeaendert(nameof(ArtAnzeige));
            }
        }
        public string TextHinweis
        {
            get
            {
                // The three parts are joined with single spaces. For example, if the first key
                // yields "A." and the addition key yields "C.", the result is "A. <administrator
                // note> C.".
                return ladeZeichenKetten(HinweisErsterSatzWoerterbuch) + " " + _hinweisBasis + " " + ladeZeichenKetten(HinweisZusatzWoerterbuch);
            }
        }
        public RelayCommand KommandoVerbindungTesten
        {
            get
            {
                // Created on first access and then reused, so every binding gets the same command
                // instance.
                if (_kommandoVerbindungTesten == null)
                    _kommandoVerbindungTesten = new RelayCommand(TesteVerbindungProxyeinstellungen, TestProxyeinstellungenErlaubt);
                return _kommandoVerbindungTesten;
            }
        }
        public abstract Visibility SichtbarkeitEMailAdresse { get; }
        private void TesteVerbindungProxyeinstellungen()
        {
            // If erstelleProxy returns null, the test ends silently with no message.
            WebProxy proxy = einstellungenProxy.erstelleProxy();
            if (proxy == null)
                return;
            // PruefeVerbindungInternet returns its bool directly, so the wait cursor stays for the
            // whole blocking check and is reset afterwards.
            Mouse.SetCursor(Cursors.Wait);
            bool IstVerbindungMoeglich = KommunikationDPVHomepage.PruefeVerbindungInternet(proxy);
            Mouse.SetCursor(Cursors.Arrow);
            if (IstVerbindungMoeglich)
                MeldungInformation.meldung(ladeZeichenKetten("wbMeldungInternetzugriffMitProxyMoeglich"));
            else
                MeldungStop.meldung(ladeZeichenKetten("wbMeldungInternetzugriffMitProxyNichtMoeglich"));
        }
        public bool TestProxyeinstellungenErlaubt()
        {
            // This is the can-execute check of the test command. It dereferences
            // einstellungenProxy, so that property must be set before the command is queried.
            return einstellungenProxy.SindAngabenProxyBefuellt;
        }
        protected void uebernehmeProxyEinstellungen(bool speichereDaten)
        {
            verschiebeFokus();
            // The && short-circuits, so ValidiereProxyeinstellungen runs only when PruefeEingaben
            // returns true. If either check fails, nothing is saved and dialogErgebnis is left
            // unchanged.
            if (PruefeEingaben() && einstellungenProxy.ValidiereProxyeinstellungen())
            {
                // With false, the settings are only accepted and not passed to
                // speichereProxyEinstellungen.
                if (speichereDaten)
                    ProxyEinstellungen.speichereProxyEinstellungen(einstellungenProxy);
                dialogErgebnis = true;
            }
        }
        protected override void speichereDaten()
        {
            // The inherited save command always passes true here, so that path persists the
            // settings.
            uebernehmeProxyEinstellungen(true);
        }
        protected abstract Boolean PruefeEingaben();
    }
}
