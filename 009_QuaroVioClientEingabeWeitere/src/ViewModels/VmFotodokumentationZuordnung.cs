/*
 * Lets the user pick one photo documentation entry and assign it to the right or left foot. A
 * FotodokumentationZuFuss message, handled only once, supplies the patient, examination date,
 * master data, full list and side, and may preselect an already assigned entry. Assigning
 * publishes the chosen entry with the side and then follows the cancel path, which always
 * publishes the full list back as FotodokumentationAktualisierung before the module closes.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using Prism.Events;
using System;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    /// <summary>
    /// Das ViewModel für die <b>Zuordnung einer Fotodokumentation zu einem Fuß</b>.
    /// </summary>
    public class VmFotodokumentationZuordnung : VmFotodokumentationVerwaltungBasis
    {
        /// <summary>
        /// The foot side taken from the incoming message. It is passed back unchanged together with
        /// the chosen entry.
        /// </summary>
        private AuflistungenAllgemein.rechtsLinks _rechtsLinks;

        /// <summary>
        /// Die Eigenschaft gibt an, ob der Button für die Zuordnung eines Fotos angezeigt werden soll.
        /// </summary>
        public override System.Windows.Visibility ButtonZuordnungSichtbar
        {
            get { return System.Windows.Visibility.Visible; }
        }

        #region Kommandos

        private RelayCommand _kommandoZuordnen;

        /// <summary>
        /// Das Kommando <b>Foto zuordnen</b>.
        /// </summary>
        public RelayCommand KommandoFotoZuordnen
        {
            get
            {
                if (_kommandoZuordnen == null)
                {
                    // IstDatensatzAusgewaehlt controls whether the command can run, so it stays
                    // disabled until an entry is selected.
                    _kommandoZuordnen = new RelayCommand(ordneFotodkumentationZu, IstDatensatzAusgewaehlt);
                }
                return _kommandoZuordnen;
            }
        }

        #endregion

        /// <summary>
        /// Initialisierung der Klasse, erstellt die Listen und lädt die entsprechenden Inhalte.
        /// </summary>
        public VmFotodokumentationZuordnung()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationZuFuss>>().Subscribe(beimUebergebenZugeordneteFotodoku);
        }

        private void beimUebergebenZugeordneteFotodoku(FotodokumentationZuFuss fotodokuZuordnung)
        {
            // Unsubscribing first means only the first FotodokumentationZuFuss after construction
            // fills this instance.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationZuFuss>>().Unsubscribe(beimUebergebenZugeordneteFotodoku);
            _patnummer = fotodokuZuordnung.Stamm.patnummer;
            _untersuchungsdatum = fotodokuZuordnung.Untersuchungsdatum;
            // The notification for AnzeigeUntersuchungsdatum follows right after
            // _untersuchungsdatum changes, so the displayed date shows the new value.
            HinweisEigenschaftGeaendert("AnzeigeUntersuchungsdatum");
            _stamm = fotodokuZuordnung.Stamm;
            LstfotodokumentationAlle = fotodokuZuordnung.LstFotodokumentation;
            _rechtsLinks = fotodokuZuordnung.RechtsLinks;
            // LstfotodokumentationAlle must be assigned before aktualisiereListe, because the
            // lookup below searches LstfotodokumentationAnzeige.
            aktualisiereListe();
            // An ID of 0 means nothing is assigned yet, so no lookup is done.
            if (fotodokuZuordnung.IDFotodokuZugeordnet != 0)
            {
                DatensatzAktuell = LstfotodokumentationAnzeige.HoleFotodokumentation(fotodokuZuordnung.IDFotodokuZugeordnet);
            }
            // This also covers a nonzero ID that HoleFotodokumentation does not find in the
            // displayed list.
            if (DatensatzAktuell == null)
            {
                setzeAktuelleFotodokumentation();
            }
        }

        #region Methoden

        private void ordneFotodkumentationZu()
        {
            try
            {
                PubSubEvent<FotodokumentationZuordnung> ereignis = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationZuordnung>>();
                FotodokumentationZuordnung uebergabeObjekt = new FotodokumentationZuordnung(DatensatzAktuell, _rechtsLinks);
                ereignis.Publish(uebergabeObjekt);

                // The cancel path runs after the assignment is published, so the full list is
                // published as well before the module closes.
                eingabeAbbrechen();
            }
            catch (Exception ausnahme)
            {
                // On an exception, only Fehlermeldungen reports it and the module stays open.
                Fehlermeldungen.meldungNormal(ausnahme);
            }
        }

        /// <summary>
        /// Das Kommando <b>Eingabe abbrechen</b>.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            // The full list is published on every close of this view, whether or not an entry was
            // assigned.
            PubSubEvent<FotodokumentationAktualisierung> ereignis = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierung>>();
            FotodokumentationAktualisierung uebergabeObjekt = new FotodokumentationAktualisierung(LstfotodokumentationAlle);
            ereignis.Publish(uebergabeObjekt);

            schliesseModul();
        }


        #endregion
    }
}
