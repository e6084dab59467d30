using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.ExportDatenbank;
using QuaroVio.Allgemein.Pro___Contra;
using System.Collections.Generic;
using System.Windows.Controls;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Klasse für die Verwaltung eines ExportDatei Eintrages
    /// </summary>
    public class ExportDatei : BasisDaten
    {
        /// <summary>
        /// Each ExportDatei wraps exactly one database entry; setting it raises change notification
        /// for bound views.
        /// </summary>
        ExportDatenbankBasis _exportDatenbank;

        /// <summary>
        /// Die <see cref="ExportDatenbankBasis"/> als Teil des gesamten Datensatzes
        /// </summary>
        public ExportDatenbankBasis exportDatenbank
        {
            get => _exportDatenbank;
            set
            {
                _exportDatenbank = value;
                HinweisEigenschaftGeaendert(nameof(exportDatenbank));
            }
        }
        string _dateiname;

        /// <summary>
        /// Der Dateiname Durch den jede Exportdatei eindeutig identifiziert werden kann
        /// </summary>
        public string dateiname
        {
            get => _dateiname;
            set
            {
                _dateiname = value;
                HinweisEigenschaftGeaendert(nameof(dateiname));
            }
        }
        /// <summary>
        /// Stays null until an operation on the file fails, so a null or empty value means no
        /// recorded error.
        /// </summary>
        string _fehler;

        /// <summary>
        /// Wird gefüllt wenn auf der Datei eine Operation ausgeführt wird, welche einen <see cref="System.Exception"/> ausgelöst hat
        /// </summary>
        public string fehler
        {
            get => _fehler;
            set
            {
                _fehler = value;
                HinweisEigenschaftGeaendert(nameof(fehler));
            }
        }

        /// <summary>
        /// Falls es eine Datei ist, die mit diverser Software bearbeitet werden kann, kann diese hier dargestellt werden
        /// </summary>
        ControlTemplate _grafik;
        /// <summary>
        /// A WPF template for showing the file; null when no graphic is assigned.
        /// </summary>
        public ControlTemplate grafik
        {
            get => _grafik;
            set
            {
                _grafik = value;
                HinweisEigenschaftGeaendert(nameof(grafik));
            }
        }

        /// <summary>
        /// Only the database entry is set here; dateiname, fehler and grafik stay null until
        /// assigned.
        /// </summary>
        public ExportDatei(ExportDatenbankBasis datenbankExportDatei)
        {
            exportDatenbank = datenbankExportDatei;
        }
    }
    /// <summary>
    /// Liste der Exportdateien
    /// </summary>
    public class ExportDateiListe : List<ExportDatei>
    {
        /// <summary>
        /// Initalisiert eine neue Instanz der Klasse <see cref="ExportDateiListe"/>
        /// </summary>
        /// <param name="dateien">Die zu Ladenden Elemente</param>
        public ExportDateiListe(ExportDatenbankListe dateien
            )
        {
            // Creates one wrapper per entry in the same order; an empty source yields an empty
            // list, and a null source throws.
            dateien.ForEach((x) => this.Add(new ExportDatei(x)));
        }
    }
}
