/*
 * Base view model for a licence agreement dialog. The constructor loads the agreement text for the
 * stored language from an embedded resource of the QuaroVio.Allgemein.Texte assembly. It then
 * takes the signature from the application properties. Setting signatur runs the subclass hooks
 * that set visibilities and compute the signature message. Closing sets dialogErgebnis to the
 * result of ErmittleDialogErgebnis instead of a fixed true.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using static QuaroVio.Allgemein.Funktionen.SprachAbhaengigeFunktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System;
using System.IO;
using System.Reflection;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public abstract class VmLizenzvertragBasis : VmDialogFensterBasis
    {
        private Lizenzvertrag _lizenz;
        private String _lizenzVertrag;
        private Signatur _signatur;
        private string _meldungSignatur;
        /// <summary>
        /// Exposed read-only through IstAnzeige, so only subclasses can change it.
        /// </summary>
        protected bool _istAnzeige = false;
        protected const string BEZTABELLEDICTION = "diction.dbf";
        public Lizenzvertrag lizenz
        {
            get
            {
                return _lizenz;
            }
            set
            {
                _lizenz = value;
                HinweisEigenschaftGeaendert(nameof(lizenz));
            }
        }

        public string lizenzVertrag
        {
            get
            {
                return _lizenzVertrag;
            }
            set
            {
                _lizenzVertrag = value;
                HinweisEigenschaftGeaendert(nameof(lizenzVertrag));
            }
        }

        public Signatur signatur
        {
            get
            {
                return _signatur;
            }
            set
            {
                _signatur = value;
                signaturPruefungen();
                HinweisEigenschaftGeaendert(nameof(signatur));
            }
        }
        public string meldungSignatur
        {
            get
            {
                return _meldungSignatur;
            }
            set
            {
                _meldungSignatur = value;
                HinweisEigenschaftGeaendert(nameof(meldungSignatur));
            }
        }
        public string MeldungSignaturDateiPfad
        {
            get
            {
                // Passes the wbSignaturDateiPfad key together with the table file name diction.dbf
                // to ersetzeZeichenketteBenachrichtigung.
                return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbSignaturDateiPfad", BEZTABELLEDICTION);
            }
        }
        public bool IstAnzeige
        {
            get
            {
                return _istAnzeige;
            }
        }
        public VmLizenzvertragBasis(Lizenzvertrag lizenz)
        {
            this.lizenz = lizenz;
            // The manifest resource name is built from the stored language setting, the assembly
            // name, the resource namespace and a file name pattern.
            string pfadManifestRessource = holeNameRessourceSprachabhaengigMitNamensraum(BenutzerKonfiguration.LadeSpracheinstellung(), "QuaroVio.Allgemein.Texte", "QuaroVio.Allgemein.Texte.Ressourcen.Sprachdateien.Lizenzvertrag", "lizenzvertrag_#<?>#.txt");
            // If no embedded resource matches the name, GetManifestResourceStream returns null and
            // the StreamReader constructor throws ArgumentNullException.
            StreamReader stream = new StreamReader(Assembly.Load("QuaroVio.Allgemein.Texte").GetManifestResourceStream(pfadManifestRessource));
            lizenzVertrag = stream.ReadToEnd();
            // The explicit cast turns a missing entry into null and throws InvalidCastException
            // for a value of another type. Assigning through signatur runs signaturPruefungen, so
            // the abstract hooks are called from the base constructor before the derived
            // constructor body runs.
            signatur = (Signatur)Application.Current.Properties[(eigenschaftenApplication)eigenschaftenApplication.signaturEinrichtung];
        }
        protected abstract void setzeSichtbarkeitenSignatur();
        protected abstract Boolean ErmittleDialogErgebnis();
        protected abstract string ermittleMeldungSignatur();
        private void signaturPruefungen()
        {
            // Visibilities are set first and then the message; meldungSignatur is assigned through
            // its property, so the view is notified of the new text.
            setzeSichtbarkeitenSignatur();
            meldungSignatur = ermittleMeldungSignatur();
        }
        protected override void schliesseFenster()
        {
            // Closing uses the subclass decision, which may be false, instead of the true set by
            // VmDialogFensterBasis.
            dialogErgebnis = ErmittleDialogErgebnis();
        }
        protected override bool schliessenMoeglich()
        {
            return base.schliessenMoeglich();
        }
    }
}
