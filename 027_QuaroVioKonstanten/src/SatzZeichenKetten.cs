/*
 * Punctuation and whitespace as char and string constants, plus longer tokens built from them with
 * const concatenation and constant interpolated strings, which C# folds into literals at compile
 * time. Other constant classes import these with using static and build their own values from
 * them. Because every value is const, referencing assemblies embed the literal, so a changed value
 * reaches them only after they are rebuilt.
 */
namespace QuaroVio.Konstanten
{
    public static class SatzZeichenKetten
    {
        /// <summary>
        /// The char members suit overloads that take a char, such as string.Split or IndexOf; most
        /// have a string twin further down holding the same character.
        /// </summary>
        public const char ANFUEHRUNG = '\"';
        public const char CSLASH = '/';
        public const char CBACKSLASH = '\\';
        public const char CPIPE = '|';
        public const char CLEERZEICHEN = ' ';
        public const char CKOMMA = ',';
        public const char CPUNKT = '.';
        public const char CSTERN = '*';
        public const char CFRAGEZEICHEN = '?';
        public const char CPROZENT = '%';
        public const char CANFUEHRUNGEINZELN = '\'';
        public const char CKLEINER = '<';
        public const char CGROESSER = '>';
        public const char CDOPPELKREUZ = '#';
        public const char CDOPPELPUNKT = ':';
        public const char CUNTERSTRICH = '_';
        public const char CPLUS = '+';
        public const char CWAGENRUECKLAUF = '\r';
        public const char CZEILENVORSCHUB = '\n';
        public const char CBINDESTRICH = '-';
        public const char CPARAGRAPH = '§';

        public const string KLEINER = "<";
        /// <summary>
        /// Constant interpolated strings accept only const string parts; KLEINERKLEINER is
        /// "&lt;&lt;".
        /// </summary>
        public const string KLEINERKLEINER = $"{KLEINER}{KLEINER}";

        public const string GROESSER = ">";
        public const string GROESSERGROESSER = $"{GROESSER}{GROESSER}";

        public const string ISTGLEICH = "=";
        /// <summary>
        /// GROESSER comes before ISTGLEICH, giving "&gt;=", and KLEINERGLEICH below gives "&lt;=".
        /// </summary>
        public const string GROESSERGLEICH = $"{GROESSER}{ISTGLEICH}";
        public const string KLEINERGLEICH = $"{KLEINER}{ISTGLEICH}";


        public const string LEEREZEICHENKETTE = "";
        /// <summary>
        /// A null reference, unlike LEEREZEICHENKETTE, which has length 0; an instance method
        /// called on it throws NullReferenceException, while + concatenation treats it as empty.
        /// </summary>
        public const string ZEICHENKETTENULL = null;
        public const string LEERZEICHEN = " ";
        public const string PUNKT = ".";
        public const string KOMMA = ",";
        public const string KLAMMERAUF = "(";
        public const string KLAMMERZU = ")";
        public const string GESCHWEIFTEKLAMMERAUF = "{";
        public const string GESCHWEIFTEKLAMMERZU = "}";
        public const string KLAMMERECKIGAUF = "[";
        public const string KLAMMERECKIGZU = "]";
        public const string TABULATOR = "\t";
        public const string DOPPELPUNKT = ":";

        /// <summary>
        /// Semikolon
        /// </summary>
        public const string SEMIKOLON = ";";

        public const string BINDESTRICH = "-";

        public const string ANFUEHRUNGSZEICHENEINZELN = "'";
        public const string ANFUEHRUNGSZEICHENDOPPELT = "\"";
        public const string SLASH = "/";
        public const string BACKSLASH = "\\";

        /// <summary>
        /// The single character U+2259, so Length is 1.
        /// </summary>
        public const string ENTSPRICHT = "\u2259";
        public const string DOPPELKREUZ = "#";
        public const string STERN = "*";
        /// <summary>
        /// Same value as STERN, so the two compare equal and cannot be told apart at run time.
        /// </summary>
        public const string SPALTENBREITESTERN = "*";

