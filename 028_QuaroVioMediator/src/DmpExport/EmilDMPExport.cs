/*
 * Exports one patient's DMP data as an XML file into the exchange folder of the EmilDMP program.
 * The constructor reads the folder path and expands its environment variables. It also looks up
 * whether other patients use the same DMP number, and it appends six checks behind the base date
 * check. The diabetes-type check also stores the type that the export later passes to the database
 * procedure, so the export depends on the checks having run first, as starteExport does. The file
 * is UTF-8 without byte order mark and named after the patient.
 */
#region Using

using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System;
using System.IO;
using System.Text;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using static QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung;
using QuaroVio.Proxy.Funktionen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.Funktionen.ValidierungDmpExport;

#endregion

namespace QuaroVio.Mediator.DmpExport
{
    public class EmilDMPExport : DmpExportBasis
    {
        #region Attribute

        /// <summary>
        /// Exchange folder after environment variables are expanded, for example %TEMP% replaced by
        /// its value.
        /// </summary>
        private string _pfadEmilDMP;
        /// <summary>
        /// Set as a side effect of pruefeDiabetestypEmilDMP and read by erstelleExportdatei. It
        /// holds "1", "2" or an empty string.
        /// </summary>
        private string _diabetesTyp;

        #endregion

        #region Properties

        /// <summary>
        /// UTF8Encoding(false) writes no byte order mark at the start of the file.
        /// </summary>
        public override Encoding kodierungDatei => new UTF8Encoding(false);

        #endregion

        /// <summary>
        /// Holds the result of the DMP number lookup made in the constructor. PruefeDmpNummer and
        /// ErstelleMeldungDmpNummer read that result later.
        /// </summary>
        private ValidierungDmpNummer _validierungDmpNummer = new ValidierungDmpNummer();

        #region Konstruktoren

        public EmilDMPExport(Stamm patient, DateTime datum) : base(patient, datum)
        {
            // Must run before the checks below are built, because the second message embeds the
            // path.
            ladeAustauschPfadEmilDMP();
            // The lookup runs once, at construction. The stored result is what the DMP number
            // check sees later.
            _validierungDmpNummer.IstDmpNummerBeiAnderenPatientenVergeben(stamm.patnummer, stamm.dmpNummer);

            #region Pruefungen vorab

            // Only an exactly empty string fails here. A path made of spaces passes and then fails
            // the Directory.Exists check.
            listePruefungen.Add((pruefePfadEmilDMP, ladeZeichenKetten("wbMeldungEmilDMPPfadFehlt"),
                                  ladeZeichenKetten("wbMeldungPfadExportFehlt")));
            // Schritt 2: existiert der Pfad?
            listePruefungen.Add((pruefePfadEmilDMPExistiert, ersetzeZeichenketteBenachrichtigung("wbMeldungEmilDMPPfadExistiertNicht",
                                                _pfadEmilDMP), ladeZeichenKetten("wbMeldungPfadExportFehlt")));

            // Schritt 3: Datum Eintritt in das DMP gesetzt?
            listePruefungen.Add((pruefeDatumDmpEingetragen, ladeZeichenKetten("wbMeldungEmilDMPDmpEintrittFehlt"), null));

            // Schritt 4: Untersuchungsdatum mindestens am Tag des Beginns der Programmteilnahme?
            listePruefungen.Add((pruefeDatumUntersuchungNachBeginnDmp, erstelleBenachrichtigungDatum(), null));

            // Schritt 5: Diabetestyp abfragen. Wenn 3 gesetzt ist, wird nachgefragt.
            listePruefungen.Add((pruefeDiabetestypEmilDMP, ladeZeichenKetten("wbMeldungEmilDMPDiabTypFalsch"), null));

            // The long message also comes from the validation object's state at construction time.
            listePruefungen.Add((PruefeDmpNummer, ErstelleMeldungDmpNummer(),
                                  ladeZeichenKetten("wbDiseaseManagementProgrammNummerVergeben")));

            #endregion
        }


