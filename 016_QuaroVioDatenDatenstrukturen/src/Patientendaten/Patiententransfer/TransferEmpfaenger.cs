using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenzugriff;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Patiententransfer
{
    /// <summary>
    /// Klasse TransferEmpfaenger für Datenzugriff, transferempf
    /// Daten aus der Tabelle tblTransferEmpfaenger
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    public class TransferEmpfaenger: BasisEingabe
    {
        /// <summary>
        /// Backing fields. Each public setter raises change notification under its own property
        /// name.
        /// </summary>
        private string _signaturEmpfaenger;
        private string _emailEmpfaenger;
        private string _nameEmpfaenger;
        private int _idEmpfaenger;

        #region Properties

        /// <summary>
        /// Der Bezeichnungsanfang des XML-Aliasnamens, der beim Laden und Speichern von Daten in der Datenbank verwendet wird
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "transferempf";

        /// <summary>
        /// Property für das Attribut "esignat": Signatur des Zentrums, an das übermittelt werden soll
        /// </summary>
        [DataMember(Name = "esignat")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbPatiententransferSignaturZentrumEmpfaenger")]
        public string signaturEmpfaenger
        {
            get => _signaturEmpfaenger;
            set {
                _signaturEmpfaenger = value; HinweisEigenschaftGeaendert("signaturEmpfaenger");
            }
        }

        /// <summary>
        /// Property für das Attribut "email": EmailAdresse des Zentrums, an das übermittelt werden soll
        /// </summary>
        [DataMember(Name = "email")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbPatiententransferEmailZentrumEmpfaenger")]
        public string emailEmpfaenger
        {
            get => _emailEmpfaenger;
            set {
                _emailEmpfaenger = value; HinweisEigenschaftGeaendert("emailEmpfaenger");
            }
        }
        
        /// <summary>
        /// Property für das Attribut "ename": Name des Zentrums, an das übermittelt werden soll
        /// </summary>
        [DataMember(Name = "ename")]
        [ZeichenkettenKonvertierung]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbPatiententransferNameZentrumEmpfaenger")]
        public string nameEmpfaenger
        {
            get => _nameEmpfaenger;
            set {
                _nameEmpfaenger = value; HinweisEigenschaftGeaendert("nameEmpfaenger");
            }
        }

        /// <summary>
        /// Property für das Attribut "eid": Transferempfaenger-ID
        /// </summary>
        [DataMember(Name = "eid")]
        public int idEmpfaenger
        {
            get => _idEmpfaenger;
            set {
                _idEmpfaenger = value; HinweisEigenschaftGeaendert("idEmpfaenger");
            }
        }

        #endregion

        #region Validierungen

        /// <summary>
        /// Prüfen, ob alle Pflichtfelder ausgefüllt sind
        /// </summary>
        /// <param name="ausgabeMeldungen">Gibt an, ob sichtbare Meldungen ausgegeben werden sollen, wenn ein Eingabefehler gefunden worden ist</param>
        /// <returns>Wert, der besagt, ob alle Eingaben in Ordnung sind oder nicht</returns>
        public bool validierung(bool ausgabeMeldungen)
        {
            // Pflichtfelder prüfen
            if (!validierungPflichtfelder(ausgabeMeldungen))
            {
                // Any missing [Required] field fails validation. When ausgabeMeldungen is true,
                // the messages are shown to the user.
                return false;
            };

            // Only the required-field check runs at present. Further checks belong before this
            // return.
            return true;
        }
        #endregion

      
        #region Schnittstelle zur Datenbank

        #region spezielle Angaben

        /// <summary>
        /// Bezeichnung der Tabelle, in die gespeichert wird
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblTransferEmpfaenger");

        #endregion spezielle Angaben

        #region Datenabruf

        /// <summary>
        /// Empfänger holen
        /// </summary>
        public static TransferEmpfaengerListe ladeEmpfaenger() => 
            new DatenbehaelterDBF<TransferEmpfaengerListe, TransferEmpfaenger>
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle
            }.ladeListe();

        #endregion


        #region Datenschreibvorgänge

        /// <summary>
        /// speichere den Empfänger
        /// </summary>
        /// <param name="transferEmpfaenger">zu speichernde Daten</param>
        public static void speichereTransferEmpfaenger(TransferEmpfaenger transferEmpfaenger)
        {
            // Saved without an examination date: the empty string stands in for the date part, and
            // the record is identified by its ID in column "eid".
            DatenbehaelterUntersuchungsdaten.speichereDatensatzOhneDatum<TransferEmpfaengerListe, TransferEmpfaenger>(
                transferEmpfaenger, string.Empty,  BEZEICHNUNGXMLALIAS, transferEmpfaenger.idEmpfaenger, "eid");
        }

        /// <summary>
        /// lösche den Empfänger
        /// </summary>
        /// <param name="transferEmpfaenger">Daten des zu löschenden Empfängers</param>
        public static void loescheTransferEmpfaenger(TransferEmpfaenger transferEmpfaenger)
        {
            // Deletion is keyed by the recipient ID. That ID goes into the "patient" slot, with
            // "eid" named as the ID column, so only that row is targeted.
            new DatenbehaelterDBF<TransferEmpfaengerListe, TransferEmpfaenger>
            {
                // The procedure "loeschedatensatz" works on the table and contract named here,
                // which must match the ones used for loading.
                vfpFunktion = "loeschedatensatz",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                patient = transferEmpfaenger.idEmpfaenger,
                bezeichnungID = "eid"
            }.loescheDatensatz();
        }

        #endregion
        #region Datensatz-ID

        /// <summary>
        /// nächste freie ID holen
        /// </summary>
        public static int holeNeueTransferEmpfaengerID() => 
            holeNeueID(_bezeichnungTabelle, "maxtrans", "eid");

        /// <summary>
        /// Eine geholte, aber nicht genutzte ID wird wieder zurückgestellt.
        /// </summary>
        /// <param name="transferEmpfaengerId">ID, die gerade geholt worden ist und nicht genutzt wurde</param>
        public static void setzeTransferEmpfaengerIDZurueck(int transferEmpfaengerId) =>
            setzeIDZurueck(transferEmpfaengerId,"maxtrans");

        #endregion

        #endregion

    }
}
