using System;
using System.Collections.Generic;


namespace QuaroVio.Konstanten
{
  public static class Sonstige
  {
    /// <summary>Konstante für die Angabe der Aktuellen Jahre im DatePicker.</summary>
    public const int KLEINSTESJAHRAUSWAHL = 1900;

    /// <summary>Standartwerte für den Tag im Datum</summary>
    public const int DATUMSTANDARDTAG = 1;

    /// <summary>Standartwerte für den Monat im Datum</summary>
    public const int DATUMSTANDARDMONAT = 1;

    /// <summary>Anzahl Tage Schaltjahr</summary>
    public const int TAGESCHALTJAHR = 366;

    /// <summary>Anzahl Tage Gemeinjahr</summary>
    public const int TAGEGEMEINJAHR = 365;

    /// <summary>Anzahl Tage bei zwei Gemeinjahren</summary>
    public const int TAGEZWEIJAHRE = TAGEGEMEINJAHR + TAGEGEMEINJAHR;

    /// <summary>Durchnittliche Anzahl Tage im Jahr mit Berücksichtigung von Schaltjahren.</summary>
    public const double TAGEJAHRDURCHSCHNITT = 365.25;

    /// <summary>Einstelliger Index für die Anzahl Zehnerstellen in einer ganzen Zahl</summary>
    public const int INDEXJAHRZEHNT = 2;

    /// <summary>Anzahl der Ziffern für die Zehnerstellen in einer ganzen Zahl.</summary>
    public const int ANZAHLZIFFERNJAHRZEHNT = 2;

    /// <summary>Anzahl an Jahren eine Stelle bei einer Strecke.</summary>
    public const int ANZAHLJAHRE1 = 1;

    /// <summary>Anzahl der Tage im Februar im Schaltjahr.</summary>
    public const int TAGEFEBRUARSCHALTJAHR = 29;

    /// <summary>Anzahl der Tage im Februar im Gemeinjahr.</summary>
    public const int TAGEFEBRUARGEMEINJAHR = 28;

    /// <summary>Nummer des Monats 'Februar'</summary>
    public const int NUMMERFEBRUAR = 2;

    /// <summary>Viertel des Tages, 6 Stunden</summary>
    public const int VIERTELDESTAGES = 6;

    /// <summary>halbe Stunde.</summary>
    public const int MINUTENHALBESTUNDE = 30;

    /// <summary>Anzahl der Tage pro Woche.</summary>
    public const int ANZAHLTAGEPROWOCHE = 7;

    /// <summary>Rückgabewert für Sortierung 'Kleiner'.</summary>
    public const int SORTIERUNGKLEINER = -1;

    /// <summary>Rückgabewert für Sortierung 'Größer'.</summary>
    public const int SORTIERUNGGROESSER = 1;

    /// <summary>Rückgabewert für Sortierung 'Gleich'.</summary>
    public const int SORTIERUNGGLEICH = 0;

    /// <summary>Basis zweier Potenz.</summary>
    public const int POTENZ2 = 2;

    /// <summary>Anzahl der Nachkommastellen.</summary>
    public const int NACHKOMMASTELLEN0 = 0;

    /// <summary>Anzahl der Nachkommastellen.</summary>
    public const int NACHKOMMASTELLEN1 = 1;

    /// <summary>Anzahl der Nachkommastellen.</summary>
    public const int NACHKOMMASTELLEN2 = 2;

    /// <summary>Anzahl der Nachkommastellen.</summary>
    public const int NACHKOMMASTELLEN3 = 3;

    /// <summary>Breite DIN A4</summary>
    public const double BREITEDINA4 = 21.0;

    /// <summary>Höhe DIN A4</summary>
    public const double HOEHEDINA4 = 29.7;

    /// <summary>Einhundert Prozent</summary>
    public const int EINHUNDERTPROZENT = 100;
    
    /// <summary>Null Prozent.</summary>
    public const int NULLPROZENT = 0;

    /// <summary>Alter von Tagen für zeitl. Dateien</summary>
    public const int ALTERTAGETEMPORAEREDATEIEN = -10;

    /// <summary>Nummer für einen Fehler.</summary>
    public const int NUMMERFEHLER = -1;

    /// <summary>Nummer für fehlende Werte.</summary>
    public const int FEHLENDEWERTE = -1;

    /// <summary>Nummer für keine Angabe bzw. es wurde nichts gefunden.</summary>
    public const int KEINEANGABE = -1;

    /// <summary>Anzahl der Messwerte für einen Basalratenwechsel.</summary>
    public const int BASALRATEWECHSELZAEHLERSTUENDLICH = 2;

    /// <summary>Anzahl der Messwerte für einen Basalratenwechsel.</summary>
    public const int BASALRATEWECHSELZAEHLERHALBSTUENDLICH = 1;

    /// <summary>Nicht erfassbarer Wert.</summary>
    public const int NICHTERUIERBAR = -1;

    /// <summary>Wert für eine leere Patientennummer.</summary>
    public const int LEEREPATIENTENNUMMER = -1;

    /// <summary>Wert, wenn noch kein ID gesetzt wurde.</summary>
    public const int LEEREID = -1;

    /// <summary>Keine Fehler.</summary>
    public const int NUMMERKEINFEHLER = 0;

    /// <summary>Position ganz links.</summary>
    public const int POSITIONGANZLINKS = 0;

    /// <summary>Minimale Größe / Abstand eines Elements.</summary>
    public const int MINDESTBREITEELEMENT = 0;

    /// <summary>Minimal nötige Anzahl an Elementen.</summary>
    public const int MINDESTANZAHLELEMENTE = 0;

    /// <summary>Minimaler Abstand eines Elements.</summary>
    public const int MINDESTABSTANDELEMENTE = 0;

    /// <summary>Index des ersten Elements in einer Liste.</summary>
    public const int INDEXERSTESLISTENELEMENT = 0;

    /// <summary>Division durch Null.</summary>
    public const int DIVISIONDURCHNULL = 0;

    /// <summary>Modulooperation.</summary>
    public const int MODULO = 0;

    /// <summary>Startwert für Additionen.</summary>
    public const int STARTWERTADDITION = 0;

    /// <summary>Startwert für Zählerschleifen.</summary>
    public const int STARTWERTZAEHLERSCHLEIFE = 0;

    /// <summary>Leere Zeichenkette numerisch</summary>
    public const int LEEREZEICHENKETTENUMERISCH = 0;

    /// <summary>Leerer Wert</summary>
    public const int LEERERWERT = 0;

    /// <summary>Listenindex ausgleich.</summary>
    public const int AUSGLEICHLISTENINDEX = 1;

    /// <summary>Positionierung ausgleich.</summary>
    public const int AUSGLEICHPOSITIONIERUNG = 1;

    /// <summary>Berechnungsausgleich.</summary>
    public const int AUSGLEICHBERECHNUNG = 1;

    /// <summary>Durchlaufausgleich.</summary>
    public const int AUSGLEICHSCHLEIFENDURCHLAUF = 1;

    /// <summary>Rechtschreibung im Singular nach der Zahl 1</summary>
    public const int RECHTSCHREIBUNGSINGULAR = 1;

    /// <summary>Einstufiges Zählen.</summary>
    public const int ZAEHLEREINSTUFIG = 1;

    /// <summary>Minimaler Abstand für eine Ganzzahl ist gleich 1.</summary>
    public const int ABSTANDGANZZAHLIG = 1;

    /// <summary>Anzahl der Mindestzeilen</summary>
    public const int MINDESTANZAHLZEILEN = 1;

    /// <summary>Hinzugefügte Option aus einer Ankreuzliste.</summary>
    public const int AUSWAHLOPTIONZUSATZ = 1;

