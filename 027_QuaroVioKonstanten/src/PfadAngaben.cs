/*
 * Collects, as public compile-time constants, web base addresses, relative folder and file paths,
 * executable and data file names, name prefixes and one numeric limit. Nothing is computed at run
 * time: the compiler builds two file names from a private placeholder constant, and several other
 * values contain the same #<?># token that code using them has to replace. Most paths use
 * backslashes; only the two resource paths use forward slashes.
 */
using System;

namespace QuaroVio.Konstanten {
    /// <summary>
    /// Alle Pfad, Datei und Programmaufrufe
    /// </summary>
    public class PfadAngaben {
        /// <summary>
        /// Most of these base addresses end in a slash, so plain concatenation appends a part below
        /// them. The .pl and .php entries and URLDPVSOFTWARE have no trailing slash.
        /// </summary>
        public const String URLDPV = @"https://server.example/projekte/DPV/";
        /// <summary>
        /// Unlike the other web constants, this value carries no https scheme.
        /// </summary>
        public const String URLDPVANZEIGE = @"www.program.example";
        public const String URLUPLOADDPV = @"https://server.example/qsupload_dpv/";
        public const String URLUPLOADDPVSOFTWARE = @"https://server.example/cgi-bin/dpv_upload.pl";
        public const String URLDPVDOWNLOAD7 = @"https://server.example/static/Dokumente/DPV/prg/";
        public const String URLDPVVERSION = @"https://server.example/dpv/dpv7/";
        public const String URLDPVVERSIONPHP = @"https://server.example/dpv/dpv7/version.php";
        public const String URLDPVSOFTWARE = @"https://server.example/projekte/DPV/update";
        public const String URLDPVDATEIENDPV7 = @"https://server.example/static/Dokumente/DPV/";

        public const String URLPEDAQSANZEIGE = @"https://quality.example";
        public const String URLPEDAQS = @"https://server.example/quality";
        public const String URLSWEET = @"https://registry.example/";
        public const String URLUPLOADSWEET = @"https://registry.example/upload/";
        public const String URLUPLOADSWEETSOFTWARE = @"https://registry.example/cgi-bin/registry_upload.pl";
        public const String URLSWEETSOFTWARE = @"https://registry.example/software.php";

        public const String URLDPVDOWNLOAD7SWEET = @"https://registry.example/prg/";
        public const String URLDPVDATEIENDPV7SWEET = @"https://registry.example/documents/";

        public const String URLSWEETHOMEPAGE = @"https://www.project-site.example/";
        public const String URLGOOGLE = @"https://www.google.com/";

        /// <summary>
        /// Some folder values end in a backslash (Unterlagen\, fotos\, Unterlagen\Leitlinien\) and
        /// some do not (Serienbrief, DPVGrafik, Briefkopf). Plain concatenation with a file name
        /// only yields a valid path for the first kind.
        /// </summary>
        public const String PFADUNTERLAGEN = @"Unterlagen\";
        public const String ORDNERFOTODOKU = @"fotos\";
        public const String ORDNERWORDARZTBRIEFVORLAGEN = @"Serienbrief";
        public const String PFADLEITLIN = @"Unterlagen\Leitlinien\";
        public const String PFADTEMPGRAFIKEN = @"DPVGrafik";
        public const String PFADTEMPBRIEFKOPF = @"Briefkopf";

        /// <summary>
        /// These paths have no drive and no leading separator, so they are relative to whatever
        /// base folder code joins them to.
        /// </summary>
        public const String PFADDATENBANK = @"dpvcserver\datenbank\daten";
        public const String PFADDATENBANKUPDATE = @"Datenbank\Update\Daten";
        public const String PFADDATENBANKUPDATEARZTBRIEF = @"Datenbank\Update\UpdateArztbrief";
        public const String PFADPOSTGRESQL = @"Datenbank\psql";
        public const String PFADDATENBANKPOSTGRESQL = @"Datenbank\data";
        public const String PFADMIGRATIONTEMP = @"Datenbank\Temp\dpvmigration";
        public const String PFADEXPORTBENCHMARKINGTEMP = @"Datenbank\Temp\exportbenchmarking";
        public const String PFADDATENBANKDATEN = @"Datenbank\Daten";
        public const String PFADSMARTPIXXML = @"report\xml\";

