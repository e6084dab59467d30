/*
 * Lists Strukturqualitaet entries by date, newest first, and fills in the hooks of
 * VmDatumSonstigeVerwaltungBasis to create, edit and delete them. A new entry is dated today and
 * carries the dates already listed and the facility signature from the application properties.
 * Creating and editing both open the entry through rufeAnsichtDatensatzAuf, differing only in the
 * mode. Deleting asks for confirmation with the entry's date and then reloads the list. Cancelling
 * input runs the base handling and then publishes an AufrufStrukturqualitaetExportBenchmarking
 * event.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten.Strukturqualitaet;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace QuaroVio.Client.Suche.ViewModels
{
    public class VmAuswahlStrukturqualitaet : VmDatumSonstigeVerwaltungBasis
    {
        protected override string quelleVektorMenue
        {
            get
            {
                return "vktAbzeichen";
            }
        }

        protected override string woerterbuchEintragBeschriftungMenue
        {
            get
            {
                return "wbStrukturQualitaet";
            }
        }

        /// <summary>
        /// Both the hints area and the overview area are hidden for this selection.
        /// </summary>
        public override Visibility sichtbarkeitHinweise
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        public override Visibility sichtbarkeitUebersicht
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Entries can be changed here without administrator rights.
        /// </summary>
        public override bool SindAdminrechteFuerAenderungenNotwendig => false;

        public VmAuswahlStrukturqualitaet() : base()
        {
        }

        protected override CmdZeigeModulBasis erstelleKommandoWechselModul()
        {
            return new CmdZeigeModulEingabeWeitere("MdlStrukturqualitaet", "FrmStrukturqualitaet", "MnStrukturqualitaet");
        }

        protected override void DatensatzAnlegen()
        {
            Strukturqualitaet datensatz;
            datensatz = new Strukturqualitaet();
            datensatz.datumStrukturqualitaet = DateTime.Today;
            // The new record gets the date of every entry currently listed, taken from
            // listeAuswahlSonstige.
            datensatz.listeBestehendeTermine = listeAuswahlSonstige.Select(x => x.datumAuswahl).ToList();
            // Application.Properties returns null for a missing key, which the cast passes on as
            // null; a stored value of another type makes the cast throw.
            datensatz.signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
            rufeAnsichtDatensatzAuf(datensatz, AuflistungenEingabemasken.modusBearbeitung.neu);
        }

        protected override void DatensatzBearbeiten()
        {
            // Without a selected entry the command does nothing.
            if (DatensatzAktuell != null)
            {
                rufeAnsichtDatensatzAuf(DatensatzAktuell, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
            }
        }

        protected override void DatensatzLoeschen()
        {
            try
            {
                if (DatensatzAktuell != null)
                {
                    string DatumStrukturqualitaetsstring;
                    // The date is formatted with the current culture's short date pattern and
                    // inserted into the confirmation text.
                    DatumStrukturqualitaetsstring = DatensatzAktuell.datumAuswahl.ToShortDateString();
                    if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungStrukturqualitaetLoeschen", new object[] { DatumStrukturqualitaetsstring })) == MessageBoxResult.Yes)
                    {
                        // The cast holds for items loaded by ladeListeElemente. A failing cast or
                        // delete ends up in the catch block and is reported.
                        Strukturqualitaet.loescheStrukturqualitaet(((Strukturqualitaet)(DatensatzAktuell)));
                        // Reloading removes the deleted entry from the displayed list.
                        ladeViewModelNeu();
                    }
                }
            }
            catch (Exception aex)
            {
                Fehlermeldungen.meldungNormal(aex);
            }
        }

        protected override List<IDatumAuswahlSonstige> ladeListeElemente()
        {
            StrukturqualitaetListe Strukturqualitaetsliste;
            Strukturqualitaetsliste = Strukturqualitaet.ladeListeStrukturqualitaet();
            List<IDatumAuswahlSonstige> listeVerwaltenSonstige;
            listeVerwaltenSonstige = new List<IDatumAuswahlSonstige>();
            // Sorting descending by datumStrukturqualitaet puts this year's entries ahead of last
            // year's, so the newest entry is first.
            listeVerwaltenSonstige.AddRange(from x in Strukturqualitaetsliste
                                            orderby x.datumStrukturqualitaet descending
                                            select x);
            return listeVerwaltenSonstige;
        }

        protected override void eingabeAbbrechen()
        {
            base.eingabeAbbrechen();
            // The event is published only after the base cancellation has run.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AufrufStrukturqualitaetExportBenchmarking>>().Publish(new AufrufStrukturqualitaetExportBenchmarking());
        }
    }
}