    /// <summary>Länge eines Buchstabens.</summary>
    public const int LAENGEBUCHSTABE = 1;

    /// <summary>Anzahl der zu entfernenden Tage vor dem heutigem Tag ist 5.</summary>
    public const int ANZAHLTAGEVORABSCHNEIDEN = 5;

    /// <summary>Seitenbreite A4 mit 96 dpi</summary>
    public const int SEITENBREITEA4 = 793;

    /// <summary>Seitenhöhe A4 mit 96 dpi</summary>
    public const int SEITENHOEHEA4 = 1122;

    /// <summary>Integer-Wert für TRUE bzw. 'ist wahr'.</summary>
    public const int BOOLSCHERWERTTRUE = 1;

    /// <summary>Integer-Wert für FALSE bzw. 'ist nicht wahr'.</summary>
    public const int BOOLSCHERWERTFALSE = 0;

    /// <summary>Vervielfältigungsvorgang von 'Oft'.</summary>
    public const int VERVIELFAELTIGUNGOFT = 40;

    /// <summary>Pubertätsalter Beginn.</summary>
    public const int ALTERPUBERTAER = 12;

    /// <summary>Patienten bis 21 Jahre sind Pädiatrische Patienten.</summary>
    public const int ALTERSGRENZEPAEDIATRISCH = 21;

    /// <summary>Alter für abgeschlossenen undsomit vollständiges Wachstum ist 18.</summary>
    public const int ALTERVOLLJAEHRIG = 18;

    /// <summary>Startdatum 01.01.1901 für die Einheit im Arztbrief.</summary>
    public static DateTime DATUMSTANDARDEINHEIT = new DateTime(1901, 1, 1);

    /// <summary>Mindestdatum für Geburtsdatum.</summary>
    public static DateTime DATUMMINIMUMGEBURT = new DateTime(1900, 1, 1);

    /// <summary>Aktuelles Datum.</summary>
    public static readonly DateTime AKTUELLESDATUM = DateTime.Today;

    /// <summary>Datums im Patientenstamm unter dem Minimum unzulässig (Geburtsdatum kann nicht in der Zukunft liegen im Verhältnis zum heutigen Datum).</summary>
    public static readonly DateTime DATUMMINIMUMPATIENTENGRUPPE = new DateTime(1900, 1, 1);


    /// <summary>Standartverweildauer eines Popupfensters.</summary>
    public static readonly TimeSpan STANDARDDAUER = new TimeSpan(0, 0, 30);


    /// <summary>Standardkodiersystem für Transfer.</summary>
    public static readonly byte[] KODIERUNGTRANSFERNEU = new byte[16];

    /// <summary>Standardkodiersystem für Transfer.</summary>
    public static readonly byte[] KODIERUNGTRANSFERALT = new byte[6];

    /// <summary>Standardkodierung Tranferdateien.</summary>
    public static readonly byte[] KODIERUNGZIPALT = new byte[13];

    /// <summary>Standardkodierung Tranferdateien.</summary>
    public static readonly byte[] KODIERUNGZIPNEU = new byte[20];

    /// <summary>Standardkodierung Datenbankschlüssel.</summary>
    public static readonly byte[] KODIERUNGDATENBANKPOSTGRESQL = new byte[32];

    /// <summary>Standardkodierung Passwort PostgreSQL.</summary>
    public static readonly byte[] KODIERUNGPOSTGRESQL = new byte[25];

    /// <summary>Standardkodierung Datenbanken.</summary>
    public static readonly byte[] KODIERUNGDATENBANK = new byte[35];

    /// <summary>Standardkodiersystem für Transfer zum Masterserver.</summary>
    public static readonly byte[] KODIERUNGTRANSFERZIPSERVER = new byte[32];

    /// <summary>Standardkodiersystem für Kommunikation BENCHMARKING mit Server.</summary>
    public static readonly byte[] KODIERUNGEXPORTBENCHMARKING = new byte[30];


    /// <summary>Liste der ASCII-Werte abzüglich der Buchstaben.</summary>
    public static readonly List<byte> LISTEASCIIAUSSCHLUSS = new List<byte>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 11, 12, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };


    /// <summary>Liste der Ziffern.</summary>
    public static readonly List<string> LISTEZIFFERN = new List<string>() { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };

    /// <summary>Liste häufig auftretender Sonderzeichen.</summary>
    public static readonly List<string> LISTESONDERZEICHEN = new List<string>() { "!", "§", "$", "%", "&", "/", "\\", "?", ";", ":", ",", ".", "-", "_", "+", "@", "*", "<", ">", "|", "€", "[", "]", "{", "}", "#", "~", "^", "=", "(", ")", "`", "´", "'", "°" };

    /// <summary>Liste der ICD-Codes der Diabetestypen.</summary>
    public static readonly List<string> LISTEDIABTESTYPENICDCODE = new List<string>() { "E10", "E11", "E13", "O24.4", "R73.0" };

    /// <summary>Bezeichnung des Datumformates.</summary>
    public const string DATUMSFORMAT = "yyyy-MM-dd";

    /// <summary>Bezeichnung des Datumformates.</summary>
    public const string DATUMSFORMATPUNKT = "d.M.yyyy";

    /// <summary>Einheit der Dauer stationärer Aufenthalt</summary>
    public const string EINHEITDAUERSTATIONAER = "Tag";


    /// <summary>Konstante für den Wert eines leeren Intervalls bzw. Aufzählungselement.</summary>
    public const int INDEXLEER = -1;

    /// <summary>Aufzählungselement 0</summary>
    public const int INDEX0 = 0;

    /// <summary>Aufzählungselement 1</summary>
    public const int INDEX1 = 1;

    /// <summary>Aufzählungselement 2</summary>
    public const int INDEX2 = 2;

    /// <summary>Aufzählungselement 3</summary>
    public const int INDEX3 = 3;

    /// <summary>Aufzählungselement 4</summary>
    public const int INDEX4 = 4;

    /// <summary>Aufzählungselement 5</summary>
    public const int INDEX5 = 5;

    /// <summary>Aufzählungselement 6</summary>
    public const int INDEX6 = 6;

    /// <summary>Aufzählungselement 7</summary>
    public const int INDEX7 = 7;

    /// <summary>Aufzählungselement 8</summary>
    public const int INDEX8 = 8;

    /// <summary>Aufzählungselement 9</summary>
    public const int INDEX9 = 9;

    /// <summary>Aufzählungselement 10</summary>
    public const int INDEX10 = 10;

    /// <summary>Aufzählungselement 11</summary>
    public const int INDEX11 = 11;

    /// <summary>Aufzählungselement 12</summary>
    public const int INDEX12 = 12;

    /// <summary>Aufzählungselement 13</summary>
    public const int INDEX13 = 13;


    /// <summary>Konstante für die Standardlänge eines leeren Intervalls bzw. Aufzählungselement.</summary>
    public const int LAENGE0 = 0;

    /// <summary>Konstante für die Standardlänge von Aufzählungselement.</summary>
    public const int LAENGE1 = 1;

    /// <summary>Konstante für die Standardlänge von Aufzählungselement.</summary>
    public const int LAENGE2 = 2;


    /// <summary>
    /// Upper bound of the score. Together with MINIMUMSCORE it spans 0 to 8, nine whole values, and
    /// GRENZEWAHRSCHEINLICHSCORE sits between the two bounds.
    /// </summary>
    public const int MAXIMUMSCORE = 8;


    /// <summary>
    /// Lower bound of the score. A score below it, or above MAXIMUMSCORE, lies outside the range
    /// these three constants describe.
    /// </summary>
    public const int MINIMUMSCORE = 0;


