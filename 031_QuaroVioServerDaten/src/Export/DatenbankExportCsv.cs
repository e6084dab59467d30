using System;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Server.Daten.Funktionen;
using QuaroVio.Server.Daten.Basisklassen.Export;
using QuaroVio.Server.Allgemein.Hilfsobjekte;

namespace QuaroVio.Server.Daten.Export
{
    /// <summary>
    /// Exportiert die Datenbankdaten der aktiven Datenbank in CSV-Format
    /// </summary>
    public class DatenbankExportCsv : DatenbankExportBasis
    {
        /// <summary>
        /// Initialisiert den Datenbankexport
        /// </summary>
        /// <param name="signatur">Signatur des Servers</param>
        /// <param name="verzeichnis">Verzeichnis, in dem die Ausgabedaten liegen</param>
        /// <param name="anonym">Soll ein anonymisierter Export vorgenommen werden</param>
        public DatenbankExportCsv(Signatur signatur, String verzeichnis, Boolean anonym) : 
            base(signatur, verzeichnis, anonym)
        {
        }

        /// <summary>
        /// Exportiert die Daten in das CSV-Format
        /// </summary>
        /// <param name="istSweetZentrum">Gibt an, ob für die Datenbankexporte ein Sonderfall eines SweetZentrumServers vorliegt</param>
        public override void ExportiereDaten(Boolean istSweetZentrum)
        {
            Datenbankzugriff db = new Datenbankzugriff(_signatur.ErstelleNameDatenbank(), 5500, "postgres", "localhost");

            // Custom masks are compiled into a separate application domain because .NET Framework
            // can drop loaded assemblies only by unloading the whole domain.
            AppDomain ad = AppDomain.CreateDomain("DomainExport");
            // kf is a proxy, so every call on it runs inside the export domain.
            KlassenfabrikWrapper kf = (KlassenfabrikWrapper)ad.CreateInstanceFromAndUnwrap(
                "QuaroVio.Server.Daten.dll",
                "QuaroVio.Server.Daten.Funktionen.KlassenfabrikWrapper"
                );
            kf.kompiliereEigeneMasken(_signatur, db);

            // Runs after the masks are compiled and in the same domain, so the export sees them.
            kf.ExportiereCsvDateienUeberTabellenfabriken(istSweetZentrum, _verzeichnis, db, _exportAnonym);
            // Unloading discards the compiled masks; kf is unusable afterwards.
            AppDomain.Unload(ad);
        }
    }
}
