/*
 * View model for the main window: it loads profile lists and sets status texts, visibility flags
 * and version data while constructing, then exposes lazily created RelayCommands for the menus and
 * ribbon. Almost every handler either asks the base class to open another module
 * (RufeAnderesModulAuf, or RufeAnderesModulAufGenerisch with a selection object such as a print or
 * import choice) or shows a modal dialog itself. State shared with other modules lives in
 * Application.Current.Properties: selected patient, signature, program information, country and
 * command-line parameters. Handlers read their argument from their own command's
 * uebergabeParameter, not from a method parameter. The benchmarking export can be chained behind
 * structural-quality entry through a Prism event subscription that removes itself after one use.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAusgaben;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDdgAnerkennung;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDmp;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.NetzwerkKommunikation;
using static QuaroVio.Allgemein.Funktionen.Umrechner;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.DialogFenster.ViewModels.DatenExport;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Daten;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;
using QuaroVio.Mediator;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.Kommandos.Basisklassen;
using QuaroVio.Proxy.BriefkopfFunktionen;
using QuaroVio.Proxy.Funktionen;
using Microsoft.Win32;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace QuaroVio.Client.Hauptfenster.ViewModels
{
	/// <summary>
	/// Derives from VmAufrufModulBasis, which supplies the module-calling methods, the change
	/// notification HinweisEigenschaftGeaendert and the flags istDemo, IstTestSignatur and
	/// istSWEETZentrum used throughout.
	/// </summary>
	public class VmHauptfenster : VmAufrufModulBasis
	{
		#region METHODEN

		#region ALLGEMEIN

		//Konstruktor
		public VmHauptfenster()
		{
			#region VIEW-MODEL

			// The constructor has three independent stages. An exception in the first stage is
			// reported and construction goes on to the visibility stage. Program information is
			// set outside any try, so an exception there escapes the constructor.
			try
			{
				// Base-class initialisation runs before any list is loaded or any property is set.
				initialisierung();

				// Graphic profiles are loaded under the key "grafikprofile"; ladeViewModelNeu
				// repeats this same call.
				listeGrafikProfile			 = GrafikProfil.ladeProfile("grafikprofile");
				// The diabetes pass types are loaded only here; ladeViewModelNeu does not refresh
				// them.
				listeArtDiabetespass		 = ArtPass.ladeListe();
				listeZusammenfassungProfile = ZusammenfassungProfil.ladeProfile();

				// Identifiers of this module's own menu and work area, in the same Mn…/Frm… form
				// that the module commands below pass to other modules.
				eigenesMenue		 = "MnHauptfenster";
				eigenerArbeitsbereich = "FrmHauptfenster";

				// Registers this instance as the current view model in the base class.
				viewModelAktuell = this;
			}
			catch (Exception ex)
			{
				// After an error here the lists that were not reached stay null, and the
				// visibility stage below still runs.
				Fehlermeldungen.meldungNormal(ex);
			}

			#endregion

			#region FESTLEGUNGEN FARBGEBUNG HAUPTFENSTER

			try
			{
				// Demo and test-signature installations show the maximum-patients notice and hide
				// the full-version area; every other installation gets the reverse. Both fields
				// start as Hidden, so neither area is shown before this point.
				if (istDemo || IstTestSignatur)
				{
					SichtbarkeitHinweisMaximalePatienten = Visibility.Visible;
					SichtbarkeitVollversion				  = Visibility.Collapsed;
				}
				else
				{
					SichtbarkeitHinweisMaximalePatienten = Visibility.Collapsed;
					SichtbarkeitVollversion				  = Visibility.Visible;
				}

				// The version check runs while the window is being built. If the homepage returns
				// no version, the update hint stays collapsed.
				if (pruefeAktuellereVersionVerfuegbar())
				{
					sichtbarkeitUpdateVerfuegbar = Visibility.Visible;
				}
				else
				{
					sichtbarkeitUpdateVerfuegbar = Visibility.Collapsed;
				}
			}
			catch (Exception ex)
			{
				Fehlermeldungen.meldungNormal(ex);
			}

			#endregion

			#region PROGRAMMINFORMATIONEN

			// Sets the backup date, the user-count text and the country label; ladeViewModelNeu
			// calls it again later.
			setzeProgramminformationen();

			#endregion
		}

		private void bearbeitePatient()
		{
			// Opens the patient search with its default module, form and menu.
			RufeAnderesModulAuf(new CmdZeigeModulSuche());
		}
		/// <summary>
		/// Neuer Patient: ein leerer Stamm mit einer neuen Nummer vom Server und leerer Empfängerliste öffnet das Datenblatt wie ein
		/// gefundener Patient (modusAufruf.neu); gespeichert wird er mit dem Datenblatt, beim Abbrechen gibt
		/// das Datenblatt die Nummer zurück. Scheitert die Nummernvergabe (-1), bleibt es beim Hauptfenster.
		/// </summary>
		private void legePatientNeuAn()
		{
			int patnummer = Stamm.holeNeuePatientennummer();
			if (patnummer == -1) return;

			// The new number goes into the application properties before the patient module opens,
			// so that module and other modules read it as the selected patient.
			Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.patientAusgewaehlt] = patnummer;
			RufeAnderesModulAufGenerisch(new CmdZeigeModulPatient(),
				new PatientAuswahl { patientenAuswahl = new Stamm(patnummer) { lstArztbriefempfaenger = new QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.EmpfaengerArztListe() }, modusAufruf = AuflistungenEingabemasken.modusAufruf.neu });
		}
		private void loeschePatient()
		{
			// Deleting reuses the search module under the delete module name, with the appointment
			// search form and the patient-search menu.
			RufeAnderesModulAuf(new CmdZeigeModulSuche(modulePatientLoeschen, "FrmPatientSucheTermin", "MnPatientSuche"));
		}
		private void aufrufPatientenZusammenspielen()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSucheZusammenspielenPatient());
		}
		private void aufrufUmwandulungAmbulantStationaer()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSucheUmwandlungTermin());
		}
		private void aufrufZusammenfassung()
		{
			var auswahl = new ZusammenfassungAuswahl();
			// The selection type comes from the parameter that the menu item passed to
			// zusammenfassungKommando.
			auswahl.strZusammen = (struktZusammenfassung)zusammenfassungKommando.uebergabeParameter;
			aufrufDrucklistePatient(auswahl);
		}
		private void aufrufVordruckStammdaten()
		{
			var auswahl = new VordruckStammdatenAuswahl();
			// The form type is unboxed from the command parameter; a null parameter or one of
			// another type throws.
			auswahl.artFormular = (artFormular)kommandoVordruckStammdaten.uebergabeParameter;
			aufrufDrucklistePatient(auswahl);
		}
		private void aufrufDiabetespass()
		{
			// Unboxing to Int32 throws if the parameter is null or is not a boxed int, for example
			// a string "3". A value such as 2 is turned into a pass option by ArtPass.holeOption.
			Int32 nummer = (Int32)diabetespassKommando.uebergabeParameter;

			var auswahl = new DiabetesPassAuswahl();
			auswahl.artDiabetesPass = ArtPass.holeOption(nummer);
			// The diabetes pass uses its own search module and the three-argument aufrufDruck, so
			// no ribbon name is passed.
			aufrufDruck(auswahl, "FrmPatientSuche", modulSucheDiabetespass);
		}
		private void aufrufSchulungsuebersicht()
		{
			aufrufDrucklistePatient(new SchulungsuebersichtAuswahl());
		}
		private void aufrufBehandlungsplan()
		{
			// A treatment plan is chosen per appointment, so the appointment print list is opened
			// rather than the patient list.
			aufrufDrucklisteTermin(new BehandlungsplanAuswahl());
		}
		private void aufrufVerlaufsgrafiken()
		{
			var auswahl = new VerlaufsgrafikenAuswahl();
			auswahl.profilId = (Int32)verlaufsgrafikenKommando.uebergabeParameter;
			aufrufDrucklistePatient(auswahl);
		}
		private void aufrufArztbrief()
		{
			// The doctor's letter has its own print-list form, module and ribbon instead of the
			// shared patient print list.
			aufrufDruck(new ArztbriefAuswahl(), "FrmDruckListeArztbrief", modulDrucklisteArztbrief, "MnPatientSucheArztbrief");
		}
		private void aufrufPatientennotizen()
		{
			aufrufDrucklistePatient(new PatientennotizenAuswahl());
		}
		private void aufrufAusdruckFussbogen()
		{
			// The foot form and the photo documentation below use the three-argument overload,
			// which passes no ribbon name.
			aufrufDruck(new FussdokuDDGAuswahl(), "FrmDruckListeTermin", modulDrucklisteFuss);
		}
		private void aufrufAusdruckFotodokumentation()
		{
			aufrufDruck(new DruckFotodokumentationAuswahl(), "FrmDruckListeFotos", modulDrucklisteFotodokumentation);
		}
		private void rufePatientenanschreibenHbA1cAuf()
		{
			aufrufDrucklisteTermin(new PatientanschreibenAuswahl());
		}
		private void aufrufPatientengruppeFreiWaehlbar()
		{
			// The freely selectable patient group passes a module, form and menu name straight to
			// the search command instead of using a constant.
			RufeAnderesModulAuf(new CmdZeigeModulSuche("MdlPatientengruppeFreiWaehlbar", "FrmPatientengruppeFreiWaehlbar", "MnPatientengruppeFreiWaehlbar"));
		}
		private void aufrufSerienbriefe()
		{
			SerienbriefAuswahl auswahl = new SerienbriefAuswahl();
			// Serial letters open a dedicated search form and module; the selection object is
			// still empty at this point.
			aufrufDruck(auswahl, "FrmSucheSerienbrief", "MdlSucheSerienbriefe");
		}
		private void statistikAufrufen()
		{
			RufeAnderesModulAuf(new CmdZeigeModulUebersicht("MdlStatistik", "FrmStatistik", "MnStatistik"));
		}
		private void druckBlankoExemplar()
		{
			// The form type is read before the count dialog opens, so it reflects the menu item
			// that started the command.
			artFormular art = (artFormular)kommandoBlankoExemplarDrucken.uebergabeParameter;

			// The dialog returns how many blank copies to print; zero or a negative value means
			// nothing is printed.
			int anzahlAusdruck = AufrufBlankoDruck.rufeFensterBlankoDruckAuf();

			if (anzahlAusdruck > 0)
			{
				var auswahl = new VordruckStammdatenAuswahl();
				auswahl.artFormular	 = art;
				auswahl.anzahlAusdruck = anzahlAusdruck;
				// Blank copies skip the preview and go straight to the output module through
				// ausgabenErstellen, with no search step.
				auswahl.vorschau		 = false;
				auswahl.blankoDruck	 = true;
				auswahl.patienten.Add(new Patient()); //Liste braucht mindestens ein Element
				ausgabenErstellen(auswahl);
			}
		}


		#endregion

		#region EINSTELLUNGEN SYSTEM

		private void aufrufSystemeinstellungen()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSystemeinstellungen());
		}
		private void einheitendefinition()
		{
			// The unit definition reuses the shared date-and-other selection form, under its own
			// module name.
			rufeAuswahlDatumSonstigesAuf("MdlAuswahlEinheitendefinition");
		}
		private void rufeWatchdogAuf()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSystemeinstellungen("MdlWatchdog", "FrmWatchdog", "MnWatchdog"));
		}
		private void angemeldeteBenutzerAnzeigen()
		{
			var auf = new AufrufAnzeigeAngemeldeteBenutzer();
			auf.zeigeAngemeldeteBenutzerAn();
		}
		private void verwalteArztbriefempfaenger()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSuche("MdlSucheEmpfaenger", "FrmArztbriefempfaengerUebersicht", "MnEmpfaengerUebersicht"));
		}
		private void aufrufAerzteZusammenspielen()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSucheZusammenspielenArzt());
		}
		private void verwalteArztbriefvorlagen()
		{
			// Template management gets a fresh selection object, so the module opens without a
			// preselected template.
			RufeAnderesModulAufGenerisch(new CmdZeigeModulSystemeinstellungen("MdlArztbriefvorlagenVerwaltung", "FrmArztbriefvorlagenVerwaltung", "MnArztbriefvorlagenVerwaltung"), new ArztbriefvorlagenVerwaltungAuswahl());
		}
		private void importInternerBriefkopf()
		{
			OpenFileDialog dialog = new OpenFileDialog();

			dialog.DefaultExt = ".zip";
			dialog.Multiselect = false;

			// The filter pattern is a fixed file name, not a wildcard, so the dialog lists only
			// files with exactly that name.
			dialog.Filter = ladeZeichenKetten("wbFilterBriefkopfDPV") + "|dpvhead.zip";

			// ShowDialog returns a nullable Boolean; only an explicit true continues. Cancelling
			// or closing the dialog gives false.
			Boolean? result = dialog.ShowDialog();

			if (result == true)
			{
				// A wait cursor is shown on the main window while the letterhead is imported, and
				// it is reset to the arrow afterwards.
				Application.Current.MainWindow.Cursor = Cursors.Wait;

				// The facility signature stored in the application properties is handed to
				// Briefkopf for the import.
				Signatur systemSignatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

				new Briefkopf(systemSignatur).importiereBriefkopf(dialog.FileName);

				Application.Current.MainWindow.Cursor = Cursors.Arrow;

				// The success message appears whenever importiereBriefkopf returns without
				// throwing.
				MeldungInformation.meldung(ladeZeichenKetten("wbBriefkopfInternImportErfolgreich"));
			}
		}
		private void verwalteTextbausteine()
		{
			// Text blocks open in overview mode through an AufrufTextbausteine selection.
			RufeAnderesModulAufGenerisch(new CmdZeigeModulSystemeinstellungen("MdlTextbausteine", "FrmTextbausteine", "MnTextbausteine"), new AufrufTextbausteine(artAufrufUebersicht.uebersicht));
		}
		private void verwalteBetreuendeAerzte()
		{
			AufrufBetreuendeAerzte.RufeFensterBetreuendeAerzteAuf();
		}
		private void verwalteKostentraeger()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSuche("MdlSucheKostentraeger", "FrmKostentraegerUebersicht", "MnKostentraegerUebersicht"));
		}
		private void aufrufKostentraegerZusammenspielen()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSucheZusammenspielenKostentraeger());
		}
		private void verwalteEigeneMasken()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSystemeinstellungen("MdlEigeneMaskenVerwaltung", "FrmEigeneMaskenVerwaltung", "MnEigeneMaskenVerwaltung"));
		}
		private void verwalteSerienbriefvorlagen()
		{
			RufeAnderesModulAufGenerisch(new CmdZeigeModulSystemeinstellungen("MdlSerienbriefeVerwaltung", "FrmSerienbriefeVerwaltung", "MnSerienbriefeVerwaltung"), new SerienbriefeVerwaltungAuswahl(artAufrufUebersicht.uebersicht));
		}
		private void indexReorganisation()
		{
			// The stored procedure runs synchronously, so the wait cursor stays on for its whole
			// run.
			Application.Current.MainWindow.Cursor = Cursors.Wait;

			// The procedure result is unboxed to Boolean; true shows the completion message and
			// false shows the error message.
			Boolean ergebnis = (Boolean)AufrufProzedur.rufeProzedurAuf("indexreorganisation", "indexreorganisation");

			Application.Current.MainWindow.Cursor = Cursors.Arrow;

			if (ergebnis)
			{
				MeldungInformation.meldung(ladeZeichenKetten("wbIndexreorganisationAbgeschlossen"));
			}
			else
			{
				MeldungFehler.meldung(ladeZeichenKetten("wbIndexreorganisationFehler"));
			}
		}
		private void RufeDatenintegritaetAuf()
		{
			// The form name comes from the constant formularDatenIntegritaet, not from a literal
			// like the other calls.
			RufeAnderesModulAuf(new CmdZeigeModulSystemeinstellungen("MdlDatenintegritaet", formularDatenIntegritaet, "MnDatenintegritaet"));
		}
		private void aufrufFehlerprotokollSpeichern()
		{
			var mediator = new Fehlerprotokoll();
			// An empty path means no log was written, and then no message is shown.
			String pfad = mediator.ErstelleUndSpeichereFehlerprotokoll();

			if (!String.IsNullOrEmpty(pfad))
			{
				// The saved path is placed into the language text
				// wbMeldungFehlerprotokollGespeichert, so the user sees where the log is.
				Meldung.zeigeMeldungOk(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerprotokollGespeichert", pfad), "wbFehlerprotokoll", "wbOk", Visibility.Visible);
			}
		}
		private void aufrufExportBenchmarkingVorschaltung()
		{
			IAufrufNachfrageExportBenchmarking vorschaltung;

			// The flag is unboxed from the application properties. For a SWEET centre the pre-step
			// collects patient counts; otherwise it collects structural parameters through
			// aufrufStrukturParameterExportBenchmarking.
			if ((Boolean)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum])
			{
				vorschaltung = new AufrufNachfrageExportBenchmarkingSWEET(AufrufPatientenzahlen.rufePatientenzahlenAuf);
			}
			else
			{
				vorschaltung = new AufrufNachfrageExportBenchmarkingDPV(aufrufStrukturParameterExportBenchmarking);
			}

			// Trace: if the question returns false, the export starts at once. If it returns true,
			// data entry runs first. When direkterAufrufExport is false the method returns here,
			// and the export starts later, for example from the structural-quality event.
			if (vorschaltung.FuehreNachfrageExportBenchmarkingAus())
			{
				vorschaltung.AktionAufrufDateneingabe();

				if (!vorschaltung.direkterAufrufExport)
				{
					return;
				}
			}
			
			// Reached when the user declines the pre-step or when the pre-step allows a direct
			// export.
			aufrufExportBenchmarking();
		}
		private void aufrufExportBenchmarking()
		{
			// The argument true asks for the anonymised export variant. The finished dialog
			// appears only when the returned path is non-empty and the file exists.
			String pfad = AufrufDatensicherung.ErstelleDatensicherungExportManuell(true);

			if (!String.IsNullOrEmpty(pfad) && File.Exists(pfad))
			{
				VmAnonymisierterExportFertig ausgabe = new VmAnonymisierterExportFertig(pfad);

				var fnstr = new FnstrAnonymisierterExportFertig() { DataContext = ausgabe };
				fnstr.ShowDialog();
			}
		}
		private void aufrufDatensicherung()
		{
			// The argument false makes a regular backup. Its return value is ignored, and the date
			// text is refreshed in any case.
			AufrufDatensicherung.ErstelleDatensicherungExportManuell(false);

			setzeTextDatumDatensicherung();
		}
		private void aufrufDatenZurueckspielen()
		{
			var mediator = new DatensicherungVerarbeitung();
			mediator.zurueckspielen();
		}
		private void aufrufExportEigeneAuswertungen()
		{
			struktExportEigeneAuswertungen daten = (struktExportEigeneAuswertungen)kommandoExportEigeneAuswertungen.uebergabeParameter;

			VmDatenExportEigeneAuswertungen ausgabe = new VmDatenExportEigeneAuswertungen(daten.dateiFormat, daten.artExport);

			var fnstr = new FnstrDatenExport() { DataContext = ausgabe };
			fnstr.ShowDialog();
		}
		private void aufrufImportKisPvs()
		{
			// An empty file name means the import starts without a prepared file;
			// pruefeUebergabeParameterVorhanden calls the other overload with a command-line path.
			aufrufImportKisPvs(String.Empty);
		}
		private void aufrufImportKisPvs(String dateiImportAufbereitung)
		{
			// Uses the relative folder "import\\" as the import directory, together with the
			// optional prepared file.
			RufeAnderesModulAufGenerisch(new CmdZeigeModulImport(), new ArtImportAuswahl(artImport.kisPvs, "import\\", dateiImportAufbereitung));
		}
		private void aufrufImportCOACH()
		{
			var mediator = new AufrufCOACHImport();
			mediator.importiereDaten();
		}
		private void aufrufDmpExport()
		{
			// The DMP export type is unboxed from the command parameter and opens the patient
			// print-list search.
			RufeAnderesModulAufGenerisch(new CmdZeigeModulSuche(modulSucheDmp, "FrmDruckListePatient", "MnPatientSuche"), new ArtDmpExportAuswahl((artDmpExport)kommandoDmpExport.uebergabeParameter));
		}
		private void aufrufDdgAnerkennung()
		{
			// The recognition type comes from the command parameter and is passed to the DDG
			// module in its selection object.
			RufeAnderesModulAufGenerisch(new CmdZeigeModulDdgAnerkennung(), new DdgAnerkennungAuswahl { ddgArtAnerkennung = (artDdgAnerkennung)kommandoDdgAnerkennung.uebergabeParameter });
		}
		private void aufrufPatiententransferExport()
		{
			RufeAnderesModulAuf(new CmdZeigeModulSuche("MdlSuchePatientenTransfer", "FrmSuchePatiententransferExport", "MnPatientSuche"));
		}
		private void aufrufPatiententransferImport()
		{
			var mediator = new AufrufPatiententransferImport();
			// The user picks and unpacks the archive here. A null or whitespace path means cancel
			// or failure, and no import module opens.
			String pfad = mediator.patiententransferAuswahlUndEntpacken();

			if (!String.IsNullOrWhiteSpace(pfad))
			{
				// Unlike the KIS/PVS import, the unpacked folder is passed as the import path.
				RufeAnderesModulAufGenerisch(new CmdZeigeModulImport(), new ArtImportAuswahl(artImport.patiententransfer, pfad));
			}
		}
		private void aufrufStrukturparamter()
		{
			// Structural quality uses the shared date-and-other selection form, under its own
			// module name.
			rufeAuswahlDatumSonstigesAuf("MdlAuswahlStrukturqualitaet");
		}
		private void aufrufStrukturParameterExportBenchmarking()
		{
			// The subscription has to exist before the form opens. When the structural-quality
			// module publishes AufrufStrukturqualitaetExportBenchmarking, the export follows, and
			// the handler then removes the subscription.
			PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AufrufStrukturqualitaetExportBenchmarking>>().Subscribe(RufeExportBenchmarkingNachStrukturqualitaetAuf);

			aufrufStrukturparamter();
		}


		#endregion

		#region ÜBER UNS

		private void aufrufInfo()
		{
			// The info dialog is modal and gets a fresh VmInfo each time.
			var vm = new VmInfo();

			var fnstrInfo = new FnstrInfo { DataContext = vm };
			fnstrInfo.ShowDialog();
		}
		private void aufrufUpdateInfo()
		{
			AufrufUpdateInfo.rufeUpdateInfoAuf();
		}
		private void rufeLizenzvertragAuf()
		{
			var anzeige = new AufrufAnzeigeLizenzvertrag();

			// The licence is printed, in preview only, when the display returns true.
			if (anzeige.anzeigeLizenzvertrag())
			{
				DruckLizenzvertrag auswahl = new DruckLizenzvertrag() { vorschau = true };
				ausgabenErstellen(auswahl);
			}
		}
		private void wechsleSprache()
		{
			// After a language change the message appears before the restart, because meldung
			// blocks until it is closed.
			if (AufrufSpracheWechseln.rufeSpracheWechselnAuf())
			{
				MeldungInformation.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEinstellungGeandertNeustart", ladeZeichenKetten("wbSpracheDie")), ladeZeichenKetten("wbNeustartDPV"));
				DPVEnde.starteDPVNeu();
			}
		}


		#endregion

		#region EINSTELLUNGEN BENUTZER

		private void aufrufPasswortAendern()
		{
			AufrufAenderungPasswort.RufeAenderungPasswortAuf();
		}

		#endregion

		#region ALLGEMEIN DATEN

		public void setzeTextDatumDatensicherung()
		{
			// The default text says that no backup has been made. It is replaced only when the
			// registry returns a date, which is then formatted through dateTimeToString.
			String datum	  = ladeZeichenKetten("wbDatensicherungHinweisNochNie");
			DateTime? letztesSicherungsDatum = QuaroVio.Proxy.Funktionen.Registry.HoleDatumDatensicherung();

			if (letztesSicherungsDatum != null && letztesSicherungsDatum.HasValue)
			{
				datum = dateTimeToString(datetimeNullableToDatetime(letztesSicherungsDatum));
			}

			// Setting the property notifies the bound status text.
			DatumSicherung = datum;
		}

		#endregion

		#region PRIVATE METHODEN

		#region FORMULARE AUFRUFEN

		private void rufeAuswahlDatumSonstigesAuf(String modul)
		{
			// Common helper for modules that use the date-and-other selection form and its menu.
			RufeAnderesModulAuf(new CmdZeigeModulSuche(modul, "FrmAuswahlDatumSonstiges", "MnAuswahlDatumSonstiges"));
		}

		#endregion

		#region DRUCK

		/// <summary>
		/// Patient-based prints share this form, module and the print-options ribbon.
		/// </summary>
		private void aufrufDrucklistePatient(DruckAuswahlBasis druckAuswahlObjekt)
		{
			aufrufDruck(druckAuswahlObjekt, "FrmDruckListePatient", modulDrucklistePatient, "MnPatientSucheDruckoptionen");
		}
		/// <summary>
		/// Appointment-based prints share this form and module and use the same ribbon as the
		/// patient list.
		/// </summary>
		private void aufrufDrucklisteTermin(DruckAuswahlBasis druckAuswahlObjekt)
		{
			aufrufDruck(druckAuswahlObjekt, "FrmDruckListeTermin", modulDrucklisteTermin, "MnPatientSucheDruckoptionen");
		}
		private void aufrufDruck(DruckAuswahlBasis druckAuswahlObjekt, String suchmaske, String modul)
		{
			// Without a ribbon name the CmdZeigeModulSuche constructor decides which menu is
			// shown.
			RufeAnderesModulAufGenerisch(new CmdZeigeModulSuche(modul, suchmaske), druckAuswahlObjekt);
		}
		/// <summary>
		/// Same as the overload above, but also passes the ribbon name to the search command.
		/// </summary>
		private void aufrufDruck(DruckAuswahlBasis druckAuswahlObjekt, String suchmaske, String modul, String ribbon)
		{
			RufeAnderesModulAufGenerisch(new CmdZeigeModulSuche(modul, suchmaske, ribbon), druckAuswahlObjekt);
		}
		private void ausgabenErstellen(DruckAuswahlBasis druckAuswahlBasis)
		{
			// Opens the output module directly with a finished selection, with no search step, as
			// blank printing and the licence do.
			RufeAnderesModulAufGenerisch(new CmdZeigeModulAusgabe(), druckAuswahlBasis);
		}


		#endregion

		#region ÜBERPRÜFUNG VERSIONEN

		private Boolean pruefeAktuellereVersionVerfuegbar()
		{
			// The cast expects program information to be stored in the application properties
			// already.
			SystemInformationen infos = (SystemInformationen)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen];

			// Stores both version strings in bound properties as a side effect, so the window can
			// show them.
			versionInstalliert = infos.VersionServer;
			// A null or empty reply from the homepage ends the check with false.
			versionAktuell		= KommunikationDPVHomepage.HoleDPVVersionHomepage(istSWEETZentrum);

			if (String.IsNullOrEmpty(versionAktuell))
			{
				return false;
			}
			else
			{	//Prüfung ob Aktualisierung verfuegbar

				// Example: if the server reports an older version than the homepage, the result is
				// true and the update hint is shown.
				if (infos.istServerVersionKleiner(versionAktuell))
				{
					return true;
				}
			}

			return false;
		}


			#endregion

		#region EREIGNISHANDLER

		private void RufeExportBenchmarkingNachStrukturqualitaetAuf(AufrufStrukturqualitaetExportBenchmarking obj)
		{
			// The handler unsubscribes before exporting. A later structural-quality entry that was
			// not started by the benchmarking command therefore does not export again.
			PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AufrufStrukturqualitaetExportBenchmarking>>().Unsubscribe(RufeExportBenchmarkingNachStrukturqualitaetAuf);

			aufrufExportBenchmarking();
		}


		#endregion

		#endregion

		#endregion

		#region VIEW-MODEL

		#region METHODEN

		/// <summary>
		/// Reloading refreshes only the summary and graphic profiles and the status texts; the
		/// diabetes pass list keeps its earlier value.
		/// </summary>
		public override void ladeViewModelNeu()
		{
			listeZusammenfassungProfile = ZusammenfassungProfil.ladeProfile();
			listeGrafikProfile			 = GrafikProfil.ladeProfile("grafikprofile");

			setzeProgramminformationen();
		}
		public override void aufraeumarbeiten()
		{
			//nicht verwendet
		}
		/// <summary>
		/// Runs when the form has loaded. Each known command-line switch is mapped to an action
		/// that receives the switch's value.
		/// </summary>
		private void pruefeUebergabeParameterVorhanden()
		{
			//zur Ausführung der möglichen Kommandozeilenparamter

			var aktionsPaare = new Dictionary<String, Action<String>>
			{
				{ "--Importdatei", x => aufrufImportKisPvs(x)},
			};

			// The parsed command-line parameters are read from the application properties as a
			// string dictionary.
			var parameter = (Dictionary<String, String>)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.parameterUebergabe];

			//Schleife über alle möglichen Parameter gegen vorhanden
			foreach (String key in aktionsPaare.Keys)
			{
				// Only switches listed in aktionsPaare are acted on; other entries stay in the
				// dictionary.
				if (parameter.ContainsKey(key))
				{
					// The action and the value are fetched before the key is removed, because both
					// lookups need it.
					Action<String> action = aktionsPaare[key];
					String wert = parameter[key];

					//bereits aufgerufenes aus der Liste entfernen
					parameter.Remove(key);
					// Removing the switch and storing the dictionary again before invoking keeps
					// the import from running again when the form reloads and the load command
					// fires once more.
					Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.parameterUebergabe] = parameter;

					// Example: "--Importdatei" with the value "daten.txt" calls
					// aufrufImportKisPvs("daten.txt").
					action?.Invoke(wert);
				}
			}
		}
		private Boolean DarfExportBenchmarkingAusgefuehrtWerden()
		{
			// Can-execute check for exportBenchmarkingKommando.
			return IstExportBenchmarkingErlaubt;
		}


		#endregion

		#region EIGENSCHAFTEN

		#region PROGRAMMINFORMATIONEN

		private void setzeProgramminformationen()
		{
			// Refreshes the backup date first, then the user count and the country.
			setzeTextDatumDatensicherung();
			setzeProgramminformationenSystemeinstellungen();
		}
		private void setzeProgramminformationenSystemeinstellungen()
		{
			setzeTextBenutzerRegistriert();

			// A missing entry or one of another type gives null through "as", and then
			// Laendereinstellung keeps its previous value.
			Land land = Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] as Land;

			if (land != null)
			{
				Laendereinstellung = land.bezeichnungLang;
			}
		}

		#endregion

		#region SONSTIGES

		private void setzeTextBenutzerRegistriert()
		{
			// A null list counts as zero users.
			AnwenderListe daten = Anwender.ladeAnmeldeDaten();

			Int32 anzahl = 0;

			if (daten != null)
			{
				anzahl = daten.Count;
			}

			String bezeichnung = "wbBenutzerRegistriertPlural";

			// Only exactly one user uses the singular text. Zero, or three users, give the plural
			// with the number inserted.
			if (anzahl == 1)
			{
				bezeichnung = "wbBenutzerRegistriertSingular";
			}

			TextBenutzerRegistriert = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(bezeichnung, anzahl.ToString());
		}


		#endregion

		#region ERREICHBARKEIT FUNKTIONEN

		/// <summary>
		/// The export is allowed only when the installation is neither a test signature nor a demo,
		/// the same condition that shows the full-version area.
		/// </summary>
		public Boolean IstExportBenchmarkingErlaubt => !IstTestSignatur && !istDemo;

		#endregion

		#region WINDOWS-OBERFLÄCHE

		/// <summary>
		/// The setters of these bound properties store the value and raise change notification
		/// every time, even when the value has not changed.
		/// </summary>
		public Visibility SichtbarkeitHinweisMaximalePatienten
		{
			get => sichtbarkeitHinweisMaximalePatienten;
			set
			{
				sichtbarkeitHinweisMaximalePatienten = value;

				HinweisEigenschaftGeaendert(nameof(SichtbarkeitHinweisMaximalePatienten));
			}
		}
		public Visibility SichtbarkeitVollversion
		{
			get => sichtbarkeitVollversion;
			set
			{
				sichtbarkeitVollversion = value;

				HinweisEigenschaftGeaendert(nameof(SichtbarkeitVollversion));
			}
		}
		/// <summary>
		/// The binding name starts with a lowercase letter, unlike the two visibility properties
		/// above.
		/// </summary>
		public Visibility sichtbarkeitUpdateVerfuegbar
		{
			get => _sichtbarkeitUpdateVerfuegbar;
			set
			{
				_sichtbarkeitUpdateVerfuegbar = value;

				HinweisEigenschaftGeaendert(nameof(sichtbarkeitUpdateVerfuegbar));
			}
		}

		#endregion

		#region DATENBANK

		/// <summary>
		/// Set in the constructor and in ladeViewModelNeu; the graphic profiles are probably
		/// offered in the menu for verlaufsgrafikenKommando.
		/// </summary>
		public GrafikProfilListe listeGrafikProfile
		{
			get => _listeGrafikProfile;
			set
			{
				_listeGrafikProfile = value;

				HinweisEigenschaftGeaendert(nameof(listeGrafikProfile));
			}
		}
		public ArtPassListe listeArtDiabetespass
		{
			get => _listeArtDiabetespass;
			set
			{
				_listeArtDiabetespass = value;

				HinweisEigenschaftGeaendert(nameof(listeArtDiabetespass));
			}
		}
		public ZusammenfassungProfilListe listeZusammenfassungProfile
		{
			get => _listeZusammenfassungProfile;
			set
			{
				_listeZusammenfassungProfile = value;

				HinweisEigenschaftGeaendert(nameof(listeZusammenfassungProfile));
			}
		}
		public List<String> listeZusammenfassungProfile2
		{
			get => _listeZusammenfassungProfile2;
			set
			{
				_listeZusammenfassungProfile2 = value;

				HinweisEigenschaftGeaendert(nameof(listeZusammenfassungProfile2));
			}
		}

		#endregion

		#region INFORMATIONEN AUS DEN ASSEMBLIES

		/// <summary>
		/// Filled by the version check from the server version in the program information.
		/// </summary>
		public String versionInstalliert
		{
			get => _versionInstalliert;
			set
			{
				_versionInstalliert = value;

				HinweisEigenschaftGeaendert(nameof(versionInstalliert));
			}
		}
		/// <summary>
		/// Filled with the version read from the homepage, or with an empty value if none was
		/// returned.
		/// </summary>
		public String versionAktuell
		{
			get => _versionAktuell;
			set
			{
				_versionAktuell = value;

				HinweisEigenschaftGeaendert(nameof(versionAktuell));
			}
		}

		#endregion

		#region VERSCHIEDENE BESCHRIFTUNGEN

		/// <summary>
		/// The label is looked up in the language file on every read, and no change notification is
		/// raised for it.
		/// </summary>
		public String beschriftungRibbonGroupSerienbriefeListen
		{
			get
			{
				String beschriftung = "wbSerienbriefeListen";

				if (istSWEETZentrum)
				{
					beschriftung = "wbPatientenlisten";
				}

				return ladeZeichenKetten(beschriftung);
			}
		}
		/// <summary>
		/// Demo takes precedence over a test signature. Otherwise the text is empty, which matches
		/// the hidden notice.
		/// </summary>
		public String BeschriftungHinweisMaximalePatienten
		{
			get
			{
				if (istDemo)
				{
					return ladeZeichenKetten("wbMeldungDemoPatienten");
				}

				if (IstTestSignatur)
				{
					return ladeZeichenKetten("wbMeldungTestSignaturPatienten");
				}

				return string.Empty;
			}
		}
		/// <summary>
		/// Returns one of the two name constants, depending on istSWEETZentrum.
		/// </summary>
		public String BezeichnungDPV
		{
			get
			{
				if (istSWEETZentrum)
				{
					return bezeichnungSweetDpv;
				}
				return bezeichnungDpvStandard;
			}
		}

		#endregion

		#region HAUPTFENSTER

		public String DatumSicherung
		{
			get => datumSicherung;
			set
			{
				datumSicherung = value;

				HinweisEigenschaftGeaendert(nameof(DatumSicherung));
			}
		}
		public String TextBenutzerRegistriert
		{
			get => textBenutzerRegistriert;
			set
			{
				textBenutzerRegistriert = value;

				HinweisEigenschaftGeaendert(nameof(TextBenutzerRegistriert));
			}
		}
		public String Laendereinstellung
		{
			get => laendereinstellung;
			set
			{
				laendereinstellung = value;

				HinweisEigenschaftGeaendert(nameof(Laendereinstellung));
			}
		}
		public String CopyrightClient
		{
			get
			{
				String result = String.Empty;

				if (Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen] is SystemInformationen systemInfo)
				{
					result = systemInfo.clientCopyrightInfo;
				}

				return result;
			}
		}
		/// <summary>
		/// The link labels and targets below all depend on istSWEETZentrum. Homepage2Beschriftung
		/// is empty outside that case, while Homepage2Link still returns an address.
		/// </summary>
		public String Homepage1Beschriftung
		{
			get
			{
				if (istSWEETZentrum)
				{
					return ladeZeichenKetten("wbSWEETHomepage");
				}
				return ladeZeichenKetten("wbDPVHomepage");
			}
		}
		public String Homepage1Link
		{
			get
			{
				if (istSWEETZentrum)
				{
					return "https://www.zentrumsnetz.example/";
				}
				return "https://portal-a.example/projekte/DPV/";
			}
		}
		public String Homepage2Beschriftung
		{
			get
			{
				if (istSWEETZentrum)
				{
					return bezeichnungSweetDpv;
				}
				return String.Empty;
			}
		}
		public String Homepage2Link
		{
			get
			{
				if (istSWEETZentrum)
				{
					return "https://portal-b.example/software.php";
				}
				return "https://portal-a.example/qs";
			}
		}
		public String UploadSeiteLink
		{
			get
			{
				if (istSWEETZentrum)
				{
					return "https://portal-b.example/uploadB/";
				}
				return "https://portal-a.example/qsupload_dpv/";
			}
		}


		#endregion

		#endregion

		#region KOMMANDOS

		#region MENÜ PATIENT

		/// <summary>
		/// Each command is created on first read and kept in its field, so every binding gets the
		/// same instance.
		/// </summary>
		public RelayCommand patientBearbeitenKommando
		{
			get
			{
				if (_patientBearbeitenKommando == null)
				{
					_patientBearbeitenKommando = new RelayCommand(bearbeitePatient);
				}

				return _patientBearbeitenKommando;
			}
		}
		public RelayCommand kommandoPatientNeu
		{
			// Same lazy creation as the other commands, written with the null-coalescing operator.
			get { return _kommandoPatientNeu ?? (_kommandoPatientNeu = new RelayCommand(legePatientNeuAn)); }
		}
		public RelayCommand kommandoLoeschePatient
		{
			get
			{
				if (_kommandoLoeschePatient == null)
				{
					_kommandoLoeschePatient = new RelayCommand(loeschePatient);
				}

				return _kommandoLoeschePatient;
			}
		}
		public RelayCommand umwandlungAmbulantStationaerKommando
		{
			get
			{
				if (_umwandlungAmbulantStationaerKommando == null)
				{
					_umwandlungAmbulantStationaerKommando = new RelayCommand(aufrufUmwandulungAmbulantStationaer);
				}

				return _umwandlungAmbulantStationaerKommando;
			}
		}
		public RelayCommand patientenZusammenspielenKommando
		{
			get
			{
				if (_patientenZusammenspielenKommando == null)
				{
					_patientenZusammenspielenKommando = new RelayCommand(aufrufPatientenZusammenspielen);
				}

				return _patientenZusammenspielenKommando;
			}
		}
		public RelayCommand aerzteZusammenspielenKommando
		{
			get
			{
				if (_aerzteZusammenspielenKommando == null)
				{
					_aerzteZusammenspielenKommando = new RelayCommand(aufrufAerzteZusammenspielen);
				}

				return _aerzteZusammenspielenKommando;
			}
		}
		public RelayCommand arztbriefKommando
		{
			get
			{
				if (_arztbriefKommando == null)
				{
					_arztbriefKommando = new RelayCommand(aufrufArztbrief);
				}

				return _arztbriefKommando;
			}
		}
		/// <summary>
		/// The menu item has to supply the selection as a command parameter, because
		/// aufrufZusammenfassung reads it from this command.
		/// </summary>
		public RelayCommand zusammenfassungKommando
		{
			get
			{
				if (_zusammenfassungKommando == null)
				{
					_zusammenfassungKommando = new RelayCommand(aufrufZusammenfassung);
				}

				return _zusammenfassungKommando;
			}
		}
		public RelayCommand verlaufsgrafikenKommando
		{
			get
			{
				if (_verlaufsgrafikenKommando == null)
				{
					_verlaufsgrafikenKommando = new RelayCommand(aufrufVerlaufsgrafiken);
				}

				return _verlaufsgrafikenKommando;
			}
		}
		public RelayCommand kommandoVordruckStammdaten
		{
			get
			{
				if (_kommandoVordruckStammdaten == null)
				{
					_kommandoVordruckStammdaten = new RelayCommand(aufrufVordruckStammdaten);
				}

				return _kommandoVordruckStammdaten;
			}
		}
		/// <summary>
		/// Its backing field is spelled _diabtespassKommando.
		/// </summary>
		public RelayCommand diabetespassKommando
		{
			get
			{
				if (_diabtespassKommando == null)
				{
					_diabtespassKommando = new RelayCommand(aufrufDiabetespass);
				}

				return _diabtespassKommando;
			}
		}
		public RelayCommand schulungsuebersichtKommando
		{
			get
			{
				if (_schulungsuebersichtKommando == null)
				{
					_schulungsuebersichtKommando = new RelayCommand(aufrufSchulungsuebersicht);
				}

				return _schulungsuebersichtKommando;
			}
		}
		public RelayCommand behandlungsplanKommando
		{
			get
			{
				if (_behandlungsplanKommando == null)
				{
					_behandlungsplanKommando = new RelayCommand(aufrufBehandlungsplan);
				}

				return _behandlungsplanKommando;
			}
		}
		public RelayCommand patientennotizenKommando
		{
			get
			{
				if (_patientennotizenKommando == null)
				{
					_patientennotizenKommando = new RelayCommand(aufrufPatientennotizen);
				}

				return _patientennotizenKommando;
			}
		}
		public RelayCommand kommandoAusdruckFussbogen
		{
			get
			{
				if (_kommandoAusdruckFussbogen == null)
				{
					_kommandoAusdruckFussbogen = new RelayCommand(aufrufAusdruckFussbogen);
				}

				return _kommandoAusdruckFussbogen;
			}
		}
		public RelayCommand kommandoAusdruckFotodokumentation
		{
			get
			{
				if (_kommandoAusdruckFotodokumentation == null)
				{
					_kommandoAusdruckFotodokumentation = new RelayCommand(aufrufAusdruckFotodokumentation);
				}

				return _kommandoAusdruckFotodokumentation;
			}
		}
		public RelayCommand kommandoBlankoPatientenanschreibenHbA1c
		{
			get
			{
				if (_kommandoBlankoPatientenanschreibenHbA1c == null)
				{
					_kommandoBlankoPatientenanschreibenHbA1c = new RelayCommand(rufePatientenanschreibenHbA1cAuf);
				}

				return _kommandoBlankoPatientenanschreibenHbA1c;
			}
		}
		public RelayCommand patientengruppeFreiWaehlbarKommando
		{
			get
			{
				if (_patientengruppeFreiWaehlbarKommando == null)
				{
					_patientengruppeFreiWaehlbarKommando = new RelayCommand(aufrufPatientengruppeFreiWaehlbar);
				}

				return _patientengruppeFreiWaehlbarKommando;
			}
		}
		public RelayCommand serienbriefeKommando
		{
			get
			{
				if (_serienbriefeKommando == null)
				{
					_serienbriefeKommando = new RelayCommand(aufrufSerienbriefe);
				}

				return _serienbriefeKommando;
			}
		}

		#endregion

		#region MENÜ STATISTIK

		public RelayCommand aufrufStatistik
		{
			get
			{
				if (_aufrufStatistik == null)
				{
					_aufrufStatistik = new RelayCommand(statistikAufrufen);
				}

				return _aufrufStatistik;
			}
		}

		#endregion

		#region MENÜ LISTEN

		/// <summary>
		/// The form type for blank printing is taken from this command's parameter.
		/// </summary>
		public RelayCommand kommandoBlankoExemplarDrucken
		{
			get
			{
				if (_kommandoBlankoExemplarDrucken == null)
				{
					_kommandoBlankoExemplarDrucken = new RelayCommand(druckBlankoExemplar);
				}

				return _kommandoBlankoExemplarDrucken;
			}
		}

		#endregion

		#region MENÜ ORDNUNG

		#region EINSTELLUNGEN SYSTEM

		public RelayCommand systemeinstellungenKommando
		{
			get
			{
				if (_systemeinstellungenKommando == null)
				{
					_systemeinstellungenKommando = new RelayCommand(aufrufSystemeinstellungen);
				}

				return _systemeinstellungenKommando;
			}
		}
		public RelayCommand einheitendefinitionKommando
		{
			get
			{
				if (_einheitendefinitionKommando == null)
				{
					_einheitendefinitionKommando = new RelayCommand(einheitendefinition);
				}

				return _einheitendefinitionKommando;
			}
		}
		public RelayCommand kommandoWatchdog
		{
			get
			{
				if (_kommandoWatchdog == null)
				{
					_kommandoWatchdog = new RelayCommand(rufeWatchdogAuf);
				}

				return _kommandoWatchdog;
			}
		}
		public RelayCommand kommandoArztbriefempfaengerVerwalten
		{
			get
			{
				if (_kommandoArztbriefempfaengerVerwalten == null)
				{
					_kommandoArztbriefempfaengerVerwalten = new RelayCommand(verwalteArztbriefempfaenger);
				}

				return _kommandoArztbriefempfaengerVerwalten;
			}
		}
		public RelayCommand KommandoArztbriefvorlagenVerwalten
		{
			get
			{
				if (_kommandoArztbriefvorlagenVerwalten == null)
				{
					_kommandoArztbriefvorlagenVerwalten = new RelayCommand(verwalteArztbriefvorlagen);
				}

				return _kommandoArztbriefvorlagenVerwalten;
			}
		}
		public RelayCommand importInternerBriefkopfKommando
		{
			get
			{
				if (_importInternerBriefkopfKommando == null)
				{
					_importInternerBriefkopfKommando = new RelayCommand(importInternerBriefkopf);
				}

				return _importInternerBriefkopfKommando;
			}
		}
		public RelayCommand kommandoTextbausteineVerwalten
		{
			get
			{
				if (_kommandoTextbausteineVerwalten == null)
				{
					_kommandoTextbausteineVerwalten = new RelayCommand(verwalteTextbausteine);
				}

				return _kommandoTextbausteineVerwalten;
			}
		}
		public RelayCommand KommandoBetreuendeAerzteVerwalten
		{
			get
			{
				if (_kommandoBetreuendeAerzteVerwalten == null)
				{
					_kommandoBetreuendeAerzteVerwalten = new RelayCommand(verwalteBetreuendeAerzte);
				}

				return _kommandoBetreuendeAerzteVerwalten;
			}
		}
		public RelayCommand kommandoKostentraegerVerwalten
		{
			get
			{
				if (_kommandoKostentraegerVerwalten == null)
				{
					_kommandoKostentraegerVerwalten = new RelayCommand(verwalteKostentraeger);
				}

				return _kommandoKostentraegerVerwalten;
			}
		}
		public RelayCommand kommandoKostentraegerZusammenspielen
		{
			get
			{
				if (_kommandoKostentraegerZusammenspielen == null)
				{
					_kommandoKostentraegerZusammenspielen = new RelayCommand(aufrufKostentraegerZusammenspielen);
				}

				return _kommandoKostentraegerZusammenspielen;
			}
		}
		public RelayCommand kommandoEigeneMaskenVerwalten
		{
			get
			{
				if (_kommandoEigeneMaskenVerwalten == null)
				{
					_kommandoEigeneMaskenVerwalten = new RelayCommand(verwalteEigeneMasken);
				}

				return _kommandoEigeneMaskenVerwalten;
			}
		}
		public RelayCommand kommandoSerienbriefeVerwalten
		{
			get
			{
				if (_kommandoSerienbriefeVerwalten == null)
				{
					_kommandoSerienbriefeVerwalten = new RelayCommand(verwalteSerienbriefvorlagen);
				}

				return _kommandoSerienbriefeVerwalten;
			}
		}

		#endregion

		#region SYSTEM

		public RelayCommand anzeigeAngemeldeteBenutzerKommando
		{
			get
			{
				if (_anzeigeAngemeldeteBenutzerKommando == null)
				{
					_anzeigeAngemeldeteBenutzerKommando = new RelayCommand(angemeldeteBenutzerAnzeigen);
				}

				return _anzeigeAngemeldeteBenutzerKommando;
			}
		}
		public RelayCommand indexReorganisationKommando
		{
			get
			{
				if (_indexReorganisationKommando == null)
				{
					_indexReorganisationKommando = new RelayCommand(indexReorganisation);
				}

				return _indexReorganisationKommando;
			}
		}
		public RelayCommand KommandoDatenintegritaet
		{
			get
			{
				if (_kommandoDatenintegritaet == null)
				{
					_kommandoDatenintegritaet = new RelayCommand(RufeDatenintegritaetAuf);
				}

				return _kommandoDatenintegritaet;
			}
		}
		public RelayCommand fehlerprotokollSpeichernKommando
		{
			get
			{
				if (_fehlerprotokollSpeichernKommando == null)
				{
					_fehlerprotokollSpeichernKommando = new RelayCommand(aufrufFehlerprotokollSpeichern);
				}

				return _fehlerprotokollSpeichernKommando;
			}
		}
		public RelayCommand datensicherungKommando
		{
			get
			{
				if (_datensicherungKommando == null)
				{
					_datensicherungKommando = new RelayCommand(aufrufDatensicherung);
				}

				return _datensicherungKommando;
			}
		}
		public RelayCommand exportBenchmarkingKommando
		{
			get
			{
				if (_exportBenchmarkingKommando == null)
				{
					// The only command here with a can-execute predicate; it is disabled for demo
					// and test-signature installations.
					_exportBenchmarkingKommando = new RelayCommand(aufrufExportBenchmarkingVorschaltung, DarfExportBenchmarkingAusgefuehrtWerden);
				}

				return _exportBenchmarkingKommando;
			}
		}
		public RelayCommand datenZurueckspielenKommando
		{
			get
			{
				if (_datenZurueckspielenKommando == null)
				{
					_datenZurueckspielenKommando = new RelayCommand(aufrufDatenZurueckspielen);
				}

				return _datenZurueckspielenKommando;
			}
		}

		#endregion

		#region IMPORT EXPORT

		public RelayCommand kommandoExportEigeneAuswertungen
		{
			get
			{
				if (_kommandoExportEigeneAuswertungen == null)
				{
					_kommandoExportEigeneAuswertungen = new RelayCommand(aufrufExportEigeneAuswertungen);
				}

				return _kommandoExportEigeneAuswertungen;
			}
		}
		public RelayCommand kommandoImportKisPvs
		{
			get
			{
				if (_kommandoImportKisPvs == null)
				{
					// Passes the parameterless overload, which hands an empty file name to the
					// import.
					_kommandoImportKisPvs = new RelayCommand(aufrufImportKisPvs);
				}

				return _kommandoImportKisPvs;
			}
		}
		public RelayCommand kommandoImportCOACH
		{
			get
			{
				if (_kommandoImportCOACH == null)
				{
					_kommandoImportCOACH = new RelayCommand(aufrufImportCOACH);
				}

				return _kommandoImportCOACH;
			}
		}
		public RelayCommand kommandoDmpExport
		{
			get
			{
				if (_kommandoDmpExport == null)
				{
					_kommandoDmpExport = new RelayCommand(aufrufDmpExport);
				}

				return _kommandoDmpExport;
			}
		}
		public RelayCommand kommandoDdgAnerkennung
		{
			get
			{
				if (_kommandoDdgAnerkennung == null)
				{
					_kommandoDdgAnerkennung = new RelayCommand(aufrufDdgAnerkennung);
				}

				return _kommandoDdgAnerkennung;
			}
		}
		public RelayCommand kommandoPatiententransferExport
		{
			get
			{
				if (_kommandoPatiententransferExport == null)
				{
					_kommandoPatiententransferExport = new RelayCommand(aufrufPatiententransferExport);
				}

				return _kommandoPatiententransferExport;
			}
		}
		public RelayCommand kommandoPatiententransferImport
		{
			get
			{
				if (_kommandoPatiententransferImport == null)
				{
					_kommandoPatiententransferImport = new RelayCommand(aufrufPatiententransferImport);
				}

				return _kommandoPatiententransferImport;
			}
		}

		#endregion

		#region STRUKTURQUALITÄTSPARAMTER

		public RelayCommand kommandoAufrufStrukturparameter
		{
			get
			{
				if (_kommandoAufrufStrukturparameter == null)
				{
					_kommandoAufrufStrukturparameter = new RelayCommand(aufrufStrukturparamter);
				}

				return _kommandoAufrufStrukturparameter;
			}
		}

		#endregion

		#endregion

		#region MENÜ ÜBER UNS

		public RelayCommand infoKommando
		{
			get
			{
				if (_infoKommando == null)
				{
					_infoKommando = new RelayCommand(aufrufInfo);
				}

				return _infoKommando;
			}
		}
		public RelayCommand anzeigeLizenzvertragKommando
		{
			get
			{
				if (_anzeigeLizenzvertragKommando == null)
				{
					_anzeigeLizenzvertragKommando = new RelayCommand(rufeLizenzvertragAuf);
				}

				return _anzeigeLizenzvertragKommando;
			}
		}
		public RelayCommand updateKommando
		{
			get
			{
				if (_updateKommando == null)
				{
					_updateKommando = new RelayCommand(aufrufUpdateInfo);
				}

				return _updateKommando;
			}
		}
		public RelayCommand kommandoSpracheWechseln
		{
			get
			{
				if (_kommandoSpracheWechseln == null)
				{
					_kommandoSpracheWechseln = new RelayCommand(wechsleSprache);
				}

				return _kommandoSpracheWechseln;
			}
		}

		#endregion

		#region MENÜ BENUTZER

		public RelayCommand kommandoPasswortAendern
		{
			get
			{
				if (_kommandoPasswortAendern == null)
				{
					_kommandoPasswortAendern = new RelayCommand(aufrufPasswortAendern);
				}

				return _kommandoPasswortAendern;
			}
		}

		#endregion

		#region KOMMANDO NACH LADEN DES FORMULARS

		public RelayCommand kommandoFormularGeladen
		{
			get
			{
				if (_kommandoFormularGeladen == null)
				{
					// Bound to the form's loaded event so that command-line switches are handled
					// once the window exists.
					_kommandoFormularGeladen = new RelayCommand(pruefeUebergabeParameterVorhanden);
				}

				return _kommandoFormularGeladen;
			}
		}

		#endregion

		#endregion

		#endregion

		#region FELDER

		/// <summary>
		/// Both areas start Hidden, until the constructor chooses Visible or Collapsed.
		/// </summary>
		private Visibility sichtbarkeitHinweisMaximalePatienten = Visibility.Hidden;
		private Visibility sichtbarkeitVollversion = Visibility.Hidden;
		/// <summary>
		/// The update hint stays collapsed unless the version check finds a newer version.
		/// </summary>
		private Visibility _sichtbarkeitUpdateVerfuegbar = Visibility.Collapsed;

		private List<String> _listeZusammenfassungProfile2 = new List<String>();

		//Menü

		private RelayCommand _patientBearbeitenKommando;
		private RelayCommand _kommandoLoeschePatient;
		private RelayCommand _kommandoPatientNeu;

		private RelayCommand _umwandlungAmbulantStationaerKommando;
		private RelayCommand _patientenZusammenspielenKommando;
		private RelayCommand _aerzteZusammenspielenKommando;

		private RelayCommand _arztbriefKommando;
		private RelayCommand _zusammenfassungKommando;
		private RelayCommand _verlaufsgrafikenKommando;
		private RelayCommand _kommandoVordruckStammdaten;
		private RelayCommand _diabtespassKommando;
		private RelayCommand _schulungsuebersichtKommando;
		private RelayCommand _behandlungsplanKommando;
		private RelayCommand _patientennotizenKommando;
		private RelayCommand _kommandoAusdruckFussbogen;
		private RelayCommand _kommandoAusdruckFotodokumentation;
		private RelayCommand _kommandoBlankoPatientenanschreibenHbA1c;
		private RelayCommand _patientengruppeFreiWaehlbarKommando;
		private RelayCommand _serienbriefeKommando;

		private RelayCommand _aufrufStatistik;

		private RelayCommand _kommandoBlankoExemplarDrucken;

		private RelayCommand _systemeinstellungenKommando;
		private RelayCommand _einheitendefinitionKommando;
		private RelayCommand _kommandoWatchdog;

		private RelayCommand _kommandoArztbriefempfaengerVerwalten;
		private RelayCommand _kommandoArztbriefvorlagenVerwalten;
		private RelayCommand _importInternerBriefkopfKommando;
		private RelayCommand _kommandoTextbausteineVerwalten;
		private RelayCommand _kommandoBetreuendeAerzteVerwalten;
		private RelayCommand _kommandoKostentraegerVerwalten;
		private RelayCommand _kommandoKostentraegerZusammenspielen;
		private RelayCommand _kommandoEigeneMaskenVerwalten;
		private RelayCommand _kommandoSerienbriefeVerwalten;

		private RelayCommand _anzeigeAngemeldeteBenutzerKommando;
		private RelayCommand _indexReorganisationKommando;
		private RelayCommand _kommandoDatenintegritaet;
		private RelayCommand _fehlerprotokollSpeichernKommando;
		private RelayCommand _datensicherungKommando;
		private RelayCommand _exportBenchmarkingKommando;
		private RelayCommand _datenZurueckspielenKommando;

		private RelayCommand _kommandoExportEigeneAuswertungen;
		private RelayCommand _kommandoImportKisPvs;
		private RelayCommand _kommandoImportCOACH;
		private RelayCommand _kommandoDmpExport;
		private RelayCommand _kommandoDdgAnerkennung;
		private RelayCommand _kommandoPatiententransferExport;
		private RelayCommand _kommandoPatiententransferImport;

		private RelayCommand _kommandoAufrufStrukturparameter;

		private RelayCommand _infoKommando;
		private RelayCommand _anzeigeLizenzvertragKommando;
		private RelayCommand _updateKommando;
		private RelayCommand _kommandoSpracheWechseln;

		private RelayCommand _kommandoPasswortAendern;

		//Sonstiges

		private RelayCommand _kommandoFormularGeladen;

		//Daten aus den Assemblys

		private String _versionInstalliert;
		private String _versionAktuell;

		//Zusammenfassung Profile + Grafikprofile

		private GrafikProfilListe _listeGrafikProfile;
		private ArtPassListe _listeArtDiabetespass;
		private ZusammenfassungProfilListe _listeZusammenfassungProfile;

		//Hauptfenster

		private String datumSicherung;
		private String textBenutzerRegistriert;
		private String laendereinstellung;

		/// <summary>
		/// Product names returned by BezeichnungDPV and Homepage2Beschriftung.
		/// </summary>
		private const String bezeichnungDpvStandard = "DPV";
		private const String bezeichnungSweetDpv = "SWEET-DPV";

		#region MODUL-NICKNAMES

		//Drucke

		private const String modulePatientLoeschen = "MdlLoeschePatient";
		private const String modulSucheDmp = "MdlSucheDmp";
		private const String modulSucheDiabetespass = "MdlSuchePatientDiabetespass";
		private const String modulDrucklistePatient = "MdlDruckListePatient";
		private const String modulDrucklisteTermin = "MdlDruckListeTermin";
		private const String modulDrucklisteArztbrief = "MdlDruckListeArztbrief";
		private const String modulDrucklisteFuss = "MdlDruckListeFuss";
		private const String modulDrucklisteFotodokumentation = "MdlDruckListeFotodokumentation";
		/// <summary>
		/// Form name used by RufeDatenintegritaetAuf.
		/// </summary>
		private const String formularDatenIntegritaet = "FrmDatenintegritaet";

		#endregion

		#endregion
	}
}
