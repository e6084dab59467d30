/*
 * Installs an export script as a plugin of an already running external program and restarts that
 * program. The constructor takes the program's Process and records its executable path and folder.
 * installationPlugin asks the user for an export folder and writes the embedded script, with that
 * folder filled in, to the program's plugins folder. It then registers the script in SP2.ini and
 * restarts the program. Cancelling the folder dialog ends the installation before any file is
 * touched.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;

namespace QuaroVio.Allgemein.Funktionen.PluginInstallation;

public class PluginSmartPix
{
    private readonly Process _prozessSmartPix;
    private readonly string _pfadSmartPixSoftware;
    private readonly string _pfadInstallationSmartPix;
    private string _pfadExportSmartPix;

    private const string INIABSCHNITTEXEWRAPPER = "ExeWrapper";
    private const string ANGABEDPVEXPORTINI = "$datapath/$diaryname";
    private const string PLATZHALTERPFADEXPORT = "||DPVExport||";

    /// <summary>
    /// The executable path is kept because the process is killed later and started again from it.
    /// </summary>
    public PluginSmartPix(Process prozessSmartPix)
    {
        _prozessSmartPix = prozessSmartPix;

        _pfadSmartPixSoftware = _prozessSmartPix.MainModule.FileName;
        _pfadInstallationSmartPix = Path.GetDirectoryName(_pfadSmartPixSoftware);
    }

    public void installationPlugin()
    {
        vorbereitungPlugin();
        if (string.IsNullOrEmpty(_pfadExportSmartPix))
            return;
        // Both file changes finish before the process is killed and restarted.
        speicherePlugin();
        aktivierungPluginIni();
        neustartSmartPixSoftware();
    }

    private void kopierePlugin()
    {
        string pfadZielPlugin = Path.Combine(_pfadInstallationSmartPix, "plugins", "DPVExport.CMD");

        File.Copy(Path.Combine("Ressourcen/Plugins/", "DPVExport.CMD"), pfadZielPlugin, true);
    }

    private void aktivierungPluginIni()
    {
        string pfadInstallationSmartPix = Path.Combine(_pfadInstallationSmartPix, "SP2.ini");
        FileIniDataParser fileIniDataParser = new FileIniDataParser();
        IniData iniData = fileIniDataParser.ReadFile(pfadInstallationSmartPix);

        // Adds or overwrites the DPVExport.CMD key in the ExeWrapper section with the literal text
        // $datapath/$diaryname; WriteFile saves the whole ini back to the same path.
        iniData[INIABSCHNITTEXEWRAPPER]["DPVExport.CMD"] = ANGABEDPVEXPORTINI;

        fileIniDataParser.WriteFile(pfadInstallationSmartPix, iniData);
    }

    private void neustartSmartPixSoftware()
    {
        // The new process starts from the stored executable path without arguments.
        _prozessSmartPix.Kill();
        Process.Start(_pfadSmartPixSoftware);
    }

    // Vorbereitung vor der eigentlichen Installation

    private void vorbereitungPlugin()
    {
        _pfadExportSmartPix = erfragePfadExport();
    }

    private void speicherePlugin()
    {
        string pfadZielPlugin = Path.Combine(_pfadInstallationSmartPix, "plugins", "DPVExport.CMD");

        // Copies the embedded script line by line, replacing every ||DPVExport|| placeholder with
        // the chosen folder; StreamWriter overwrites any existing plugin file. If the resource
        // name does not match, the stream is null and the StreamReader constructor throws.
        using (Stream stream = Assembly.Load("QuaroVio.Allgemein").GetManifestResourceStream("QuaroVio.Allgemein.Ressourcen.Plugins.DPVExport.CMD"))
        using (StreamReader reader = new StreamReader(stream))
        using (StreamWriter writer = new StreamWriter(pfadZielPlugin))
        {
            string zeile;

            while ((zeile = reader.ReadLine()) != null)
                writer.WriteLine(zeile.Replace(PLATZHALTERPFADEXPORT, _pfadExportSmartPix));
        }
    }

    /// <summary>
    /// Returns an empty string when the dialog is cancelled, in which case the installation stops
    /// without changing anything.
    /// </summary>
    private string erfragePfadExport()
    {
        string pfadExport;

        FolderBrowserDialog dialog = new FolderBrowserDialog();
        dialog.Description = SprachDateien.ladeZeichenKetten("wbMeldungSmartPixSoftwareExportPfad");
        dialog.ShowNewFolderButton = true;

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            pfadExport = dialog.SelectedPath;
        }
        else
        {
            return string.Empty;
        }
        
        return pfadExport;
    }
}
