/*
 * Builds a patient transfer in the background and lets the user save it as a file. The constructor
 * starts a BackgroundWorker that asks funktionenClient for a transfer stream covering the patient
 * numbers of the given list. The completion handler runs on the creating thread's dispatcher: it
 * keeps the stream in _zipStrom and shows the finished state, or shows the error text. Saving asks
 * for a folder, starting at the path stored in the registry, and checks write access and an
 * existing file. It then copies the stream to exchange_<facility signature>_<timestamp>.dpv,
 * stores the folder back and sets the dialog result to true.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Threading;

using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Proxy.Funktionen;
using static QuaroVio.Proxy.ServerStatisch;

namespace QuaroVio.Client.DialogFenster.ViewModels.Transfer
{
    /// <summary>
    /// Name        : VmPatientenTransferExport
    /// Created     : 10.02.2020
    /// Description : Viewmodel, um den Export eines Patiententransfers vorzubereiten.
    /// 
    /// History     : 10.02.2020 - initial created
    /// </summary>
	public class VmPatientenTransferExport: VmDialogFensterBasis
	{
		private Visibility _sichtbarkeitExportFertig = Visibility.Hidden;
		/// <summary>
		/// Transfer content, rewound by the worker; it stays null until the worker finishes without
		/// error.
		/// </summary>
		private MemoryStream _zipStrom;
        private string _pfadExport;

		private readonly BackgroundWorker _transferArbeiter;
		/// <summary>
		/// Dispatcher of the thread that created the model; property changes from the worker side
		/// are queued through it.
		/// </summary>
		private readonly Dispatcher _dispatcher;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="listePatienten">Liste der zu exportierenden Patienten</param>
        /// <param name="verarbeitungNotizenIntern">Einstellung Verarbeitung der internen Notizen</param>
		public VmPatientenTransferExport ( 
			                    PatientListe listePatienten,
                                AuflistungenPatiententransfer.artVerarbeitungInterneNotizen verarbeitungNotizenIntern )
		{
			_transferArbeiter = new BackgroundWorker { WorkerReportsProgress = true };
			_dispatcher = Dispatcher.CurrentDispatcher;

			_transferArbeiter.DoWork += transferArbeiter_StarteArbeit;
			_transferArbeiter.RunWorkerCompleted += transferArbeiter_ArbeiterFertig;
            // RunWorkerAsync takes a single argument, so the patient list and the notes setting
            // travel as one tuple, which the worker unpacks by the same type.
            _transferArbeiter.RunWorkerAsync(Tuple.Create(listePatienten,verarbeitungNotizenIntern));

			// Reading the stored path after the worker has started is enough, because the path is
			// only needed when saving.
			setzePfadFuerExport();

		}

		private void transferArbeiter_ArbeiterFertig ( object sender, RunWorkerCompletedEventArgs e )
		{
			// The result is applied through the dispatcher so the bound properties change on the
			// UI thread.
			_dispatcher.BeginInvoke ( 
				new Action (
					() =>
					{
						sichtbarkeitExportInArbeit = Visibility.Collapsed;
						// On error the finished state stays hidden and e.Result is not read,
						// because reading it would throw when Error is set.
						if ( e.Error != null )
						{
							MeldungWarnung.meldung ( e.Error.Message );
							return;
						}
						sichtbarkeitExportFertig = Visibility.Visible;
						transferArbeiterFertig = true;
						_zipStrom = e.Result as MemoryStream;
					} ) );
		}

		private void transferArbeiter_StarteArbeit ( object sender, DoWorkEventArgs e )
		{
			// This handler runs on a worker thread, so the flag change is queued to the UI thread
			// instead of being set directly.
			_dispatcher.BeginInvoke (
				 new Action (
						() =>
						{
							transferArbeiterFertig = false;
						} ) );


            // The cast must match the tuple built in the constructor; otherwise argument is null.
            var argument = e.Argument as Tuple<PatientListe, artVerarbeitungInterneNotizen>;

            var ergebnis = funktionenClient
                .erstellePatiententransfer(argument.Item1.erstelleListePatientennummern(),
                                            argument.Item2);
            // Rewound so that CopyTo in speichereTransferDatei writes from the first byte.
            ergebnis.Seek(0, SeekOrigin.Begin);
            e.Result = ergebnis;
		}


		private void speichereTransfer()
		{
            // Cancelling the folder dialog ends the save without writing anything.
            if ( !pfadAuswaehlen() )
			{
				return;
			}
            // Without write access the user is told to pick another folder and nothing is written.
            if ( !Pfad.PruefeSchreibrechte(_pfadExport) )
            {
                MeldungWarnung.meldung(
                        ladeZeichenKetten("wbSchreibrechteWarnung")
                        + Environment.NewLine
                        + Environment.NewLine
                        + ladeZeichenKetten("wbVerzeichnisAuswahlAnderes")
                        );
                return;
            }

            var pfadDateiName = Path.Combine(_pfadExport, holeDateiNameTransferExport());
            if ( File.Exists(pfadDateiName) )
			{
				// An existing file is replaced only on an explicit Yes; No is the default button.
				if ( MeldungFrage.meldungFrage (
						    ladeZeichenKetten("wbMeldungPatienenTransferDateiDa"),
						    ladeZeichenKetten("wbPatiententransferTransferdateiSpeichern"),
						    MessageBoxButton.YesNo,
						    MessageBoxResult.No ) != MessageBoxResult.Yes )
				{
					return;
				}
			}
			
			speichereTransferDatei(pfadDateiName);

		}

		private void speichereTransferDatei (string pfadDateiName )
		{
			// FileMode.Create truncates an existing file, which the overwrite question above has
			// already covered.
			using ( var ausgabeCsv = new FileStream ( pfadDateiName, FileMode.Create ) )
			{
				_zipStrom.CopyTo ( ausgabeCsv );
			}

			// Remembers the chosen folder so the next export dialog starts there.
			Registry.registrySpeichereWert(EIGENSCHAFTREGISTRYPFADTRANSFER,
                                            _pfadExport, false);

			dialogErgebnis = true;

		}

		private string holeDateiNameTransferExport()
		{
			// The file name combines the facility signature from the application properties with
			// the timestamp from ZeitpunktSpeicherung(false).
			return $"exchange_{((Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]).ToString()}_{DatumsFunktionen.ZeitpunktSpeicherung(false)}.dpv";
		}

		private bool pfadAuswaehlen()
		{
            // Starts at the folder last read from or written to the registry and lets the user
            // create a new folder.
            var pfadDialog = new System.Windows.Forms.FolderBrowserDialog
            {
                SelectedPath = _pfadExport,
                ShowNewFolderButton = true
			};

            if ( pfadDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK )
			{
				return false;
			}

            _pfadExport = pfadDialog.SelectedPath;

			return true;
		}

		private void setzePfadFuerExport()
		{
			_pfadExport = Registry.registryHolePfad(EIGENSCHAFTREGISTRYPFADTRANSFER);
		}


		#region Eigenschaften


		/// <summary>
		/// Eigenschaft: sichtbarkeit Label "exportiere Anwendung"; gefüllt in Eigenschaft "sichtbarkeitExportInArbeit"; gesetzt in "export ..."
		/// </summary>
		public Visibility sichtbarkeitExportInArbeit
		{
			get
			{
				return _sichtbarkeitExportInArbeit;
			}
			set
			{
				_sichtbarkeitExportInArbeit = value;
				HinweisEigenschaftGeaendert ( "sichtbarkeitExportInArbeit" );
			}
		}
		private Visibility _sichtbarkeitExportInArbeit;


		/// <summary>
		/// Eigenschaft: sichtbarkeit Label "exportiere Anwendung, fertig"; gefüllt in Eigenschaft "sichtbarkeitExportInArbeit"; gesetzt in "export ..."
		/// </summary>
		public Visibility sichtbarkeitExportFertig
		{
			get
			{
				return _sichtbarkeitExportFertig;
			}
			set
			{
				_sichtbarkeitExportFertig = value;
				HinweisEigenschaftGeaendert ( "sichtbarkeitExportFertig" );
			}
		}


		/// <summary>
		/// Eigenschaft: ist der BackgroundWorker fertig?; gefüllt in Eigenschaft "transferArbeiterFertig"; gesetzt in "workerCompleted..."
		/// </summary>
		public bool transferArbeiterFertig
		{
			get
			{
				return _transferArbeiterFertig;
			}
			set
			{
				_transferArbeiterFertig = value;
				HinweisEigenschaftGeaendert("transferArbeiterFertig");
			}
		}
		private bool _transferArbeiterFertig;

		/// <summary>
		/// Eigenschaft: Kommando speichere Transferdatei; gefüllt in Eigenschaft "kommandoSpeichereTransfer"; gesetzt in "speichereTransfer"
		/// </summary>
		public RelayCommand kommandoSpeichereTransfer
		{
			get
			{
				// Created on first access and reused afterwards.
				if ( _kommandoSpeichereTransfer == null )
				{
					_kommandoSpeichereTransfer = new RelayCommand ( speichereTransfer );
				}

				return _kommandoSpeichereTransfer;

			}
		}

		private RelayCommand _kommandoSpeichereTransfer;
		/// <summary>
		/// Name of the registry value that stores the export folder.
		/// </summary>
		private const string EIGENSCHAFTREGISTRYPFADTRANSFER = "transfervz";


		#endregion

	}
}
