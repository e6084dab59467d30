using System;

namespace QuaroVio.Konstanten
{
    //hierstehen die Namensraueume. Kann man entweder fix 'verdrahten' oder mit der nameof()-Funktion arbeiten. 
    //ist aber recht schwierig da ja das corresponding.csproject auf die Kennung gelegt werden muss und ja auch bei Namensraeumen im gleichen Projekt die Kennung 
    //bis in den letzten String identisch ist--> dann wird eben doch wieder ein String gebraucht... daher lieber als Konstanten
    public static class Namensraeume
    {
        /// <summary>
        /// These values must match the folder-based namespaces under which the embedded resources
        /// and types are compiled. A typo only shows up at run time, when a lookup by name finds
        /// nothing.
        /// </summary>
        public const string NAMENSRAUMALLGEMEINRESSOURCEN = "QuaroVio.Allgemein.Ressourcen.SystemXML";
        public const string NAMENSRAUMALLGEMEINRESSOURCENBUCHSTABEN = "QuaroVio.Allgemein.Ressourcen.Buchstaben";
        public const string NAMENSRAUMALLGEMEINSPRACHDATEIEN = "QuaroVio.Allgemein.Texte.Ressourcen.Sprachdateien";
        public const string NAMENSRAUMALLGEMEINSPRACHDATEIENVERWEISE = "QuaroVio.Allgemein.Texte.Ressourcen.Sprachdateien.Verweise";
        public const string NAMENSRAUMALLGEMEINLIZENZ = "QuaroVio.Allgemein.Texte.Ressourcen.Sprachdateien.Lizenzvertrag";

        public const string NAMENSRAUMCLIENTALLGEMEINPRUEFUNGPASSWORT = "QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet";
        public const string NAMENSRAUMCLIENTALLGEMEINXMLRESSOURCEN = "QuaroVio.Client.Allgemein.Xml";
        /// <summary>
        /// The trailing dot lets a file name be appended directly, e.g.
        /// "QuaroVio.Client.Allgemein.Xml.RoteListe." + "Datei.xml" gives the full manifest resource
        /// name without another separator.
        /// </summary>
        public const string NAMENSRAUMALLGEMEINROTELISTE = NAMENSRAUMCLIENTALLGEMEINXMLRESSOURCEN + ".RoteListe.";

        public const string NAMENSRAUMBERICHTSDATEIEN = "QuaroVio.Client.Berichte.BerichtDateien";
        public const string NAMENSRAUMBERICHTEVORLAGEN = "QuaroVio.Client.Berichte.Styles.Vorlagen";

        public const string NAMENSRAUMEINGABEMASKENWEITERE = "QuaroVio.Client.EingabeWeitere.Ansichten";
        public const string NAMENSRAUMEINGABEMASKENPATIENT = "QuaroVio.Client.Patient.Ansichten";
        public const string NAMENSRAUMPATIENTVIEWMODELS = "QuaroVio.Client.Patient.ViewModels";
        public const string NAMENSRAUMEINGABEMASKENSYSTEMMENUE = "QuaroVio.Client.Systemmenue.Ansichten";
        public const string NAMENSRAUMSYSTEMMENURIBBON = "QuaroVio.Client.Systemmenue.Menues";
        public const string NAMENSRAUMSYSTEMMENUEVIEWMODELS = "QuaroVio.Client.Systemmenue.ViewModels";

        public const string NAMENSRAUMDATENDATENSTRUKTUREN = "QuaroVio.Daten.Datenstrukturen";
        public const string NAMENSRAUMDATENAUSWAHLOPTIONENKLASSEN = "QuaroVio.Daten.AuswahlOptionen.Klassen";
        public const string NAMENSRAUMPATIENTENDATEN = "QuaroVio.Daten.Datenstrukturen.Patientendaten";


        public const string NAMENSRAUMSYSTEMDATEN = "QuaroVio.Daten.Datenstrukturen.SystemDateien";

        public const string NAMENSRAUMSYSTEMDATENARZTBRIEF = "QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief";
        /// <summary>
        /// This namespace lies under AuswahlOptionen.Klassen, not under SystemDateien, although the
        /// constant sits among the system data entries.
        /// </summary>
        public const string NAMENSRAUMSYSTEMDATENINSULINTHERAPIE = "QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie";

        public const string NAMENSRAUMMEDIATORIMPORTPUMPE = "QuaroVio.Mediator.Import.Pumpe";

        /// <summary>
        /// The two private roots are only building blocks. Callers use the public constants below,
        /// which append ".DDG", ".Patientendaten" or ".System" to them.
        /// </summary>
        private const string NAMESPACESERVERDATENDATENBANKDATENBANKTABELLE = "QuaroVio.Server.Daten.Datenbank.DatenbankTabelle";
        private const string NAMESPACESERVERDATENDATENBANKDATENBANKVIEW = "QuaroVio.Server.Daten.Datenbank.DatenbankView";

        /// <summary>
        /// For example, this evaluates to "QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.DDG".
        /// Renaming the root changes all three table namespaces at once.
        /// </summary>
        public const string NAMESPACESERVERDATENDATENBANKDATENBANKTABELLEDDG = NAMESPACESERVERDATENDATENBANKDATENBANKTABELLE + ".DDG";
        public const string NAMESPACESERVERDATENDATENBANKDATENBANKTABELLEPATIENTENDATEN = NAMESPACESERVERDATENDATENBANKDATENBANKTABELLE + ".Patientendaten";
        public const string NAMESPACESERVERDATENDATENBANKDATENBANKTABELLESYSTEM = NAMESPACESERVERDATENDATENBANKDATENBANKTABELLE + ".System";

        /// <summary>
        /// These views follow the same three-part split as the tables above, with DatenbankView as
        /// the root.
        /// </summary>
        public const string NAMESPACESERVERDATENDATENBANKDATENBANKVIEWDDG = NAMESPACESERVERDATENDATENBANKDATENBANKVIEW + ".DDG";
        public const string NAMESPACESERVERDATENDATENBANKDATENBANKVIEWPATIENTENDATEN = NAMESPACESERVERDATENDATENBANKDATENBANKVIEW + ".Patientendaten";
        public const string NAMESPACESERVERDATENDATENBANKDATENBANKVIEWSYSTEM = NAMESPACESERVERDATENDATENBANKDATENBANKVIEW + ".System";
        public const string NAMESPACEDATENBANKTABELLENFABRIK = "QuaroVio.Server.Daten.Datenbank.Fabriken.TabellenFabrik";

        #region Ressourcen WPF
        /// <summary>
        /// This is the part of a WPF pack URI that follows the assembly name, as in
        /// "/Assembly;component/Styles/". The leading semicolon is required and the trailing slash
        /// lets a file name follow directly.
        /// </summary>
        public const string NAMESPACESTYLES = ";component/Styles/";
        /// <summary>
        /// This evaluates to ";component/Styles/Vorlagen/", so template paths stay tied to the
        /// styles folder.
        /// </summary>
        public const string NAMESPACEVORLAGEN = $"{NAMESPACESTYLES}Vorlagen/";
        /// <summary>
        /// Unlike the styles path above, this one has no trailing slash, so callers must add the
        /// separator themselves.
        /// </summary>
        public const string NAMESPACERESSOURCEN = ";component/Ressourcen";
        #endregion
        /// <summary>
        /// These folder names equal the last namespace segment of the view and ribbon namespaces
        /// above. Both must change together.
        /// </summary>
        public const string ORDNEREINGABEMASKEN = "Ansichten";
        public const string ORDNERRIBBONS = "Menues";
    }
}