    /// <summary>
    /// Lies exactly halfway between MINIMUMSCORE and MAXIMUMSCORE: (0 + 8) / 2 = 4. It is a
    /// separate literal, so it does not move by itself when either bound changes.
    /// </summary>
    public const int GRENZEWAHRSCHEINLICHSCORE = 4;

    /// <summary>Kurzform ambulant.</summary>
    public const string AMBULANTKURZ = "A";

    /// <summary>Kurzform stationär.</summary>
    public const string STATIONAERKURZ = "S";

    /// <summary>Kurzform de "Telefonkontakt"</summary>
    public const string TELEFONKONTAKTKURZ = "T";

    /// <summary>Kurzform de "Bezeichnung der Untermaske"</summary>
    public const string UNTERMASKEKURZ = "W";

    /// <summary>Kurzform de "Bezeichnung der Laborwerte"</summary>
    public const string LABORWERTKURZ = "L";

    /// <summary>Kurzform de "Bezeichnung der Manifestation"</summary>
    public const string MANIFESTATIONKURZ = "I";

    /// <summary>Kurzform de "Bezeichnung der Medikamente"</summary>
    public const string MEDIKAMENTEKURZ = "M";



    ///////////////////////////////////////////////////////////////////////////
    // Programm- / Produktbezeichnung
    ///////////////////////////////////////////////////////////////////////////

    /// <summary>Bezeichnung des Produktes, der SW und des PC</summary>
    public const string BEZEICHNUNGDPV = "DPV";

    /// <summary>Bezeichnung des Produktes, der SW und des PC</summary>
    public const string BEZEICHNUNGSWEETDPV = "SWEET-DPV";

    /// <summary>Bezeichnung im Protokoll.</summary>
    public const string BEZEICHNUNGDPVPROTOKOLL = "< < < < " + BEZEICHNUNGDPV + " > > > >";


    /// <summary>Bytewert zur Umrechnung.</summary>
    public const double EINHEITBYTE = 1024;

    /// <summary>Zeichenkette zur Formatierung der Zahl bei Umwandlung byte auf kilobyte etc. "0:0.##".</summary>
    public const string FOMRATBYTERECHNUNG = "{0:0.##}{1}";

    /// <summary> Konstanter Wert für den Reiter, wenn ein neuer Patient oder Aktualisierung eines Patienten beendet wird</summary>
    public const int REITERSTANDARD = 0;


    /// <summary>Maximaler Wert für die Verpflichtung der Eingabe der Patientennummer, wird keine bzw. zu kleine Patientennummer angegeben wird eine Demoersatznummer generiert.</summary>
    public const int PATIENTENNUMMERDEMOMAX = 3;

    /// <summary>Maximaler Wert für die Verpflichtung der Eingabe der Patientennummer, wird keine bzw. zu kleine Patientennummer angegeben wird eine Demoersatznummer generiert.</summary>
    public const int PATIENTENNUMMERMAXTESTSIGNATUR = 20;

    /// <summary>Kurzform j.</summary>
    public const string JAKURZ = "j";

    /// <summary>Kurzform n.</summary>
    public const string NEINKURZ = "n";

    /// <summary>Kurzform T.</summary>
    public const string VFPLOGICALTRUEKURZ = "T";

    /// <summary>Wert .T.</summary>
    public const string VFPLOGICALTRUE = ".T.";

    /// <summary>Wert .F.</summary>
    public const string VFPLOGICALFALSE = ".F.";


    ///////////////////////////////////////////////////////////////////////////
    // fuzzy Felder Bezeichnungen
    ///////////////////////////////////////////////////////////////////////////

    /// <summary>Standard leere Zeichenkette</summary>
    public const string FUZZYLEER = "";

    /// <summary>1-Stelle Tag</summary>
    public const string FUZZYTAG = "D";

    /// <summary>Bezeichnung des Feldes, wenn Fuzzy - Format Monat gewählt wurde.</summary>
    public const string FUZZYMONAT = "M";

    /// <summary>2-Stelle Monat/Tag</summary>
    public const string FUZZYMONATTAG = "15";

    /// <summary>Bezeichnung des Feldes, wenn Fuzzy - Format Jahr gewählt wurde.</summary>
    public const string FUZZYJAHR = "Y";

    /// <summary>2-Stelle Jahr/Monat</summary>
    public const string FUZZYJAHRMONAT = "6";

    /// <summary>Fuzzyfeld Wert "  .  .    "</summary>
    public const string DATUMFUZZYLEER = "  ." + "  ." + "    ";


    /// <summary>Sekunden pro Minute.</summary>
    public const int SEKUNDENPROMINUTE = 60;

    /// <summary>Minuten pro Stunde.</summary>
    public const int MINUTENPROSTUNDE = 60;

    /// <summary>Sekunden pro Stunde.</summary>
    public const int SEKUNDENPROSTUNDE = MINUTENPROSTUNDE * SEKUNDENPROMINUTE;

    /// <summary>Stunden pro Tag.</summary>
    public const int STUNDENPROTAG = 24;

    
    /// <summary> Wert eine Normalbereichsangabe ist nicht angegeben bzw nicht zu bestimmen.</summary>
    public const double NORMALBEREICHNICHTANGEGEBEN = -1.0;


    /// <summary>Dauer eines stationären Aufenthaltes, ab der gewarnt wird.</summary>
    public const int DAUERSTATIONAERWARNUNG = 200;

    /// <summary>Maximale Dauer eines stationären Aufenthaltes.</summary>
    public const int DAUERSTATIONAERMAXIMAL = 999;
    

    /// <summary>Leere Nachkommastellen bei der Übergabe für Änderungshistorie.</summary>
    public const string AENDERUNGSHISTORIELEERENACHKOMMASTELLEN = ".00";


    /// <summary>Index, wenn nichts gefunden wurde.</summary>
    public const int INDEXNICHTGEFUNDEN = -1;

    /// <summary>Bezeichnung der Datei Zeitstrahl.</summary>
    public const string BEZEICHNUNGDATEIZEITSTRAHL = "Zeitstrahl.xaml";

    /// <summary>Bezeichnung der Vorlagendatei.</summary>
    public const string SCHLUESSELCONTROLTEMPLATEZEITSTRAHL = "VlgZeitstrahl";


    #region Lesegerät

    /// <summary>Minimaler Port des Lesegeräts.</summary>
    public const int PORTLESEGERAETMINIMUM = 1;

    /// <summary>Maximaler Port des Lesegeräts.</summary>
    public const int PORTLESEGERAETMAXIMUM = 8;


    /// <summary>Zeitbegrenzung Datenübertragung des Lesegeräts.</summary>
    public const int LESEGERAETTIMEOUT = 2;
    #endregion



    /// <summary>Bezeichnung des Formates Datum in den Dateinamen.</summary>
    public const string FORMATDATUMDATEINAME = "yyyy-MM-dd";

    /// <summary>Zeichenkette "0".</summary>
    public const char CNULL = '0';

    /// <summary>Form der Zeichenkette "DPV" zur Suche in Zeichenketten.</summary>
    public const string KUERZELDPV = "DPV";

    /// <summary>Dateinamenssuchstring für Aktualisierung.</summary>
    public const string DPVAKTUALISIERUNGUPDATE = "update";

    /// <summary>Dateinamenssuchstring für Transfer.</summary>
    public const string DPVAKTUALISIERUNGTRANSFER = "patiententransfer";

    /// <summary>Anzahl Tage der Filterung bei CGMS - Messwertanzeige 1 Monat.</summary>
    public const int ANZAHLTAGEFILTERCGMSANZEIGE = 30;

