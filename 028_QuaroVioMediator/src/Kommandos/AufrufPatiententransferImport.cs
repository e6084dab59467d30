/*
 * Lets the user pick a single exchange_*.dpv file and reads the whole file into memory. It then
 * passes that stream, together with the installation signature stored in the application
 * properties, to speicherePatiententransfer. It returns the resulting path with a trailing
 * backslash, or an empty string if the user cancels the file dialog.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Proxy;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufPatiententransferImport
	{
	
        public string patiententransferAuswahlUndEntpacken()
		{
			string speicherpfad = string.Empty;
			Microsoft.Win32.OpenFileDialog auswahlFenster = new Microsoft.Win32.OpenFileDialog();
			
			auswahlFenster.DefaultExt = ".dpv";
			auswahlFenster.Multiselect = false;
			// The part after the bar is the filter pattern, so only files named exchange_ followed
			// by anything with extension .dpv are offered; the part before it is the label loaded
			// from the language files.
			auswahlFenster.Filter = SprachDateien.ladeZeichenKetten("wbFilterPatiententransferDPV") + "|exchange_*.dpv";
		
			if (auswahlFenster.ShowDialog() == true)
			{
				using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
				{
					using (System.IO.FileStream fs = new System.IO.FileStream(auswahlFenster.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read)) 
					{
						fs.CopyTo(ms);
					}
					// CopyTo leaves the position at the end of the stream; rewinding lets the
					// receiver read the file from its first byte.
					ms.Seek(0, System.IO.SeekOrigin.Begin);

					// The returned path always ends with a backslash when a file was chosen.
					speicherpfad = ServerStatisch.funktionenClient.speicherePatiententransfer(ms, (Allgemein.BasisKlassen.Strukturen.Signatur) System.Windows.Application.Current.Properties[eigenschaftenApplication.signaturEinrichtung]) + @"\";
				}
			}
			
			return speicherpfad;
		}
	}
}