        public const string UNTERSTRICH = "_";
        public const string WAGENRUECKLAUF = "\r";
        public const string ZEILENVORSCHUB = "\n";
        /// <summary>
        /// CR then LF, two characters; LEERZEILE doubles it to four, which ends the current line
        /// and leaves one empty line.
        /// </summary>
        public const string ZEILENUMBRUCH = $"{WAGENRUECKLAUF}{ZEILENVORSCHUB}";
        public const string LEERZEILE = $"{ZEILENUMBRUCH}{ZEILENUMBRUCH}";
        public const string PARAGRAPH = "§";
        public const string PIPE = "|";
        public const string KAUFMANNSUND = "&";

        /// <summary>
        /// ®
        /// </summary>
        public const string EINGETRAGENEHANDELSMARKE = "\u00AE";
        public const string DOLLARZEICHEN = "$";


        /// <summary>
        /// In combined tokens the space sits where the name places LEER, e.g. LEERKLAMMERAUF is "
        /// (" and KOMMALEER is ", ".
        /// </summary>
        public const string LEERKLAMMERAUF = LEERZEICHEN + KLAMMERAUF;
        public const string KOMMALEER = KOMMA + LEERZEICHEN;
        public const string DOPPELPUNKTLEER = DOPPELPUNKT + LEERZEICHEN;
        /// <summary>
        /// A colon followed by the two-character line break, three characters in total.
        /// </summary>
        public const string DOPPELPUNKTUMBRUCH = DOPPELPUNKT + ZEILENUMBRUCH;
        public const string LEERKLAMMERECKIGAUF = $"{LEERZEICHEN}{KLAMMERECKIGAUF}";
        public const string LEERKLAMMERECKIGZU = $"{LEERZEICHEN}{KLAMMERECKIGZU}";
        /// <summary>
        /// Two real backslash characters rather than an escape sequence: Length is 2.
        /// </summary>
        public const string BACKSLASHDOPPELT = BACKSLASH + BACKSLASH;
        public const string SLASHDOPPELT = SLASH + SLASH;
        public const string BINDESTRICHLEER = BINDESTRICH + LEERZEICHEN;
        public const string LEERLEER = LEERZEICHEN + LEERZEICHEN;
        public const string PUNKTLEER = PUNKT + LEERZEICHEN;
        public const string KLAMMERZUDOPPELPUNKT = $"{KLAMMERZU}{DOPPELPUNKT}";
        public const string KLAMMERZUPUNKT = $"{KLAMMERZU}{PUNKT}";
        public const string KLAMMERZULEER = $"{KLAMMERZU}{LEERZEICHEN}";
        public const string SEMIKOLONLEER = $"{SEMIKOLON}{LEERZEICHEN}";
        public const string ENTSPRICHTLEER = $"{ENTSPRICHT}{LEERZEICHEN}";
        public const string LEERBINDESTRICHLEER = $"{LEERZEICHEN}{BINDESTRICH}{LEERZEICHEN}";
        public const string KLAMMERZUDOPPELPUNKTLEER = $"{KLAMMERZUDOPPELPUNKT}{LEERZEICHEN}";
        /// <summary>
        /// Three periods, Length 3, not the single ellipsis character.
        /// </summary>
        public const string PUNKTPUNKTPUNKT = $"{PUNKT}{PUNKT}{PUNKT}";
        public const string LEERSLASHLEER = $"{LEERZEICHEN}{SLASH}{LEERZEICHEN}";
        public const string LEERENTSPRICHTLEER = $"{LEERZEICHEN}{ENTSPRICHT}{LEERZEICHEN}";
        /// <summary>
        /// A dollar sign with one space on each side, Length 3.
        /// </summary>
        public const string LEERDOLLARLEER = $"{LEERZEICHEN}{DOLLARZEICHEN}{LEERZEICHEN}";
    }
}