    /// <summary>Anzahl Tage der Filterung 2 Wochen.</summary>
    public const int ANZAHLTAGE2WOCHEN = 2 * ANZAHLTAGEPROWOCHE;

    /// <summary>Anzahl Tage der Filterung halbes Jahr.</summary>
    public const double ANZAHLTAGEHALBESJAHR = 182.5;

    /// <summary>Anzahl Tage der Filterung drei Monate.</summary>
    public const double ANZAHLTAGEDREIMONATE = 91.251;

    /// <summary>Wert, der ausdrückt, dass ein Berechnen / Auswerten eines Laborwertes nicht möglich ist.</summary>
    public const double WERTKANNNICHTBERECHNETWERDENEIGENEMASKE = 999.0;

    /// <summary> Bezeichnung Zeicheneingabeformat in C# : 9</summary>
    public const char ZIFFEREINGABEFORMATCHAR = '9';

    /// <summary>Bezeichnung der Patientengruppe DMP.</summary>
    public const string DMP = "DMP";

    /// <summary>Bezeichnung der Abfrage, ob das Insulin auf der Insulinrote-Liste als Medizinprodukt aufgelistet ist.</summary>
    public const string KUERZELROTELISTEISTMEDIZINPRODUKT = "J";


    /// <summary>Standardwert für Insulinverdünnung 1; > 100% Insulin.</summary>
    public const int FAKTORVERDUENNUNGINSULINSTANDARD = 1;

    /// <summary>Standardwert für Orientierung an diejenigen, die noch den Fehlversuchdatenbank entsperren.</summary>
    public const int STANDARDWERTFEHLVERSUCHEBENUTERSPERRE = 5;


    /// <summary>Bezeichnung des Entwicklers.</summary>
    public const string EMAILDRATETIA = "entwickler1@mail.example";
     
