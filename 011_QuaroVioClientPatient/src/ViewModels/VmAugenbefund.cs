/*
 * Holds one patient's eye findings record for a sub-form, along with the dropdown lists for
 * examination and treatment. It also offers a blindness date from an earlier visit that the user
 * can copy into the current record. The constructor fetches the record first and then runs the
 * search for that earlier value. The search loads the patient's appointments, narrows them with
 * filtereFruehereTermine against the record's examination date, and keeps only those with an eye
 * examination and a blindness date. It sorts them newest first and stores the blindness date and
 * visit date of the first one. These two stored values drive the tooltip text, the availability
 * flag and the copy command.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Augenbefund;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using System;
using System.Collections.Generic;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// Untermaske-ViewModel für den Augenbefund.
    /// </summary>
    public class VmAugenbefund : VmEingabeUntermaskenUnabhaengigBasis
    {
        #region Definition Eigenschaften

        /// <summary>
        /// Liste Diagnose Augenuntersuchung.
        /// </summary>
        public DiagnoseAugenuntersuchungListe lstAugenuntersuchung
        {
            get
            {
                return _lstAugenuntersuchung;
            }
        }

        /// <summary>
        /// Liste Augenbehandlung.
        /// </summary>
        public AugenbehandlungListe lstAugenbehandlung
        {
            get
            {
                return _lstAugenbehandlung;
            }
        }

        /// <summary>
        /// Patientendatenobjekt.
        /// </summary>
        public Augenbefund augenbefund
        {
            get
            {
                return _augenbefund;
            }
            set
            {
                _augenbefund = value;
            }
        }

        /// <summary>
        /// Datum der Untersuchung (mit evtl Nullwert)
        /// </summary>
        public DateTime? augenuntersuchungDatumNullable
        {
            get
            {
                return augenbefund.augenuntersuchungDatum;
            }
            set
            {
                // The property has no field of its own and reads and writes the record directly.
                // setzeDatumUnabhaengig receives the old date, the new date, the record and the
                // day limit, and its result becomes the stored date.
                augenbefund.augenuntersuchungDatum = setzeDatumUnabhaengig(augenbefund.augenuntersuchungDatum, value, augenbefund, 730);  // Parameter: 730 Tage = 2 Jahre
                HinweisEigenschaftGeaendert("augenuntersuchungDatumNullable");
            }
        }

        /// <summary>
        /// Holds the blindness date found on the latest earlier visit, or null if none was found.
        /// </summary>
        public DateTime? datumErblindungZuletztBefuelltWert
        {
            get
            {
                return _datumErblindungZuletztBefuelltWert;
            }
            set
            {
                _datumErblindungZuletztBefuelltWert = value;
                // The tooltip and the availability flag are computed from this field and have no
                // setters, so their change notices are raised here.
                HinweisEigenschaftGeaendert("bezeichnungTooltipUebernahmeDatumErblindung");
                HinweisEigenschaftGeaendert("uebernahmeErblindungMoeglich");
            }
        }

        /// <summary>
        /// Holds the examination date of the visit that supplied the blindness date above.
        /// </summary>
        public DateTime? datumErblindungZuletztBefuelltDatum
        {
            get
            {
                return _datumErblindungZuletztBefuelltDatum;
            }
            set
            {
                _datumErblindungZuletztBefuelltDatum = value;
                HinweisEigenschaftGeaendert("bezeichnungTooltipUebernahmeDatumErblindung");
                HinweisEigenschaftGeaendert("uebernahmeErblindungMoeglich");
            }
        }

        public String bezeichnungTooltipUebernahmeDatumErblindung
        {
            get
            {
                // Both stored dates are formatted as short dates and placed into the
                // "wbUebernehmenWertLetzteUntersuchung" text, with the blindness date first and
                // the visit date second.
                return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbUebernehmenWertLetzteUntersuchung", Umrechner.datetimeNullableToDatetime(datumErblindungZuletztBefuelltWert).ToShortDateString(), Umrechner.datetimeNullableToDatetime(datumErblindungZuletztBefuelltDatum).ToShortDateString());
            }
        }

        public Boolean uebernahmeErblindungMoeglich
        {
            get
            {
                // Returns true only when both stored values are set. For example, a visit date
                // with a null blindness date gives false.
                if (datumErblindungZuletztBefuelltDatum == null)
                {
                    return false;
                }
                else
                {
                    return datumErblindungZuletztBefuelltWert != null;
                }
            }
        }

        /// <summary>
        /// pro Viewmodel einmalig.
        /// </summary>
        public RelayCommand kommandoUebernahmeErblindung
        {
            get
            {
                // Created on first access and reused, so every binding gets the same command
                // instance.
                if (_kommandoUebernahmeErblindung == null)
                {
                    // No can-execute predicate is given, so the command can always run, and
                    // uebernehmeErblindung must check availability itself.
                    _kommandoUebernahmeErblindung = new RelayCommand(uebernehmeErblindung);
                }
                return _kommandoUebernahmeErblindung;
            }
        }

        /// <summary>
        /// pro Viewmodel einmalig.
        /// </summary>
        public RelayCommand kommandoKeinPathologischerBefund
        {
            get
            {
                if (_kommandoKeinPathologischerBefund == null)
                {
                    _kommandoKeinPathologischerBefund = new RelayCommand(SetzeKeinPathologischerBefund);
                }
                return _kommandoKeinPathologischerBefund;
            }
        }

        #endregion Definition Eigenschaften

        #region Attribute

        /// <summary>
        /// Inhalt aller Dropdown-Listen der Auswahloption.
        /// </summary>
        private readonly DiagnoseAugenuntersuchungListe _lstAugenuntersuchung = DiagnoseAugenuntersuchung.ladeListe();

        private readonly AugenbehandlungListe _lstAugenbehandlung = Augenbehandlung.ladeListe();

        DateTime? _datumErblindungZuletztBefuelltWert = null;

        DateTime? _datumErblindungZuletztBefuelltDatum = null;

        /// <summary>
        /// pro Viewmodel einmalig.
        /// </summary>
        RelayCommand _kommandoUebernahmeErblindung = null;

        RelayCommand _kommandoKeinPathologischerBefund = null;

        /// <summary>
        /// Patientendatenobjekt.
        /// </summary>
        private Augenbefund _augenbefund;

        #endregion Attribute

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public VmAugenbefund(VmDatenblatt vmDatenblattUebergeordnet) : base()
        {
            // The record must be assigned before the search, because the search reads its
            // patnummer and untersuchungsdatum.
            augenbefund = aktualisiereVM<Augenbefund>(vmDatenblattUebergeordnet);

            ermittleDatumErblindungZuletztBefuellt();
        }

        private void uebernehmeErblindung()
        {
            // When a value is available it overwrites the record's blindness date. Otherwise only
            // an information message appears and the record stays unchanged.
            if (uebernahmeErblindungMoeglich)
            {
                augenbefund.datumErblindung = datumErblindungZuletztBefuelltWert;
            }
            else
            {
                MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbMeldungVerlaufsdatenKeineVorhanden"), SprachDateien.ladeZeichenKetten("wbUebernahmeTherapie"));
            }
        }

        private void SetzeKeinPathologischerBefund()
        {
            // Delegates entirely to the record, which decides which fields to set.
            augenbefund.SetzeKeinPathologischerBefund();
        }

        private void ladeListeTermineUntermaske()
        {
            // _handlerLadeDatenUebernahme is a static member, so this assignment is shared by
            // every instance. It is set to Augenbefund.ladeDaten before the appointment list is
            // loaded.
            BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = (Augenbefund.ladeDaten);

            lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet, typeof(Augenbefund), augenbefund.patnummer);

            // The result may be null, and the null check below then skips the eye-examination
            // filter.
            lstDatenUebernahme = lstTermineUntermaske.filtereFruehereTermine(augenbefund.untersuchungsdatum);

            if (lstDatenUebernahme != null)
            {
                lstDatenUebernahme = lstDatenUebernahme.filtereAugenuntersuchungBefuellt();
            }
        }

        private void ermittleDatumErblindungZuletztBefuellt()
        {
            // Both values are cleared first, so a search that finds nothing leaves the flag false.
            datumErblindungZuletztBefuelltWert = null;
            datumErblindungZuletztBefuelltDatum = null;
            ladeListeTermineUntermaske();
            filtereDatumErblindungBefuellt();

            if (lstDatenUebernahme.pruefeEnthaeltDaten(false))
            {
                // After the descending sort, index 0 is taken as the latest visit. For example,
                // with matches from two visits, the later visit supplies both values.
                lstDatenUebernahme.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);
                datumErblindungZuletztBefuelltWert = lstDatenUebernahme[0].augenbefund.datumErblindung;
                datumErblindungZuletztBefuelltDatum = (DateTime?)lstDatenUebernahme[0].augenbefund.untersuchungsdatum;
            }
        }


        private void filtereDatumErblindungBefuellt()
        {
            // A null list stays null, and nothing is filtered.
            if (lstDatenUebernahme == null)
                return;

            // Keeps only appointments whose eye record has a blindness date. konvertiereListe
            // turns the plain List<Termin> back into a TerminListe.
            List<Termin> lstGefiltert = lstDatenUebernahme.FindAll(t => t.augenbefund.datumErblindung != null);

            lstDatenUebernahme = TerminListe.konvertiereListe(lstGefiltert);
        }

        /// <summary>
        /// Validierungsmethode der Basisklasse wird überschrieben. Validierung ist aktuell nicht notwendig; wird immer wahr gesetzt.
        /// </summary>
        /// <returns>Ergebnis der Gesamtvalidierung (immer wahr).</returns>
        public override bool validiereDaten()
        {
            return true;
        }
    }
}
