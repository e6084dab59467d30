/*
 * Starts data backups, either on demand from a window or on a schedule, taking the target folder
 * from the stored options or from a registry entry. The schedule check chooses between a silent
 * automatic backup and the backup window, and ErstellePeriodischeSicherung carries out that
 * choice. The manual export and the scheduled manual case both use one helper that shows the
 * window and turns a confirmed result into the full path of the written file.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Proxy.Funktionen;
using System.IO;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufDatensicherung
    {
        /// <summary>
        /// Returns the full path of the backup file, or an empty string when the window is not
        /// confirmed.
        /// </summary>
        public static string ErstelleDatensicherungExportManuell (bool anonym)
        {
            // The chosen registry key supplies the fallback path and is also passed on to the
            // window as its registry value.
            string           registryName = (anonym) ? "anonymousf" : "sicherfile";
            string           tmpPfad;
            if (anonym)
            {
                tmpPfad = Registry.registryHolePfad (registryName);
            }
            else
            {
                Diction tmpOption    = Diction.ladeDaten (true);
                tmpPfad = tmpOption.PfadDatensicherungManuell;
                // An empty configured path falls back to the registry entry, so a blank option
                // still hands the window a path.
                if (string.IsNullOrEmpty (tmpPfad)) tmpPfad           = Registry.registryHolePfad (registryName);
            }
            return rufeFensterDatensicherungAuf (anonym, tmpPfad, registryName);
        }  



        /// <summary>
        /// Decides which periodic backup action applies; any exception while loading options or
        /// checking the schedule yields keineSicherung instead of stopping the caller.
        /// </summary>
        public static AuflistungenDatensicherung.artPeriodischeSicherung SollPeriodischeSicherungErstelltWerden (AuflistungenAllgemein.StartEnde startEnde)
        {
            try
            {
                Diction tmpOption    = Diction.ladeDaten (true);

                if (tmpOption.sollSicherungErstelltWerden (startEnde))
                {
                    if (tmpOption.DatensicherungAutomatisch)
                    {
                        // A configured automatic backup only runs silently if its folder exists;
                        // otherwise the user gets the manual backup window instead.
                        return (Directory.Exists (tmpOption.PfadDatensicherungAutomatisch))
                        ? AuflistungenDatensicherung.artPeriodischeSicherung.sicherungAutomatisch
                        : AuflistungenDatensicherung.artPeriodischeSicherung.sicherungManuell;
                    }
                    return AuflistungenDatensicherung.artPeriodischeSicherung.sicherungManuell;
                }
            }
            catch { }

            return AuflistungenDatensicherung.artPeriodischeSicherung.keineSicherung;
        }  



        public static void ErstellePeriodischeSicherung (AuflistungenDatensicherung.artPeriodischeSicherung artSicherung)
        {
            Diction tmpOption = Diction.ladeDaten (false);
            
            // keineSicherung matches no case and does nothing; the manual case presets the
            // automatic folder, passes no registry value and discards the returned path.
            switch (artSicherung)
            {
                case AuflistungenDatensicherung.artPeriodischeSicherung.sicherungAutomatisch:
                    VmDatensicherung vmSichern = new VmDatensicherung (false, tmpOption.PfadDatensicherungAutomatisch, string.Empty);
                    vmSichern.starteSicherung(); 
                    break;
 
                case AuflistungenDatensicherung.artPeriodischeSicherung.sicherungManuell:
                    rufeFensterDatensicherungAuf (false, tmpOption.PfadDatensicherungAutomatisch, string.Empty);
                    break;
            }
        }



        private static string rufeFensterDatensicherungAuf (bool anonym, string pfadDatei, string wertZugriffRegistry)
        {
            VmDatensicherung tmpVmDatensicherung = new VmDatensicherung (anonym, pfadDatei, wertZugriffRegistry);
            FnstrDatensicherung tmpFnstrDatensicherung = new FnstrDatensicherung() { DataContext = tmpVmDatensicherung };
            tmpFnstrDatensicherung.ShowDialog ();

            string tmpRueckgabe = string.Empty;
            // A window closed without a result, or with false, leaves the empty string; only a
            // confirmed window combines export folder and file name, so folder D:\Sich and file
            // b.zip give D:\Sich\b.zip.
            if (tmpFnstrDatensicherung.DialogResult.HasValue)
            {
                if (tmpFnstrDatensicherung.DialogResult.Value)
                {
                    tmpRueckgabe = System.IO.Path.Combine (tmpVmDatensicherung.pfadExport, tmpVmDatensicherung.speicherDatei);
                }
            }

            return tmpRueckgabe;
        }   


    } // Ende Klasse
} // Ende Namespace
