/*
 * Declares a class that has only a parameterless constructor, so an instance carries no data of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;

using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

using QuaroVio.Daten.Datenstrukturen.SystemDateien.Auswertungsmodul;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung {
    public class AufrufStrukturqualitaetExportBenchmarking {
        public AufrufStrukturqualitaetExportBenchmarking() { }
    }
}
