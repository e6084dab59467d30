/*
 * Root view model for dialog windows. dialogErgebnis holds the outcome as a nullable bool: null
 * until set, true from the default close action, and false from cancel. It raises change
 * notification only when the value actually changes. The class also offers lazily created commands
 * for closing the window and for creating an email from the command parameter.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using System;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public abstract class VmDialogFensterBasis : VmClientBasis
    {
        /// <summary>
        /// Property name used for the change notification; it is protected, so subclasses can raise
        /// or compare against the same name.
        /// </summary>
        protected const string DIALOGERGEBNIS = nameof(dialogErgebnis);
        private Nullable<Boolean> _dialogErgebnis;
        private RelayCommand _emailKommando;
        private RelayCommand _fensterSchliessenKommando;
        public Nullable<Boolean> dialogErgebnis
        {
            get
            {
                return _dialogErgebnis;
            }
            set
            {
                // Assigning the current value again raises no notification; for example, setting
                // true twice notifies only once.
                if (value != _dialogErgebnis)
                {
                    _dialogErgebnis = value;
                    HinweisEigenschaftGeaendert(DIALOGERGEBNIS);
                }
            }
        }
        public RelayCommand emailKommando
        {
            get
            {
                if (_emailKommando == null)
                    _emailKommando = new RelayCommand(emailErstellen);
                return _emailKommando;
            }
        }
        public RelayCommand fensterSchliessenKommando
        {
            get
            {
                if (_fensterSchliessenKommando == null)
                    _fensterSchliessenKommando = new RelayCommand(schliesseFenster, schliessenMoeglich);
                return _fensterSchliessenKommando;
            }
        }
        private void emailErstellen()
        {
            try
            {
                // The address is read from the command's uebergabeParameter and cast to string.
                // Any exception, including a failed cast, is reported through Fehlermeldungen
                // instead of propagating.
                erstelleEMail((string)emailKommando.uebergabeParameter);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }
        protected virtual void schliesseFenster()
        {
            dialogErgebnis = true;
        }
        protected virtual Boolean schliessenMoeglich()
        {
            return true;
        }
        protected override void eingabeAbbrechen()
        {
            dialogErgebnis = false;
        }
    }
}
