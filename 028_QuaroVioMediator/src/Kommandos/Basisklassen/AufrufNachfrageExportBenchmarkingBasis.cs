using System;

using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.Meldungen;

namespace QuaroVio.Mediator.Kommandos.Basisklassen
{
    /// <summary>
    /// Base for asking the user, before a benchmarking export, to enter data when the configured
    /// table field holds no value or only an outdated one.
    /// </summary>
    public abstract class AufrufNachfrageExportBenchmarkingBasis<T> : IAufrufNachfrageExportBenchmarking
    {
        #region Eigenschaften
        private Action _aktionAufrufDateneingabe;
        public Action AktionAufrufDateneingabe
        {
            set { _aktionAufrufDateneingabe = value; }
            get { return _aktionAufrufDateneingabe; }
        }
        /// <summary>
        /// Starts true and is set to false only when the maximum comes back null; it is never reset
        /// to true here, so one instance keeps the first "no data" finding.
        /// </summary>
        private bool _wurdenJeDatenEingetragen = true;
        public bool wurdenJeDatenEingetragen
        {
            set { _wurdenJeDatenEingetragen = value; }
            get { return _wurdenJeDatenEingetragen; }
        }
        private T _aktuellsterWert;
        public T aktuellsterWert
        {
            set { _aktuellsterWert = value; }
            get { return _aktuellsterWert; }
        }
        #endregion Eigenschaften

        #region Methoden
        /// <summary>
        /// Im Konstruktor wird die Aktion für die aufzurufende Datenmaske uebergeben
        /// </summary>
        /// <param name="aktionAufrufDateneingabe"></param>
        public AufrufNachfrageExportBenchmarkingBasis(Action aktionAufrufDateneingabe)
        {
            AktionAufrufDateneingabe = aktionAufrufDateneingabe;
        }

        /// <summary>
        /// Meldung mit der Nachfrage anzeigen
        /// </summary>
        /// <returns></returns>
        private bool ErstelleMeldungNachfrage()
        {
            // The placeholder in the resource text is replaced with the extra value from the
            // derived class; only MessageBoxResult.Yes counts as confirmed.
            if (Meldung.zeigeNachrichtJaNein(
                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(WoerterbuchMeldungNachfrage, ErstelleZusatzwertMeldung()), ArtEingabeMaske, WoerterbuchMeldungButtonEingabe
                ) == System.Windows.MessageBoxResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Für die Tabelle wird geprüft, ob noch keine Daten eingetragen sind oder der eingetragene Wert nicht mehr aktuell ist
        /// </summary>
        /// <returns>true wenn die Nachfrage angezeigt werden soll, false wenn es nicht sinnvoll ist</returns>
        private bool SollNachfrageAngezeigtWerden()
        {
            // Asks for the maximum of the field, so one row is expected: for example values 3, 7
            // and 5 give "7", and an empty table gives null.
            EinzelwertListe einzelWerte = Einzelwert.LadeListeEinzelwerte(tabelleDatenbank, "max(" + feldDatenbank + ")");

            // noch keine Daten eingetragen
            if (einzelWerte[0].wert == null)
            {
                _wurdenJeDatenEingetragen = false;
                return true;
            }
            
            // ist der eingetragene Wert nicht mehr aktuell, so muss man zur Eingabe fuer das Benchmarking auffordern
            if (IstKeinAktuellerWertVorhanden(einzelWerte[0].wert))
            {
                // Derived classes decide what counts as outdated, given the maximum as a string.
                return true;                
            }
            return false;
        }

        /// <summary>
        /// zeigt die Nachfrage zur Eingabe immer dann an, wenn es Sinn ergibt
        /// </summary>
		/// <returns>true, wenn die Nachfrage angezeigt und bestätigt wurde</returns>
        public bool FuehreNachfrageExportBenchmarkingAus()
        {
            // The query runs before any message; the message shows only when the data is missing
            // or outdated, and the result is true only on a Yes answer.
            if (SollNachfrageAngezeigtWerden())
            {
                if (ErstelleMeldungNachfrage())
                {
                    return true;
                }
            }
			return false;
        }
        #endregion Methoden

        #region abstrakte Eigenschaften
        /// <summary>
		/// fügt den zusätzlichen Hinweis, welcher EIntrag aktuell ist hinzu
		/// </summary>
        protected abstract String ErstelleZusatzwertMeldung();

        /// <summary>
        /// String aus Resourcen, wird als Meldung ausgegeben
        /// </summary>
        public abstract string WoerterbuchMeldungNachfrage
        {
            get;
        }

        /// <summary>
        /// String aus Resourcen, wird auf dem Button als Text ausgegeben
        /// </summary>
        public abstract string WoerterbuchMeldungButtonEingabe
        {
            get;
        }

        /// <summary>
        /// gibt den Namen der Tabelle in der Datenbank zurück
        /// </summary>
        protected abstract string tabelleDatenbank
        {
            get;
        }

        /// <summary>
        /// gibt den Namen des Feldes aus einer Tabelle zurück
        /// </summary>
        protected abstract string feldDatenbank
        {
            get;
        }

		/// <summary>
		/// gibt die gewünschte Eingabemaske zurück
		/// </summary>
        protected abstract string ArtEingabeMaske
        {
            get;
        }

        /// <summary>
        /// gibt an, ob der Export direkt aufgerufen wird
        /// </summary>
        public abstract bool direkterAufrufExport
        {
            get;
        }

        /// <summary>
        /// prüft, ob der Wert aus der Datenbank nicht mehr aktuell ist
        /// </summary>
        /// <param name="wertDatenbank"></param>
        /// <returns></returns>
        protected abstract bool IstKeinAktuellerWertVorhanden(String wertDatenbank);
        #endregion abstrakte Methoden
    }
}
