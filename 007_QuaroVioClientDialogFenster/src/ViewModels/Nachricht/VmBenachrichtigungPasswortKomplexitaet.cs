using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;
using System.Collections.Generic;

namespace QuaroVio.Client.DialogFenster.ViewModels.Nachricht
{
    /// <summary>
    /// ViewModel für Anzeige der Komplexitäts-Regeln des Passwortes
    /// </summary>
    public class VmBenachrichtigungPasswortKomplexitaet : VmDialogFensterBasis
    {
        /// <summary>
        /// Feld: Liste mit Bedingungen der Prüfung der Komplexität des Passwortes
        /// </summary>
        private IEnumerable<Tuple<bool, string>> _listePruefungenKomplexitaetPasswort;
        /// <summary>
        /// Kommando Passwort ändern
        /// </summary>
        private RelayCommand _kommandoPasswortAendern;

        /// <summary>
        /// Liste mit Bedingungen der Prüfung der Komplexität des Passwortes
        /// </summary>
        public IEnumerable<Tuple<bool, string>> ListePruefungenKomplexitaetPasswort
        {
            get { return _listePruefungenKomplexitaetPasswort; }
            private set { _listePruefungenKomplexitaetPasswort = value; }
        }

        /// <summary>
        /// Kommando Passwort ändern
        /// </summary>
        public RelayCommand KommandoPasswortAendern
        {
            get
            {
                if (_kommandoPasswortAendern is null)
                {
                    _kommandoPasswortAendern = new RelayCommand(AufrufPasswortAendern);
                }

                return _kommandoPasswortAendern;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="listePruefungenKomplexitaetPasswort">Liste mit Bedingungen der Prüfung der Komplexität des Passwortes</param>
        public VmBenachrichtigungPasswortKomplexitaet(IEnumerable<Tuple<bool, string>> listePruefungenKomplexitaetPasswort)
        {
            // The sequence is stored as given and is not copied. Each entry pairs a flag with the
            // rule text shown in the view.
            ListePruefungenKomplexitaetPasswort = listePruefungenKomplexitaetPasswort;
        }

        #region Methoden zum Ausführen Kommandos

        /// <summary>
        /// Kommando: Starten Passwort ändern
        /// </summary>
        private void AufrufPasswortAendern()
        {
            // Setting the result to true tells the caller to start the password change.
            dialogErgebnis = true;
        }

        #endregion Methoden zum Ausführen Kommandos
    }
}
