/*
 * Editable grid of transfer recipients built on the shared DataGrid editing base. It loads the
 * recipients, creates new ones with a freshly issued ID, edits a copy of the selected entry, and
 * saves or deletes through TransferEmpfaenger. After each save or delete it calls initialisiere
 * again. Cancelling a new entry returns its issued ID through setzeTransferEmpfaengerIDZurueck.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Patiententransfer;
using QuaroVio.Daten.Funktionen.Kopierer;

namespace QuaroVio.Client.DialogFenster.ViewModels.Transfer
{
    /// <summary>
    /// Name        : VmTransferEmpfaenger
    /// Created     : 13.02.2020
    /// Description : Viewmodel der Auswahlliste für Transfer-Empfänger
    /// 
    /// History     : 13.02.2020 - initial created
    /// </summary>
	public class VmTransferEmpfaenger: VmDataGridBearbeitenBasis
	{
		public override string quelleVektor => "vktPatientenTransferExport";

		protected override string textBeschriftungButton
		{
			get
			{
                return "wbEmpfaenger";
			}
		}


		/// <summary>
		/// Konstruktor
		/// </summary>
		public VmTransferEmpfaenger()
		{
			initialisiere();
		}


        #region Implementierung Überschreibungen

        protected override List<BasisEingabe> ladeDaten()
		{
            // Recipients are cast to BasisEingabe because the base class works with that type.
            return TransferEmpfaenger.ladeEmpfaenger().Cast<BasisEingabe>()
                        .ToList();
		}


        protected override BasisEingabe erstelleKopieSelektiertesElement()
		{
            // Editing works on a copy, so the selected recipient is not changed by the edit
            // itself.
            return BasisDatenKopierer.erstelleKopie<TransferEmpfaenger>(datensatzSelektiert as TransferEmpfaenger);
        }

		protected override BasisEingabe erstelleNeuenDatensatz()
		{
			// The ID is issued as soon as the record is created; eingabeAbbrechen returns it if
			// the new entry is cancelled.
			return new TransferEmpfaenger
			{
                idEmpfaenger = TransferEmpfaenger.holeNeueTransferEmpfaengerID()
			};
		}

		protected override void datensatzAnlegenPost()
		{
			setzeValidierungErlaubt();
		}

		protected override void datensatzBearbeitenPost()
		{
			setzeValidierungErlaubt();
		}

		protected override void datensatzBearbeitenZusatzPost()
		{
			setzeValidierungErlaubt();
		}

        protected override void setzeValidierungErlaubt()
        {
            // Validation is switched on after creating or editing, so validierung checks the
            // record being edited.
            datensatzBearbeitung.validierungErlaubt = true;
        }

        protected override void loescheDatensatz()
		{
			var lschDatensatz = datensatzSelektiert as TransferEmpfaenger;

			// The question is filled with the recipient's email, signature and name. Deletion
			// happens only on an explicit Yes, with No as the default.
			if ( MeldungFrage.meldungFrage(
					ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung (
					"wbMeldungPatientenTransferEmpfaengerLoeschen",
					lschDatensatz.emailEmpfaenger, lschDatensatz.signaturEmpfaenger, lschDatensatz.nameEmpfaenger ),
					string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No )
				!= MessageBoxResult.Yes )
			{
				return;
			}
			TransferEmpfaenger.loescheTransferEmpfaenger(lschDatensatz);
			initialisiere();
		}

		protected override void initialisiere()
		{
			base.initialisiere();

		}


		protected override void speichereDaten()
		{
			var datensatz = datensatzBearbeitung as TransferEmpfaenger;

			// If validierung(true) fails, nothing is saved and the grid is not reinitialised.
			if ( !datensatz.validierung(true) )
			{
				return;
			}
			TransferEmpfaenger.speichereTransferEmpfaenger(datensatz);
			initialisiere();
		}

        protected override void eingabeAbbrechen()
		{
			// Only new records give their ID back; edited records keep theirs.
			if ( _modusBearbeitung == modusBearbeitung.neu )
			{
				TransferEmpfaenger.setzeTransferEmpfaengerIDZurueck((datensatzBearbeitung as TransferEmpfaenger).idEmpfaenger);
			}

			base.eingabeAbbrechen();
		}

        #endregion
    }
}