        public const String PLUGINSVERZEICHNISSMARTPIX = @"plugins";
        /// <summary>
        /// This value uses forward slashes and ends in one, unlike the neighbouring file-system
        /// names.
        /// </summary>
        public const String PFADRESSOURCENPLUGINS = @"Ressourcen/Plugins/";
        public const String ORDNERAUFRUFPYTHON = @"AufrufPython";
        public const String DATEINAMELEBERHINWEIS = @"leberhinw.xps";
        /// <summary>
        /// Both values end in an underscore and have no extension, so they are name prefixes that
        /// need more text appended before they form a file name.
        /// </summary>
        public const String INSTALLPROTOKOLLDATEI = @"DPV_Installation_";
        public const String DPVSETUPDATEI = @"setup_DPV_";

        // Zu ersetzen
        private const String PLATZHALTERSPRACHEXPS = @"#<?>#.xps";
        /// <summary>
        /// This concatenation uses only constants, so the compiler evaluates it. DATEIHLAANLEITUNG
        /// is hla-anleitung-#&lt;?&gt;#.xps, with the token still in place.
        /// </summary>
        public const String DATEIHLAANLEITUNG = @"hla-anleitung-" + PLATZHALTERSPRACHEXPS;
        public const String DATEICGMSANLEITUNG = @"anleitung_cgms-" + PLATZHALTERSPRACHEXPS;
        public const String VERSICHERTENKARTEERGEBNIS = @"chipcard.ini";

        public const String ANZEIGENNAMESMARTPIX = "Accu-Chek Smart Pix Software";
        public const String DATEINAMESMARTPIX = "Accu-Chek Smart Pix Software.exe";
        public const String SMARTPIXPLUGIN = "DPVExport.CMD";
        public const String SMARTPIXINI = "SP2.ini";
        public const String WORDAPPLIKATION = "winword.exe";
        public const String DATEINAMEAUSTAUSCHSENSOR = @"sensor.xml";
        public const String DATEINAMEAUSTAUSCHBASALRATE = @"basalrate.xml";
        public const String DATEINAMEAUSTAUSCHINSULIN = @"insulin.xml";
        public const String FEHLERDATEIAUFRUFPYTHON = @"trace.log";

        public const String PFADSUMATRAPDF = @"Zusatzprogramme\pdfviewer\SumatraPDF.exe";
        /// <summary>
        /// The escaped backslash makes the value start with a separator. Appending it to a folder
        /// that already ends in a backslash therefore gives a doubled separator.
        /// </summary>
        public const String TEMPORAEREDATEI = "\\tempFile.tmp";
        public const String BRIEFKOPFDATEI = "Briefkopf.xaml";
        /// <summary>
        /// These three values repeat the #&lt;?&gt;# token literally instead of building it from
        /// PLATZHALTERSPRACHEXPS. Any replacement code has to look for the same token in them.
        /// </summary>
        public const String PFADLIZENZVERTRAG = "lizenzvertrag_#<?>#.txt";
        public const String PFADBUCHSTABENSPRACHE = "buchstaben_#<?>#.xml";
        /// <summary>
        /// Uses the assembly;component/ resource form with forward slashes rather than a
        /// file-system path.
        /// </summary>
        public const String PFADWOERTERBUCHINSTALLATION = "QuaroVioProgrammlader;component/Ressourcen/Sprachdateien/installation_#<?>#.xaml";
        public const String EXPORTBENCHMARKINGPRAEFIX = "ano_dpv";
        public const String DATENSICHERUNGPRAEFIX = "ds_dpv";

        /// <summary>
        /// This is the only member of the class that is not a string.
        /// </summary>
        public const int MAXIMALELAENGEPFAD = 260;
    }
}