    /// <summary>Bezeichnung des Entwicklers.</summary>
    public const string EMAILANDREASNORTAREL = "entwickler2@mail.example";
  }

  /// <summary>
  /// Zeichenkettenplatzhalter
  /// </summary>
  public class ZeichenkettenPlatzhalter
  {
    /// <summary>Position 0</summary>
    public const string POSITION0 = "{0}";

    /// <summary>Position 1</summary>
    public const string POSITION1 = "{1}";

  }

  /// <summary>
  /// Namen der Assemblies
  /// </summary>
  public static class AssemblyNamen
  {
    /// <summary>
    /// Each string in this class has to match, letter for letter, the simple name of the assembly
    /// it stands for, so renaming a project means updating its entry here. This name is also the
    /// start of NAMEASSEMBLYCLIENTALLGEMEINXML, so a prefix test with it matches both assemblies;
    /// only an exact comparison singles this one out.
    /// </summary>
    public const string NAMEASSEMBLYCLIENTALLGEMEIN = "QuaroVio.Client.Allgemein";

    /// <summary>
    /// Equals NAMEASSEMBLYCLIENTALLGEMEIN followed by ".Xml". Any lookup that tests by prefix or
    /// containment for the shorter name also finds this one, so tell the two apart by exact
    /// comparison.
    /// </summary>
    public const string NAMEASSEMBLYCLIENTALLGEMEINXML = "QuaroVio.Client.Allgemein.Xml";

    public const string NAMEASSEMBLYBERICHTE = "QuaroVio.Client.Berichte";

    public const string NAMEASSEMBLYCLIENTDIALOGFENSTER = "QuaroVio.Client.DialogFenster";

    public const string NAMEASSEMBLYEINGABEWEITERE = "QuaroVio.Client.EingabeWeitere";

    public const string NAMEASSEMBLYPATIENT = "QuaroVio.Client.Patient";

    public const string NAMEASSEMBLYSYSTEMMENUE = "QuaroVio.Client.Systemmenue";

    public const string NAMEASSEMBLYUEBERSICHT = "QuaroVio.Client.Uebersicht";

    public const string NAMEASSEMBLYZEITSTRAHL = "QuaroVio.Client.Zeitstrahl";

    /// <summary>
    /// "QuaroVio.Allgemein" is also the start of NAMEASSEMBLYALLGEMEINTEXTE and
    /// NAMEASSEMBLYALLGEMEINRESSOURCENPLUGINS, so only an exact comparison singles this assembly
    /// out. NAMEASSEMBLYCLIENTALLGEMEIN does not begin with it, because "Client." comes first
    /// there.
    /// </summary>
    public const string NAMEASSEMBLYALLGEMEIN = "QuaroVio.Allgemein";

    /// <summary>
    /// Begins with NAMEASSEMBLYALLGEMEIN followed by ".Texte". A prefix test for
    /// NAMEASSEMBLYALLGEMEIN therefore matches this name as well.
    /// </summary>
    public const string NAMEASSEMBLYALLGEMEINTEXTE = "QuaroVio.Allgemein.Texte";

    /// <summary>
    /// Unlike the other names this one ends in a dot, so it forms a complete name only once
    /// something is appended. Joining it with "X" gives "QuaroVio.Allgemein.Ressourcen.Plugins.X";
    /// without the dot the result would be "QuaroVio.Allgemein.Ressourcen.PluginsX". This name also
    /// begins with NAMEASSEMBLYALLGEMEIN, so a prefix test for that name matches this one too.
    /// </summary>
    public const string NAMEASSEMBLYALLGEMEINRESSOURCENPLUGINS = "QuaroVio.Allgemein.Ressourcen.Plugins.";

    /// <summary>
    /// "QuaroVio.Daten" is also the start of NAMEASSEMBLYDATENDATENBANK. Compare exactly to tell the
    /// two apart.
    /// </summary>
    public const string NAMEASSEMBLYDATEN = "QuaroVio.Daten";

    public const string NAMEASSEMBLYSERVER = "QuaroVio.Server";

    /// <summary>
    /// Equals NAMEASSEMBLYDATEN followed by ".Datenbank". A prefix test for NAMEASSEMBLYDATEN also
    /// matches this name.
    /// </summary>
    public const string NAMEASSEMBLYDATENDATENBANK = "QuaroVio.Daten.Datenbank";
  }

  /// <summary>
  /// Dateiendungen
  /// </summary>
  public static class DateiEndungen
  {

    /// <summary>Bezeichnung der Dateiendung für Microsoft Excel</summary>
    public const string ENDUNGEXCEL = ".xls";

    /// <summary>Dateiendung für Office - Excel - XML</summary>
    public const string ENDUNGEXCELXML = ".xlsx";

    /// <summary>Bezeichnung der Dateiendung für Microsoft Word</summary>
    public const string ENDUNGWORD = ".doc";

    /// <summary>Bezeichnung der Dateiendung für Microsoft Word XML</summary>
    public const string ENDUNGWORDDOCX = ".docx";

    /// <summary>Bezeichnung der Dateiendung für BitMaps</summary>
    public const string ENDUNGBMP = ".bmp";

    /// <summary>Bezeichnung der Dateiendung für GIF-Grafiken</summary>
    public const string ENDUNGGIF = ".gif";

    /// <summary>Bezeichnung der Dateiendung für JPEG-Grafiken</summary>
    public const string ENDUNGJPEG = ".jpeg";

    /// <summary>Bezeichnung der Dateiendung für JPEG-Grafiken</summary>
    public const string ENDUNGJPG = ".jpg";

    /// <summary>Bezeichnung der Dateiendung für PNG-Grafiken</summary>
    public const string ENDUNGPNG = ".png";

    /// <summary>Bezeichnung der Dateiendung für TIFF-Grafiken (DOS-Kompatibel)</summary>
    public const string ENDUNGTIF = ".tif";

    /// <summary>Bezeichnung der Dateiendung für TIFF-Grafiken (Windows-Kompatibel)</summary>
    public const string ENDUNGTIFF = ".tiff";

    /// <summary>Bezeichnung der Dateiendung für "CSV"-Dateien.</summary>
    public const string ENDUNGCSV = ".csv";

    /// <summary>Bezeichnung der Dateiendung für Programme.</summary>
    public const string ENDUNGEXE = ".exe";

    /// <summary>Bezeichnung der Dateiendung für FoxPro-Tabellen.</summary>
    public const string ENDUNGDBF = ".dbf";

    /// <summary>Bezeichnung der Dateiendung für FoxPro-Memodateien.</summary>
    public const string ENDUNGFPT = ".fpt";

    /// <summary>Dateiendung für XML - Dateien</summary>
    public const string ENDUNGXML = ".xml";

    /// <summary>Dateiendung für XML - Stylesheetdateien</summary>
    public const string ENDUNGXSLT = ".xslt";

    /// <summary>Dateiendung für XAML - Dateien</summary>
    public const string ENDUNGXAML = ".xaml";

    /// <summary>Bezeichnung der Dateiendung für C#.</summary>
    public const string ENDUNGCS = ".cs";

    /// <summary>Bezeichnung der Dateiendung für "PDF" Dateien.</summary>
    public const string ENDUNGPDF = ".pdf";

    /// <summary>Bezeichnung der Dateiendung für "XPS" Dateien.</summary>
    public const string ENDUNGXPS = ".xps";

    /// <summary>Bezeichnung der Dateiendung für "ZIP" Dateien.</summary>
    public const string ENDUNGZIP = ".zip";

    /// <summary>Bezeichnung der Dateiendung für Patiententransfer.</summary>
    public const string ENDUNGPATIENTENTRANSFER = ".dpv";

    /// <summary>Dateiendung für Textdateien.</summary>
    public const string ENDUNGTXT = ".txt";

    /// <summary>Dateiendung für Verknüpfungen.</summary>
    public const string ENDUNGVERKNUEPFUNG = ".lnk";

    /// <summary>Dateiendung für Sensordaten des SmartPix Systems.</summary>
    public const string ENDUNGSMARTPIXSENSOR = ".scj";

    /// <summary>Dateiendung für Dateneingabetabelle des SmartPix Systems.</summary>
    public const string ENDUNGSMARTPIXDIARY = ".dia";

    /// <summary>Dateiendung für SQL-Dateien.</summary>
    public const string ENDUNGSQL = ".sql";

    /// <summary>Bezeichnung der Dateiendung für "BAK"-Dateien.</summary>
    public const string ENDUNGBAK = ".bak";


    /// <summary>Suche nach *.dbf</summary>
    public const string SUCHEDBF = "*" + ENDUNGDBF;

    /// <summary>Suche nach *.xml</summary>
    public const string SUCHEXML = "*" + ENDUNGXML;

    /// <summary>Suche nach *.xslt</summary>
    public const string SUCHEXSLT = "*" + ENDUNGXSLT;

    /// <summary>Suche nach *.csv</summary>
    public const string SUCHECSV = "*" + ENDUNGCSV;

    /// <summary>Suche nach *.sql</summary>
    public const string SUCHESQL = "*" + ENDUNGSQL;

    /// <summary>Suche nach *.xaml</summary>
    public const string SUCHEXAML = "*" + ENDUNGXAML;
    
    /// <summary>Suche nach Patiententransfer.</summary>
    public const string FILTERPATIENTENTRANSFER = "|" + "exchange_*" + ENDUNGPATIENTENTRANSFER;

    /// <summary>Suche nach Worddokumentdateien.</summary>
    public const string SUCHEWORD = "*" + ENDUNGWORD;

    /// <summary>Suche nach "Word" "*.doc*".</summary>
    public const string SUCHEWORDALLEVERSIONEN = SUCHEWORD + "*";

    /// <summary>Suche nach "BitMap" "*.bmp".</summary>
    public const string SUCHEBMP = "*" + ENDUNGBMP;

    /// <summary>Suche nach "Graphic Interchange Format" "*.gif".</summary>
    public const string SUCHEGIF = "*" + ENDUNGGIF;

    /// <summary>Suche nach "Joint Photographic Exerts Group" "*.jpeg".</summary>
    public const string SUCHEJPEG = "*" + ENDUNGJPEG;

    /// <summary>Suche nach "Joint Photographic Exerts Group" "*.jpg".</summary>
    public const string SUCHEJPG = "*" + ENDUNGJPG;

    /// <summary>Suche nach "Potable Network Graphics" "*.png".</summary>
    public const string SUCHEPNG = "*" + ENDUNGPNG;

    /// <summary>Suche nach "Tagged Image File Format" "*.tif".</summary>
    public const string SUCHETIF = "*" + ENDUNGTIF;

    /// <summary>Suche nach "Tagged Image File Format" "*.tiff".</summary>
    public const string SUCHETIFF = "*" + ENDUNGTIFF;

    /// <summary>Zusammenfassung "BitMap" "*.bmp", "Graphic Interchange Format" "*.gif", "Joint Photographic Exerts Group" "*.jpeg", "Joint Photographic Exerts Group" "*.jpg", "Potable Network Graphics" "*.png", "Tagged Image File Format" "*.tif", "Tagged Image File Format" "*.tiff".</summary>
    public const string SUCHEBILDDATEIEN = SUCHEBMP + ";" + SUCHEGIF + ";" + SUCHEJPEG + ";" + SUCHEJPG + ";" + SUCHEPNG + ";" + SUCHETIF + ";" + SUCHETIFF;

    /// <summary>Suche nach "*.*", alles eingeben.</summary>
    public const string SUCHEBELIEBIG = "*.*";

    /// <summary>Trenner in den Filtern. </summary>
    public const string TRENNERFILTER = "|";

    /// <summary>Suche nach beliebiger Zeichenkette.</summary>
    public const string SUCHETEXTBELIEBIG = "*";

     
  }

  /// <summary>
  /// Dienste
  /// </summary>
  public static class Dienste
  {
    /// <summary>Dienstname für Konsole.</summary>
    public const string KONSOLE = "console";

    /// <summary>Text Konsolenstart.</summary>
    public const string KONSOLESTART = "{0}::" + "starte Dienst...";

    /// <summary>Text Konsole bereitschaft.</summary>
    public const string KONSOLEBEREIT = "{0}::" + "bereit (ENTER zum Beenden)";

    /// <summary>Text Konsolenende.</summary>
    public const string KONSOLEBEENDUNG = "{0}::" + "beende Dienst";

    /// <summary>Bezeichnung des Vorganges zur Speicherung im Registrierungseditor.</summary>
    public const string NAMEDPIPEUPDATECLIENT = "DPVClientUpdatePipe";

    /// <summary>Bezeichnung des Vorganges zur Speicherung im Registrierungseditor.</summary>
    public const string NAMEDPIPEUPDATESERVERCGMS = "DPVServerUpdateCGMS";

    /// <summary>Bezeichnung des Vorganges zur Speicherung im Registrierungseditor.</summary>
    public const string NAMEDPIPEAKTUALISIERUNGDATENBANK = "DPVAktualisierungDatenbank";

    /// <summary>Standard-IP - Adresse für die Kommunikation zwischen Client und Server.</summary>
    public const string IPLOCALHOST = "127.0.0.1";
  }

  /// <summary>
  /// Feldbezeichnungen
  /// </summary>
  public static class Feldbezeichnungen
  {

    /// <summary>Feldbezeichnung Nachname</summary>
    public const string STAMMNACHNAME = "Nachname";

    /// <summary>Feldbezeichnung Vorname</summary>
    public const string STAMMVORNAME = "Vorname";

    /// <summary>Feldbezeichnung Patientennummer</summary>
    public const string STAMMPATNUMMER = "Patnummer";

    /// <summary>Feldbezeichnung Geburtsdatum</summary>
    public const string STAMMGEBDAT = "Geburtsdatum";

    /// <summary>Feld Status</summary>
    public const string STAMMSTATUS = "Status";

    /// <summary>Feldbezeichnung Nachname des Empfängers</summary>
    public const string EMPFAENGERNACHNAME = "Nachname";

    /// <summary>Feldbezeichnung Vorname des Empfängers</summary>
    public const string EMPFAENGERVORNAME = "Vorname";

    /// <summary>Feldbezeichnung Name des Kostenträgers</summary>
    public const string KOSTENTRAEGERNAME = "Name";

    /// <summary>Feldbezeichnung Ort des Kostenträgers</summary>
    public const string KOSTENTRAEGERORT = "Ort";

    /// <summary>Bezeichnung im Dictionary für Signatur des Arztes.</summary>
    public const string DICTIONSIGNATUR = "signatur";

    /// <summary>Bezeichnung im Dictionary für Land des Arztes, z.B. de für deutsch.</summary>
    public const string DICTIONLAND = "landEinrichtung";

    /// <summary>Bezeichnung des Watchdog in der Registry.</summary>
    public const string REGISTRYWATCHDOG = "watchdog";

    /// <summary>Bezeichnung des Anonymisierungsdatei in der Registry.</summary>
    public const string REGISTRYANONYMDATEI = "anonymousf";

    /// <summary>Bezeichnung der Sicherungsdatei in der Registry.</summary>
    public const string REGISTRYSICHERUNGDATEI = "sicherfile";

  }

  /// <summary>FoxPro Auswahlkriterien.</summary>
  public static class FoxProAuswahlKriterien
  {

    /// <summary>Bezeichnung der Prozedur für die Abfrage bestimmter Stammdaten.</summary>
    public const string BEZEICHNUNGXMLVFP = "VFPData";

    /// <summary>Bezeichnung der Prozedur für die Bearbeitung von Abfragen an der Datenbank.</summary>
    public const string BEZEICHNUNGPROZEDURDATENZUGRIFF = "datenzugriff";

    /// <summary>Bezeichnung der Prozedur für Feldkennungen.</summary>
    public const string BEZEICHNUNGPROZEDURLADEFELDKENNUNGEN = "ladefeldkennungen";

    /// <summary>Bezeichnung der Prozedur für die Bearbeitung von Abfragen an der Datenbank.</summary>
    public const string BEZEICHNUNGPROZEDURDATENZUGRIFFLIZENZVERTRAG = "ladelizenzvertrag";

    /// <summary>Bezeichnung der Prozedur für die Bearbeitung von Abfragen an der Datenbank.</summary>
    public const string BEZEICHNUNGPROZEDURDATENZUGRIFFEINZELWERT = "ladeeinzelwert";

    /// <summary>Bezeichnung der Prozedur für die Abfrage von Terminen im DPV Client.</summary>
    public const string BEZEICHNUNGPROZEDURTERMINE = "ladeTermine";

    /// <summary>Bezeichnung der Prozedur für die Abfrage aktueller Medikationen.</summary>
    public const string BEZEICHNUNGPROZEDURLADEMEDIKATION = "lademedikation";

    /// <summary>Bezeichnung der Prozedur für die Abfrage des Verlaufs.</summary>
    public const string BEZEICHNUNGPROZEDURLADEVERLAUF = "ladeverlauf";

    /// <summary>Bezeichnung der Prozedur für die Abfrage der letzten Daten.</summary>
    public const string BEZEICHNUNGPROZEDURLADEVERLAUFAKTUELLSTEINSULINTHERAPIE = "ladeverlauf_aktuellsteinsulintherapie";

    /// <summary>Bezeichnung der Prozedur für die Abfrage der aktuellsten Daten.</summary>
    public const string BEZEICHNUNGPROZEDURLADEAKTUELLSTENDATENSATZ = "ladeverlauf_aktuellsterdatensatz";

    /// <summary>Bezeichnung der Prozedur für die Abfrage der aktuellsten Daten.</summary>
    public const string BEZEICHNUNGPROZEDURLADENAKTUELLSTESDATUM = "ladeaktuellstesdatum";

    /// <summary>Bezeichnung der Prozedur für die Versicherungsnamen/Kostenträgernamen.</summary>
    public const string BEZEICHNUNGPROZEDURLADEKOSTENTRAEGERNAME  = "ladekostentraegername";

    /// <summary>Bezeichnung der Prozedur für Arztbrief auf Knopfdruck starten.</summary>
    public const string BEZEICHNUNGPROZEDURSTARTEARZTBRIEF = "startearztbrief";

    /// <summary>Bezeichnung der Prozedur für Zusatzinformationen.</summary>
    public const string BEZEICHNUNGPROZEDURLADEDATENSATZUMGEBUNG = "ladedatensatzumgebung";

    /// <summary>Bezeichnung der Prozedur für die Abfrage des Sperrzustandes.</summary>
    public const string BEZEICHNUNGPROZEDURLADESPERRUNG = "ladesperrung";

    /// <summary>Bezeichnung der Prozedur für Laden der Steuerelemente einer eigenen Maske.</summary>
    public const string BEZEICHNUNGPROZEDURLADEEIGENEMASKESTEUERELEMENTE = "ladeEigenemaskeSteuerelemente";

    /// <summary>Bezeichnung der Prozedur für Zusatzinformationen.</summary>
    public const string BEZEICHNUNGPROZEDURLADENFOTODOKUMENTATION = "ladefotodokumentation";

    /// <summary>Bezeichnung der Prozedur für Zusatzinformationen.</summary>
    public const string BEZEICHNUNGPROZEDURLADENARZTBRIEFVORLAGEN = "ladeArztbriefvorlagen";

    /// <summary>Bezeichnung der Prozedur für das Speichern eines Patientendatensatzes.</summary>
    public const string BEZEICHNUNGPROZEDURDATENSPEICHERN = "speicheredatensatz";

    /// <summary>Bezeichnung der Prozedur für das Speichern eines Patientendatensatzes.</summary>
    public const string BEZEICHNUNGPROZEDURDATENSPEICHERNZUSAMMENFUEHREN = "speicheredatensatzzusammenfuehren";

    /// <summary>Bezeichnung der Prozedur für das Speichern von Diagnosen.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNDIAGNOSEN = "speicherediagnosen";

    /// <summary>Bezeichnung der Prozedur für das Speichern von stationären Daten.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNSTATIONAEREDATEN = "speicherestationaeredaten";

    /// <summary>Bezeichnung der Prozedur zur Speicherung von Importdaten.</summary>
    public const string BEZEICHNUNGPROZEDURDATENSPEICHERNIMPORT = "importspeicheredatensatz";

    /// <summary>Bezeichnung der Prozedur zur Speicherung von freien Schemata.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNFREIESSCHEMA = "speicherefreiesschema";

    /// <summary>Bezeichnung der Prozedur zum Speichern von CGM - Messwerten.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNCGMSMESSWERT = "speicherecgmmesswert";

    /// <summary>Bezeichnung der Prozedur zur Speicherung des Systemmenüs.</summary>
    public const string BEZEICHNUNGPROZEDURSYSTEMMENUESPEICHERN = "speichesystemmenue";

    /// <summary>Bezeichnung der Prozedur zur Speicherung von eigenen Masken.</summary>
    public const string BEZEICHNUNGPROZEDURSYSTEMEIGENEMASKEN = "speichereeigenemaske";

    /// <summary>Bezeichnung der Prozedur zur Speicherung von Feldkennungen.</summary>
    public const string BEZEICHNUNGPROZEDURFELDKENNUNGENSPEICHERN = "speicherefeldkennungen";

    /// <summary>Bezeichnung der Prozedur zur Speicherung von Zuordnungen Transfer: Empfänger - Arzt für KETT.</summary>
    public const string BEZEICHNUNGIMPORTROUTINEZUORDNUNGSPEICHERN  = "importspeicherearztkett";

    /// <summary>Bezeichnung der Prozedur für Speicherung von Zuordnung Arztbriefempfänger / Patient.</summary>
    public const string BEZEICHNUNGPROZEDURARZTBRIEFEMPFAENGERZUPAT = "speicherezuordnung";

    /// <summary>Bezeichnung der Prozedur für Speicherung von "Verwandte" von Patient.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNZUORDNUNGVERWANDTE = "speicherezuordnungverwandte";

    /// <summary>Bezeichnung der Prozedur für Speicherung von Zuordnung "Verwandte" von Patient.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNZUORDNUNGVERWANDTEREXTERN = "speichereverwandtenexternkett";

    /// <summary>Bezeichnung der Prozedur zur Speicherung von Medikationen.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNMEDIKATION = "speicheremedikation";

    /// <summary>Bezeichnung der Prozedur zur Speicherung eines Verlaufes.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNVERLAUF = "speichereverlauf";

    /// <summary>Bezeichnung der Prozedur zur Speicherung von Fotodokumentationen.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNFOTODOKUMENTATION = "speicherefotodokumentation";

    /// <summary>Bezeichnung der Prozedur zum Speichern von Watchdog - Einträgen.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNWATCHDOG = "speicherewatchdog";

    /// <summary>Bezeichnung der Prozedur für die Speicherung von Einheitendefinitionen.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNEINHEITENDEFINITION = "speichereeinheitendefinition";

    /// <summary>Bezeichnung der Prozedur für die Speicherung von Hintergrundbildern.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNHINTERGRUND = "speicherehintergrund";

    /// <summary>Bezeichnung der Prozedur für die Speicherung von Zusammenfassungsfeldern.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNZUSAMMENFASSUNGFELDER = "speicherezusammenfassungfelder";

    /// <summary>Bezeichnung der Prozedur für die Speicherung von Zusammenfassungsprofilen.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNZUSAMMENFASSUNGPROFIL = "speicherezusammenfassungprofil";

    /// <summary>Bezeichnung der Prozedur der Speicherung von Grafikparameter.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNGRAFIKPARAMETER = "speicheregrafikparameter";

    /// <summary>Bezeichnung der Prozedur für die Speicherung von Grafikprofilen.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNFGRAFIKPROFIL = "speicheregrafikprofil";

    /// <summary>Bezeichnung der Prozedur für die Speicherung von Serienbriefen.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNSERIENBRIEFE = "speichereSerienbriefe";

    /// <summary>Bezeichnung der Prozedur für die Speicherung von Umlauten.</summary>
    public const string BEZEICHNUNGPROZEDURSPEICHERNUMLAUTE = "speichereumlaute";

    /// <summary>Bezeichnung der Prozedur zur Löschung von Einträgen.</summary>
    public const string BEZEICHNUNGPROZEDURDATENSATZLOESCHEN = "datensatzloeschen";

    /// <summary>Bezeichnung der Prozedur zur Löschung von Einträgen.</summary>
    public const string BEZEICHNUNGPROZEDURLOESCHEN = "loeschedatensatz";

    /// <summary>Bezeichnung der Prozedur zur Löschung bestimmter Diagnosen.</summary>
    public const string BEZEICHNUNGPROZEDURLOESCHENDIAGNOSEN = "loeschediagnosen";

    /// <summary>Bezeichnung der Prozedur zur Löschung von eigenen Masken.</summary>
    public const string BEZEICHNUNGPREZUDURLOESCHENEIGENEMASKE = "loescheeigenemaske";

    /// <summary>Bezeichnung der Prozedur zur Löschung einen Patienten mit allen Einträgen.</summary>
    public const string BEZEICHNUNGPROZEDURPATIENTLOESCHEN = "loeschepatient";

    /// <summary>Bezeichnung der Prozedur zur Löschung von Verlaufseinträgen.</summary>
    public const string BEZEICHNUNGPROZEDURLOESCHENVERLAUF = "loescheverlauf";

    /// <summary>Bezeichnung der Prozedur zur Löschung von Medikationen.</summary>
    public const string BEZEICHNUNGPROZEDURLOESCHENMEDIKATION = "loeschemedikation";

    /// <summary>Bezeichnung der Prozedur zur Löschung von Fotodokumentationen.</summary>
    public const string BEZEICHNUNGPROZEDURLOESCHENFOTODOKUMENTATION = "loeschefotodokumentation";

    /// <summary>Bezeichnung der Prozedur zur Prüfung des Vorhandenseins eines Datensatzes.</summary>
    public const string BEZEICHNUNGPROZEDURPRUEFEDATENSATZVORHANDEN = "pruefedatensatzvorhanden";

    /// <summary>Bezeichnung der Prozedur zur Änderung des Untersuchungsdatums.</summary>
    public const string BEZEICHNUNGPROZEDURAENDERNUNTERSUCHUNGSDATUM = "aendereuntersuchungsdatum";

    /// <summary>Bezeichnung einer Prozedur zur Ausführung von Routinen.</summary>
    public const string BEZEICHNUNGIMPORTROUTINEN = "import_routinen";

    /// <summary>Bezeichnung einer Prozedur zur Ausführung von Routinen.</summary>
    public const string BEZEICHNUNGIMPORTROUTINEEMPFAENGER = "import_anpassungaerzte";

    /// <summary>Bezeichnung einer Prozedur zur Ausführung von Routinen.</summary>
    public const string BEZEICHNUNGIMPORTROUTINEBETREUENDEAERZTE = "import_anpassungbetreuendeaerzte";

    /// <summary>Bezeichnung der Prozedur zur Ausführung von Routinen.</summary>
    public const string BEZEICHNUNGIMPORTROUTINENKOSTENTRAEGER = "import_anpassungkostentraeger";

    /// <summary>Bezeichnung einer Prozedur zur Ausführung von KETT - Serverroutinen.</summary>
    public const string BEZEICHNUNGIMPORTROUTINENKETTVERWANDT = "import_kettverwandtneuepatnummer";

    /// <summary>Bezeichnung einer Prozedur zur Ausführung von Routinen.</summary>
    public const string BEZEICHNUNGIMPORTROUTINENVERWANDTENEU = "import_uebernahmeNeueExterneVerwandte";

    /// <summary>Bezeichnung einer Prozedur zur Ausführung von Routinen.</summary>
    public const string BEZEICHNUNGIMPORTROUTINENKOSTENTRAEGERUEBERNAHME = "uebernahme_kostentraeger";

    /// <summary>Bezeichnung der Prozedur für die Prüfung auf "unvollständige" Datensätze im Sinne des 'Watchdog'.</summary>
    public const string BEZEICHNUNGPROZEDURWATCHDOGPRUEFUNG = "watchdogpruefung";

    /// <summary>Bezeichnung der Prozedur für die Prüfung auf "unvollständige" Datensätze im Sinne des 'Watchdog' für alle Datensätze.</summary>
    public const string BEZEICHNUNGPROZEDURWATCHDOGPRUEFUNGALLE = "watchdogpruefung_alle";

    /// <summary>Bezeichnung der Prozedur zur Erstsperrung eines Patientendatensatzes.</summary>
    public const string BEZEICHNUNGPROZEDURDATENSATZSPERREN = "datensatzsperren";

    /// <summary>Bezeichnung der Prozedur zur Entsperrung eines Patientendatensatzes.</summary>
    public const string BEZEICHNUNGPROZEDURDATENSATZENTSPERREN = "datensatzentsperren";

    /// <summary>Bezeichnung der Prozedur zur Prüfung des Sperrzustandes eines Patientendatensatzes.</summary>
    public const string BEZEICHNUNGPROZEDURPRUEFESPERRUNG = "pruefesperrung";


    /// <summary>Zeichenkette des Tabellennamens des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXPATIENT = "maxpat";

    /// <summary>Zeichenkette des Tabellennamens des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXARZT = "maxarzt";

    /// <summary>Zeichenkette des Tabellennamens des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXVERWANDT = "maxverw";

    /// <summary>Zeichenkette des Tabellennamens des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXTEXTBAUSTEIN = "maxtbs";

    /// <summary>Zeichenkette des Tabellennamens des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXKOSTENTRAEGER = "maxkost";

    /// <summary>Bezeichnung der Tabelle für Transfer im System Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXTRANSFEREMPFAENGER = "maxtrans";

    /// <summary>Bezeichnung der Tabelle für Behandelnder Arzt im System Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXBETREUENDERARZT = "maxba";

    /// <summary>Tabellenname des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXTABELLEEIGENEMASKEN = "maxem";

    /// <summary>Tabellenname des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXTABELLENEIGENEMASKEREITER = "maxemr";

    /// <summary>Tabellenname des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXTABELLENEIGENEMASKEELEMENT = "maxeme";

    /// <summary>Tabellenname des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXSERIENBRIEF = "maxsbv";

    /// <summary>Tabellenname des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXZUSAMMENFASSUNGVORLAGE = "maxzusprof";

    /// <summary>Tabellenname des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXGRAFIKVORLAGE = "maxgraf";

    /// <summary>Tabellenname des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXFOTO = "maxfoto";

    /// <summary>Tabellenname des Systems für die Maximalwerte.</summary>
    public const string BEZEICHNUNGSYSTEMMAXARZTBRIEFVORLAGE = "maxabv";

    /// <summary>Bezeichnung des Feldes für den Patientennummer.</summary>
    public const string BEZEICHNUNGFELDPATIENTENNUMMER = "pat_nr";

    /// <summary>Bezeichnung des Feldes für die ID des Arztes.</summary>
    public const string BEZEICHNUNGFELDIDARZT = "a_id";

    /// <summary>Bezeichnung des Feldes für die ID des Kostenträgers.</summary>
    public const string BEZEICHNUNGFELDIDKOSTENTRAEGER = "k_id";

    /// <summary>Bezeichnung des Feldes für die Nummer des Verwandten.</summary>
    public const string BEZEICHNUNGFELDIDVERWANDTER = "verw_nr";

    /// <summary>Bezeichnung des Feldes für die ID des Textbausteins.</summary>
    public const string BEZEICHNUNGFELDIDTEXTBAUSTEIN = "tb_id";

    /// <summary>Bezeichnung des Feldes für die ID der eigenen Maske.</summary>
    public const string BEZEICHNUNGFELDIDEIGENEMASKENTABELLE = "em_id";

    /// <summary>Bezeichnung des Feldes für die ID des Reiters einer eigenen Maske.</summary>
    public const string BEZEICHNUNGFELDIDEIGENEMASKENREITER = "emr_id";

    /// <summary>Bezeichnung des Feldes der Transfer ID.</summary>
    public const string BEZEICHNUNGFELDIDTRANSFEREMPFAENGER = "eid";

    /// <summary>Bezeichnung des Feldes der ID des behandelnden Arzt.</summary>
    public const string BEZEICHNUNGFELDIDBETREUENDERARZT = "ba_id";

    /// <summary>Bezeichnung des Feldes der des Profil/Seriendruck eines Arztbriefes in Tabelle maxgraf.</summary>
    public const string BEZEICHNUNGFELDIDGRAFIKPROFIL = "id";

    /// <summary>Bezeichnung des Feldes des Profil/Seriendruck des Arztbriefes.</summary>
    public const string BEZEICHNUNGFELDIDGRAFIKPROFILGRAF = "id";

    /// <summary>Bezeichnung des Feldes des Profil/Zusammenfassung des Arztbriefes.</summary>
    public const string BEZEICHNUNGFELDIDZUSAMMENFASSUNGPROFIL = "id_profil";

    /// <summary>Bezeichnung des Feldes des Zusammenfassung des Arztbriefes in Tabelle maxzusprof.</summary>
    public const string BEZEICHNUNGFELDIDPROFILZUSAMMENFASSUNGFELD = "id_profil";

    /// <summary>Bezeichnung des Feldes des Anwenders.</summary>
    public const string BEZEICHNUNGFELDIDANWENDER = "id";

    /// <summary>Bezeichnung des Feldes der des aktuellen Serienbriefprofils eines Arztbriefes.</summary>
    public const string BEZEICHNUNGFELDIDSERIENBRIEF = "sb_id";

    /// <summary>Bezeichnung des Feldes des Fotos im Arztbrief.</summary>
    public const string BEZEICHNUNGFELDIDFOTODOKUMENTATION = "foto_id";

    /// <summary>Bezeichnung des Feldes der ID der Vorlage für einen Arztbrief.</summary>
    public const string BEZEICHNUNGFELDIDARZTBRIEFVORLAGE = "vrl_id";

    /// <summary>Bezeichnung des Feldes der ID der Umlaute.</summary>
    public const string BEZEICHNUNGFELDIDUMLAUTE = "uml_id";


    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string PATIENTENINFO = "patinfo";


    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string PATIENTENSUCHE = "patsuche";

    /// <summary>Bezeichnung einer Prozedur zum Patientensuchen für die Patienten des DMP - BW speziell.</summary>
    public const string PATIENTENSUCHEDMP = "dmppatsuch";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string PATIENTENABGLEICH = "patabgleich";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string ISTMANIFESTATION = "istmanifestation";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string ARZTBRIEFEMPFAENGERSUCHE = "empfaengersuche";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string ARZTBRIEFEMPFAENGERLISTE = "empfaengerliste";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string ARZTBRIEFEMPFAENGERABGLEICH = "empfaengerabgleich";


    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string EINHEITENDEFINITIONLISTE = "einheitendefinitionliste";


    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string GRAFIKPROFILE = "grafikprofile";


    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMHBA1CSDS = "hba1csdsmom";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMPATIENTENGRUPPE = "patgruppe";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string PROZEDURGETPERCENTILE = "getpercentile";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMUEBERNAHMEKHK = "uebernahmeKHK";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMUEBERNAHMENEPHROPATHIE = "uebernahmeNephropathie";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMUEBERNAHMEMAKROANGIOPATHIE = "uebernahmeMakroangiopathie";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMUEBERNAHMECGMS = "uebernahmeCGMS";


    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMUEBERNAHMEAUGENBEFUND = "uebernahmeAugenbefund";


    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMUEBERNAHMEPSYCHOLOGISCHPSYCHIATRISCHEMITBETREUUNG = "uebernahmeMitbetreuung";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMUEBERNAHMEVERLAUF = "uebernahmeVerlauf";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMFUSSLAESION = "fusslaesionen";

    /// <summary>Bezeichnung einer Prozedur.</summary>
    public const string KRITERIUMSTATIONAERETAGE = "stationaeretage";
  }
}
