using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.ImportAbgleich;

namespace QuaroVio.Mediator.Kommandos
{
	/// <summary>
	/// Import der Fragebögen (Coping) aus einer Exportdatei des COACH-Programms
	/// </summary>
	public class AufrufCOACHImport
	{
		/// <summary>
		/// Lets the user pick one COACH export file, reads its coping records (the same VFPData
		/// XML as the coping list of the data layer) and matches and saves each record for the
		/// patient with its patient number. Records of patients missing in the database are left
		/// out; a cancelled picker imports nothing.
		/// </summary>
		public void importiereDaten()
		{
			Microsoft.Win32.OpenFileDialog auswahlFenster = new Microsoft.Win32.OpenFileDialog();

			auswahlFenster.DefaultExt = ".xml";
			auswahlFenster.Multiselect = false;
			auswahlFenster.Filter = SprachDateien.ladeZeichenKetten("wbFilterCOACHExportdatei") + "|*.xml";

			if (auswahlFenster.ShowDialog() != true)
			{
				return;
			}

			CopingListe listeCoping;

			// Eine Datei, die keine COACH-Exportdatei ist, wird gemeldet wie in den übrigen Importen; importiert wird nichts.
			try
			{
				using (FileStream fs = new FileStream(auswahlFenster.FileName, FileMode.Open, FileAccess.Read))
				{
					listeCoping = (CopingListe)new DataContractSerializer(typeof(CopingListe)).ReadObject(fs);
				}
			}
			catch (Exception ex)
			{
				Fehlermeldungen.meldungNormal(ex);
				BenachrichtigungFehler.meldung(ex);
				return;
			}

			// One matching instance for the whole file, so a choice made for all following
			// questions holds for every record.
			ImportAbgleichCOACH importAbgleich = new ImportAbgleichCOACH();

			foreach (IGrouping<int, Coping> copingPatient in listeCoping.GroupBy(x => x.patnummer))
			{
				if (!Stamm.istDatensatzVorhanden(copingPatient.Key))
				{
					continue;
				}

				Stamm stamm = Stamm.ladePatient(copingPatient.Key);

				foreach (Coping coping in copingPatient)
				{
					importAbgleich.patientenImportCoping(coping, stamm);
				}
			}
		}
	}
}