        private void ladeAustauschPfadEmilDMP()
        {
            _pfadEmilDMP = Environment.ExpandEnvironmentVariables(Diction.ladeDaten(false).pfadEmilDMP);
        }

        private bool pruefePfadEmilDMP()
        {
            if (_pfadEmilDMP == "") return false;
            return true;
        }

        private bool pruefePfadEmilDMPExistiert()
        {
            if (!Directory.Exists(_pfadEmilDMP)) return false;
            return true;
        }

        private string erstelleBenachrichtigungDatum()
        {
            // An unset DMP date leaves this part of the message empty.
            string dmpUntersuchung = stamm.dmpDatum.HasValue ? stamm.dmpDatum.Value.ToShortDateString() : string.Empty;

            return ersetzeZeichenketteBenachrichtigung("wbMeldungEmilDMPDmpVorEintritt",
                                                       untersuchungsdatum.ToShortDateString(),
                                                       dmpUntersuchung);
        }

        private bool pruefeDatumDmpEingetragen()
        {
            if (stamm.dmpDatum == null) return false;

            return true;
        }

        private bool pruefeDatumUntersuchungNachBeginnDmp()
        {
            // With a null dmpDatum the lifted comparison is false and this check passes; the check
            // before it already fails on null. Example: DMP start 10.03.2020 with examination
            // 09.03.2020 fails, while the same day passes.
            if (stamm.dmpDatum > untersuchungsdatum) return false;
            return true;
        }


        private bool pruefeDiabetestypEmilDMP()
        {
            _diabetesTyp = "";
            // Example: "3" asks the user; Yes gives "1", No gives "2", and Cancel leaves the empty
            // string so the check fails. Any value other than 1, 2 or 3 also fails.
            switch (stamm.diabetestypFaul.Wert.zifferArabisch)
            {
                case "1":
                case "2":
                    _diabetesTyp = stamm.diabetestypFaul.Wert.zifferArabisch;
                    break;
                    case "3":
                        switch (Meldung.zeigeNachrichtJaNeinAbbrechen("wbMeldungEmilDMPDiabTyp3",
                                "wbInformationDPV", "wbTyp1", "wbTyp2"))
                        {
                            case System.Windows.MessageBoxResult.Yes:
                                _diabetesTyp = "1";
                                break;
                            case System.Windows.MessageBoxResult.No:
                                _diabetesTyp = "2";
                                break;
                        }
                        break;
            }

            if (_diabetesTyp == "") return false;

            return true;
        }

        private bool PruefeDmpNummer()
        {
            // Passes only when the constructor's lookup found no other patient with the same DMP
            // number.
            return string.IsNullOrWhiteSpace(_validierungDmpNummer.patientenMitSelberDmpNummer);
        }

        private string ErstelleMeldungDmpNummer()
        {
            return _validierungDmpNummer.ErstelleMeldungDmpNummerVergeben();
        }

        #region Methoden

        private string emilDMPExport(int patNum, DateTime datum, string diabTyp)
        {
            // Same procedure as the DDoc export, with the variant emildmp and the chosen diabetes
            // type as an extra argument.
            return (string)AufrufProzedur.rufeProzedurAuf("dmpexport",
                                                       "dmpexport",
                                                       "emildmp", patNum, datum, diabTyp);
        }

        protected override string erstelleExportdatei()
        {
            return emilDMPExport(stamm.patnummer, untersuchungsdatum, _diabetesTyp);
        }

        protected override string erstelleDateinameExportdatei()
        {
            // The name follows the pattern nachname_vorname.xml, after each part is passed through
            // ersetzeZeichen. Two patients with the same names write to the same file.
            return Path.Combine(_pfadEmilDMP, ErweiterungZeichenkette.ersetzeZeichen(stamm.nachname) + "_"
                + ErweiterungZeichenkette.ersetzeZeichen(stamm.vorname) + ".xml");
        }

        #endregion

        #endregion
    }
}
