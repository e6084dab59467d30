/*
 * Lists the unit definitions held in an application-wide property and fills the base class's hooks
 * for creating, editing and deleting them by date. The list is read from
 * Application.Current.Properties on every access, so DatensatzLoeschen rewrites that entry before
 * reloading the view model. Two lazily created commands pass a CmdZeigeModulUebersicht to
 * RufeAnderesModulAuf and call AufrufHbA1cNormalbereich.RufeHbA1cNormalbereichAuf.
 */
using System.Collections.Generic;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Konstanten;
using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Client.Suche.ViewModels
{
    public class VmAuswahlEinheitendefinition : VmDatumSonstigeVerwaltungBasis
    {
        private RelayCommand _kommandoUebersicht;
        /// <summary>
        /// Created on first read and cached, so every binding gets the same instance.
        /// </summary>
        public RelayCommand kommandoUebersicht
        {
            get
            {
                if (null == _kommandoUebersicht)
                {
                    _kommandoUebersicht = new RelayCommand(rufeUebersichtAuf);
                }

                return (_kommandoUebersicht);
            }
        }

        private RelayCommand _kommandoHbA1cNormalbereich;
        public RelayCommand kommandoHbA1cNormalbereich
        {
            get
            {
                if (null == _kommandoHbA1cNormalbereich)
                {
                    _kommandoHbA1cNormalbereich = new RelayCommand(hbA1cNormalbereich);
                }

                return (_kommandoHbA1cNormalbereich);
            }
        }

        /// <summary>
        /// Throws InvalidCastException if something other than an EinheitendefinitionListe is
        /// stored under this key.
        /// </summary>
        private EinheitendefinitionListe listeEinheitendefinition
        {
            get { return ((EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]); }
        }

        protected override string quelleVektorMenue
        {
            get { return "vktEinheitendefinition"; }
        }

        protected override string woerterbuchEintragBeschriftungMenue
        {
            get { return "wbEinheitendefinition"; }
        }

        public override Visibility sichtbarkeitHinweise
        {
            get { return Visibility.Visible; }
        }

        public override Visibility sichtbarkeitUebersicht
        {
            get { return Visibility.Visible; }
        }

        public override bool SindAdminrechteFuerAenderungenNotwendig
        {
            get { return true; }
        }

        public VmAuswahlEinheitendefinition()
        {
        }

        /// <summary>
        /// The three names follow the same Mdl, Frm, Mn order as in erstelleKommandoWechselModul.
        /// </summary>
        private void rufeUebersichtAuf()
        {
            RufeAnderesModulAuf(new CmdZeigeModulUebersicht("MdlEinheitendefinitionUebersicht", "FrmEinheitendefinitionUebersicht",
                "MnEinheitendefinitionUebersicht"));
        }

        private void hbA1cNormalbereich()
        {
            AufrufHbA1cNormalbereich.RufeHbA1cNormalbereichAuf();
        }

        protected override CmdZeigeModulBasis erstelleKommandoWechselModul()
        {
            return (new CmdZeigeModulSystemeinstellungen("MdlEinheitendefinition", "FrmEinheitendefinition", "MnEinheitendefinition"));
        }

        /// <summary>
        /// The new definition is seeded with the date holeAktuellstesDatum returns for the current
        /// list and opened in mode neu.
        /// </summary>
        protected override void DatensatzAnlegen()
        {
            rufeAnsichtDatensatzAuf(Einheitendefinition.erstelleNeueEinheitendefinition(listeEinheitendefinition.holeAktuellstesDatum()), AuflistungenEingabemasken.modusBearbeitung.neu);
        }

        /// <summary>
        /// Does nothing without a current record; otherwise it reloads the definition by its date
        /// instead of editing the list entry.
        /// </summary>
        protected override void DatensatzBearbeiten()
        {
            if (null != DatensatzAktuell)
            {
                bool istInBearbeitung;
                Einheitendefinition einheitendefinition = Einheitendefinition.ladeEinheitendefinition(DatensatzAktuell.datumAuswahl, out istInBearbeitung);
                // If the out flag reports the record as in editing, the lock window gets the list
                // entry rather than the reloaded one, and no edit view opens; the cast throws if
                // the entry is not an Einheitendefinition.
                if (istInBearbeitung)
                {
                    AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf((Einheitendefinition)DatensatzAktuell);
                    return;
                }
                rufeAnsichtDatensatzAuf(einheitendefinition, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
            }
        }

        protected override void DatensatzLoeschen()
        {
            try
            {
                if (null != DatensatzAktuell)
                {
                    // This method refuses the standard date; Equals compares the full DateTime
                    // value, time of day included.
                    if (DatensatzAktuell.datumAuswahl.Equals(Sonstige.DATUMSTANDARDEINHEIT))
                    {
                        MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungLoeschenStandarddatum"));
                        return;
                    }

                    // Uses the current culture's short date pattern for the confirmation text.
                    string datum = DatensatzAktuell.datumAuswahl.ToShortDateString();
                    if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEinheitendefinitionLoeschen",
                        datum)) == MessageBoxResult.Yes)
                    {
                        Einheitendefinition.loescheEinheitendefinition((Einheitendefinition)DatensatzAktuell);
                        // Refreshed before ladeViewModelNeu, so any read through
                        // listeEinheitendefinition after the deletion gets the freshly loaded
                        // list.
                        Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition] =
                            Einheitendefinition.ladeEinheitendefinitionen();
                        ladeViewModelNeu();
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Any failure is shown and swallowed; if deletion succeeded but the reload threw,
                // the property still holds the old list.
                Fehlermeldungen.meldungNormal(exc);
            }
        }

        /// <summary>
        /// Copies into a new list, so the base class can alter its list without changing the
        /// application property; the elements are shared references.
        /// </summary>
        protected override List<IDatumAuswahlSonstige> ladeListeElemente()
        {
            List<IDatumAuswahlSonstige> data = new List<IDatumAuswahlSonstige>();
            data.AddRange(listeEinheitendefinition);
            return (data);
        }
    }
}
