using QuaroVio.Client.Patient.ViewModels;
using System;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.Auflistungen;
using System.Windows;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.Patient.BasisKlassen
{
    /// <summary>
    /// Untermaskenbasis, welche unabhängig von anderen Untermasken ist! (Soll die Untermasken vereinheitlichen, 
    /// sodass keine individuellen Anpassungen benötigt werden.) Abhängige Untermasken können dennoch von dieser
    /// Basis erben, die Methoden können jedoch meist nicht ohne weitere Anpassungen eingesetzt werden!
    /// 
    /// Abhängige Untermaske sind Untermaske, deren Ausprägung bzw. deren Attribute von anderen Untermasken 
    /// (deren Kalkulationen bzw. Berechnungen sie zur Kalkulation nutzen) abhängt. (Bsp.: BMI)
    /// </summary>
    
    public abstract class VmEingabeUntermaskenUnabhaengigBasis : VmEingabeUntermaskenBasis
    {
        /// <summary>
        /// Spracheinstellung der Anwendung (z.B. "de-DE").
        /// </summary>
        protected string eingestellteSprache
        {
            get { return (string)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.spracheinstellung]; }
        }

        protected bool istEingestellteSpracheDeutsch
        {
            get { return SprachAbhaengigeFunktionen.istEingestellteSpracheDeutsch(eingestellteSprache); }
        }

        /// <summary>
        /// True only when the datasheet has no current Verlauf and the selected examination date is
        /// already in the Verlauf list; see setzeValidierungVerlaufsdatum.
        /// </summary>
        private bool _ValidiereVerlaufsdatum;

        /// <summary>
        /// gibt an, ob das Attribut untersuchungsdatum des Untermaskenobjekts gebunden ist oder nicht.
        /// </summary>
        protected bool _validiereVerlaufsdatum
        {
            get
            {
                return _ValidiereVerlaufsdatum;
            }

            set
            {
                _ValidiereVerlaufsdatum = value;
            }
        }

        /// <summary>
        /// Lädt die Untermaske (ohne Abhängigkeiten).
        /// Liefert generische Untermaske.
        /// </summary>
        /// <typeparam name="T">Parametertyp einer Untermaskenklasse</typeparam>
        /// <param name="vmDatenblattUebergeordnet">das übergeordnete ViewModel: VmDatenblatt</param>
        /// <returns>Untermaske: <see langword="generic"/> <seealso cref="BasisUntersuchungsdatenPatient"/></returns>
        protected T aktualisiereVM<T>(VmDatenblatt vmDatenblattUebergeordnet)
            where T : BasisUntersuchungsdatenPatient
        {

            // Order matters: the parent references must be set before the term list is filtered
            // and the validation flag computed, since both read _vmDatenblattUebergeordnet.
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            lstTermineUntermaske = TerminListe.FiltereUndKonvertiereListe(_vmDatenblattUebergeordnet.lstDatenUntermasken, typeof(T));
            setzeValidierungVerlaufsdatum();
            // Cast is unchecked against T beyond the runtime cast; a datenUntermaske of another
            // type throws InvalidCastException.
            return (T)_vmDatenblattUebergeordnet.datenUntermaske;
        }

        /// <summary>
        /// Aktualisiert in der vorhandenen TerminListe den Termin für das eigeben Datum.
        /// Ist das Datum nicht in der TerminListe enthalten, wird nichts aktualisiert!
        /// </summary>
        /// <param name="datumAlt">bisheriges Datum</param>
        /// <param name="datumNeu">neues Datum</param>
        protected void aktualisiereTerminliste(DateTime? datumAlt, DateTime? datumNeu)
        {
            // Looks the appointment up by the old date; a null old date is converted by Umrechner
            // before the lookup.
            Termin terminAktuell = lstTermineUntermaske.holeTermin(Umrechner.datetimeNullableToDatetime(datumAlt));
            if (terminAktuell != null)//Termin existiert schon! -> überschreiben!
            {
                terminAktuell.untersuchungsDatum = Umrechner.datetimeNullableToDatetime(datumNeu);
            }
        }

        /// <summary>
        /// Setzt die Validierung für das untersuchungsdatum (Verlauf), abhängig davon ob dieses Datum bereits in der Verlaufsliste enthalten ist!
        /// </summary>
        protected void setzeValidierungVerlaufsdatum()
        {
            // Uses non-short-circuit &, so enthaeltUntersuchung is always evaluated, even when
            // verlauf is not null.
            bool datumInVerlauf = _vmDatenblattUebergeordnet.lstDatenVerlauf.enthaeltUntersuchung(_vmDatenblattUebergeordnet.ausgewaehltesUntersuchungsdatum);
            _validiereVerlaufsdatum = (_vmDatenblattUebergeordnet.verlauf == null & datumInVerlauf);
        }

        /// <summary>
        /// Setzt den untersuchungsdatum (Verlauf) für die Untermaskenklasse, sofern durch die Validierung
        /// (im Fall gebundener untersuchungsdaten) das untersuchungsdatum nicht überschrieben wurde.
        /// Bei gebundenen untersuchungsdaten wird der Wert der Backingvariablen zurückgegeben, der untersuchungsdatum
        /// im Stammobjekt BasisUntersuchungsdatenPatient nicht überschrieben! 
        /// Aktuell wird nur das Untersuchungsdatum (Setter) für Urinalbumin verwendet! Für andere BasisDaten ist dies nicht gepflegt!
        /// </summary>
        /// <param name="datumBisher">Das bisherige Datum.</param>
        /// <param name="datumNeu">Das neu eingestellte Datum.</param>
        /// <param name="bup">die Untermaske für welche untersuchungsdatum gesetzt wird <see cref="BasisUntersuchungsdatenPatient"/></param>
        /// <returns>untersuchungsdatum des Untermaskenobjektes bup als <see cref="DateTime"/></returns>
        protected DateTime setzeUntersuchungsdatum(DateTime datumBisher, DateTime? datumNeu, BasisUntersuchungsdatenPatient bup)
        {

            DateTime datumGeaendert = datumBisher; 

            // Unchanged date returns at once, without validation or touching the term list.
            if (datumBisher == datumNeu) //Datum ist unverändert!
            {
                return Umrechner.datetimeNullableToDatetime(datumNeu);
            }

            // On failed validation the old date is returned and the term list stays untouched.
            if (bup.validiereUntersuchungsdatumUntermaske(datumNeu, lstTermineUntermaske, _validiereVerlaufsdatum, true))
            {
                aktualisiereTerminliste(datumBisher, datumNeu);
                datumGeaendert = (Umrechner.datetimeNullableToDatetime(datumNeu));

                //Löscht Kalkulationsinformation (für den Termin, zu welchem das bisher angezeigte Untersuchungsdatum gehört)
                if (_validiereVerlaufsdatum)
                {
                    _vmDatenblattUebergeordnet.terminBefuellteUntermasken.setzeWert(bup.GetType(), null); 
                }
            }

            return datumGeaendert; //falls das untersuchungsdatum nicht im validierten Fall geändert wurde, wird das bisherige Datum zurückgegeben!
        
        }

        /// <summary>
        /// Setzt das Datum für Datumsfelder, welche nicht an ein Termin- bzw. Verlaufsdatum gebunden sind.
        /// Die Methode soll nur die Setter der jeweiligen Klasse und nicht die eigentlichen Daten setzen!
        /// </summary>
        /// <param name="datumBisher">Datum bisher eingestellt.</param>
        /// <param name="datumNeu">Datum neu, welches eingestellt werden soll.</param>
        /// <param name="bup">generische Klasse <see cref="BasisUntersuchungsdatenPatient"/>, um Validierung aufzurufen.</param>
        /// <param name="range">Anzahl der Tage, die Abstand von Verlaufsdatum nicht überschrittten wird.</param>
        /// <returns>DateTime? : Datum, welches für Setter relevant ist.</returns>
        protected DateTime? setzeDatumUnabhaengig(DateTime? datumBisher, DateTime? datumNeu, BasisUntersuchungsdatenPatient bup, int range)
        {

            // First assignment (old value null) accepts the new date without validation; if both
            // are null, the current time is used. Afterwards a change needs
            // validiereDatumUnabhaengig against the current Verlauf within range days, otherwise
            // the old date is returned.
            if (datumBisher is null)
            {
                if (datumNeu is null)
                {
                    datumBisher = DateTime.Now;
                }
                else
                {
                    datumBisher = datumNeu; //Objekt liegt neu an! -> Datum entspricht datum in Datenbank bzw. neu eingestelltem Datum
                }
            }
            else if(bup.validiereDatumUnabhaengig(datumNeu, _vmDatenblattUebergeordnet.verlauf, range))
            {
                datumBisher = datumNeu; //Datum wird geändert!
            }

            return datumBisher; 

        }

    }
}
