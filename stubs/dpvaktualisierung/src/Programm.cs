// Stand-in für dpvaktualisierung.exe (Datenbank\), das Aktualisierungsprogramm der FoxPro-Datenbank,
// das nicht im Repository liegt. Der Server startet es über ProzessErstellung (002) mit
// "update keineschlange <Sprache>" nach dem Rückspielen einer Sicherung (DatensicherungTransferDienst)
// und mit "patiententransfer <Ordner> " nach dem Entpacken eines Patiententransfers (Server); er wartet
// auf sein Ende und liest weder Ausgabe noch Rückgabewert. Das Programm bringt Tabellen einer älteren
// Version auf den Aufbau der laufenden; welche Schritte das sind, steht in keiner Datei. Die Ablage des
// Ersatzes der Datenkomponente (stubs/dpvdatenzugriff) kennt nur einen Aufbau, die zurückgespielten und
// entpackten Tabellen sind darin schon lesbar: der Stand-in ändert nichts.
using System;

namespace DpvAktualisierung
{
    class Programm
    {
        /// <summary>
        /// Aufruf: dpvaktualisierung.exe update|patiententransfer &lt;Warteschlange oder Ordner&gt; [Sprache];
        /// 0 bei einer bekannten Art, sonst 1
        /// </summary>
        static int Main(string[] argumente)
        {
            string art = argumente.Length > 0 ? argumente[0] : string.Empty;
            if (art == "update" || art == "patiententransfer")
            {
                return 0;
            }

            Console.Error.WriteLine("dpvaktualisierung: unbekannte Art \"" + art + "\" (update, patiententransfer)");
            return 1;
        }
    }
}
