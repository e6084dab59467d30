/*
 * Models one selectable option: language-file keys, the value written to the data file, translated
 * display texts, a numeric key, a sort position and two flags. Every setter except the computed
 * ones raises HinweisEigenschaftGeaendert with the property name. Static helpers load a whole
 * list, or the first option matching a predicate, from a named XML file through DatenbehaelterXml.
 * Other helpers read single fields null-safely and fall back to empty text or a default number.
 * bezeichnungLang and bezeichnungGanzKurz are not carried in the data contract; setzeBezeichnungen
 * fills them from the wörterbuch keys. Reflection helpers call a public holeOption method on a
 * subclass to turn a stored value back into an option.
 */
using System;

using System.Runtime.Serialization;

using System.Xml.Schema;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

using QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.BasisKlassen {
   /// <summary>
   /// Only members marked DataMember take part in the contract, so bezeichnungLang,
   /// bezeichnungGanzKurz and the computed bezeichnungKomplett properties are not read from or
   /// written to the file.
   /// </summary>
   [DataContract(Name = "option", Namespace = "")]
   public class AuswahlOption : BasisDaten {
      /// <summary>
      /// Same number that holeAuswahlOptionSchluessel returns for a null option, where it is
      /// written as the literal -1.
      /// </summary>
      public const int SCHLUESSELNICHTGEFUNDEN = -1;
      public const string SPEICHERWERTDEFAULT = "";

      private string _woerterbuchLang;
      /// <summary>
      /// Language-file key that setzeBezeichnungen translates into bezeichnungLang. It is also part
      /// of bezeichnungKomplettSchluessel and so of the hash code.
      /// </summary>
      [DataMember(Name = "woerterbuchlang", Order = 1)]
      [IstWoerterbucheintrag("bezeichnungLang", 1)]
      public string woerterbuchLang {
         get { return _woerterbuchLang; }
         set {
            _woerterbuchLang = value;
            HinweisEigenschaftGeaendert("woerterbuchLang");
         }
      }

      private string _woerterbuchKurz;
      /// <summary>
      /// Language-file key that setzeBezeichnungen translates into bezeichnungKurz.
      /// </summary>
      [DataMember(Name = "woerterbuchkurz", Order = 2)]
      [IstWoerterbucheintrag("bezeichnungKurz", 2)]
      public string woerterbuchKurz {
         get { return _woerterbuchKurz; }
         set {
            _woerterbuchKurz = value;
            HinweisEigenschaftGeaendert("woerterbuchKurz");
         }
      }

      private string _woerterbuchGanzKurz;
      /// <summary>
      /// Language-file key that setzeBezeichnungen translates into bezeichnungGanzKurz.
      /// </summary>
      [DataMember(Name = "woerterbuchganzkurz", Order = 3)]
      [IstWoerterbucheintrag("bezeichnungGanzKurz", 3)]
      public string woerterbuchGanzKurz {
         get { return _woerterbuchGanzKurz; }
         set {
            _woerterbuchGanzKurz = value;
            HinweisEigenschaftGeaendert("woerterbuchGanzKurz");
         }
      }


      private string _speicherWert;
      /// <summary>
      /// wird als Wert in der Datei gespeichert
      /// </summary>
      [DataMember(Name = "speicherwert", Order = 4)]
      public string speicherWert {
         get { return _speicherWert; }
         set {
            _speicherWert = value;
            HinweisEigenschaftGeaendert("speicherWert");
         }
      }

      private string _bezeichnungLang = string.Empty;
      /// <summary>
      /// Lange Bezeichnung für den Wert
      /// </summary>
      public string bezeichnungLang {
         // A null value is ignored: the previous text stays and no change notice is raised.
         set {
            if (value != null) {
               _bezeichnungLang = value;
               HinweisEigenschaftGeaendert("bezeichnungLang");
            }
         }
         get { return _bezeichnungLang; }
      }

      private string _bezeichnungKurz;
      /// <summary>
      /// kurze Bezeichnung für den Wert
      /// </summary>
      [DataMember(Name = "bezkurz", Order = 5)]
      public string bezeichnungKurz {
         get { return _bezeichnungKurz; }
         set {
            _bezeichnungKurz = value;
            HinweisEigenschaftGeaendert("bezeichnungKurz");
         }
      }



      private int _schluessel;
      /// <summary>
      /// spezifische Nummer, die beim Auswahl genutzt wird
      /// </summary>
      [DataMember(Name = "schluessel", Order = 6)]
      public int schluessel {
         get { return _schluessel; }
         set {
            _schluessel = value;
            HinweisEigenschaftGeaendert("schluessel");
         }
      }

      private int _reihenfolge;
      /// <summary>
      /// in welcher reihenfolge sollen die Optionen erscheinen
      /// </summary>
      [DataMember(Name = "reihenfolge", Order = 7)]
      public int reihenfolge {
         get { return _reihenfolge; }
         set {
            _reihenfolge = value;
            HinweisEigenschaftGeaendert("reihenfolge");
         }
      }

      private bool _nichtAuswaehlbar;
      /// <summary>
      /// bestimmt ob die Option auswählbar sein soll oder nicht
      /// </summary>
      [DataMember(Name = "nichtauswaehlbar", Order = 8)]
      public bool nichtAuswaehlbar {
         get { return _nichtAuswaehlbar; }
         set {
            _nichtAuswaehlbar = value;
            HinweisEigenschaftGeaendert("nichtAuswaehlbar");
         }
      }

      /// <summary>
      /// Not a data member, so it holds text only after setzeBezeichnungen runs or it is set
      /// directly.
      /// </summary>
      private string _bezeichnungGanzKurz;
      /// <summary>
      /// Ganz kurze Bezeichnung für den Wert
      /// </summary>
      public string bezeichnungGanzKurz {
         get { return _bezeichnungGanzKurz; }
         set {
            _bezeichnungGanzKurz = value;
            HinweisEigenschaftGeaendert("bezeichnungGanzKurz");
         }
      }

      private bool _istOptionVersteckt;
      /// <summary>
      /// bestimmt ob die Option versteckt sein soll oder nicht
      /// </summary>
      [DataMember(Name = "istversteckt", Order = 8)]
      public bool istOptionVersteckt {
         get { return _istOptionVersteckt; }
         set {
            _istOptionVersteckt = value;
            HinweisEigenschaftGeaendert("istOptionVersteckt");
         }
      }




      /// <summary>
      /// Short and long text joined by a tab, e.g. J and Ja give J, a tab, then Ja.
      /// </summary>
      [KopierenNichtErlaubt]
      public string bezeichnungKomplett {
         get { return bezeichnungKurz + "\t" + bezeichnungLang; }
      }

      /// <summary>
      /// Joins short text, long key and schluessel with commas, e.g. J, ja.lang, 1. GetHashCode is
      /// built on this text.
      /// </summary>
      [KopierenNichtErlaubt]
      public string bezeichnungKomplettSchluessel {
         get { return bezeichnungKurz + ", " + woerterbuchLang + ", " + schluessel.ToString(); }
      }



      /// <summary>
      /// Starts with empty long text and speicherWert "0".
      /// </summary>
      public AuswahlOption()
         : this(string.Empty, 0.ToString()) {
      }

      /// <summary>
      /// Goes through the bezeichnungLang setter, so a null argument leaves the field at its empty
      /// initial value.
      /// </summary>
      public AuswahlOption(string bezeichnungLang, string speicherwert) {
         this.bezeichnungLang = bezeichnungLang;
         speicherWert = speicherwert;
      }

      #region memberfunktionen ändern die Attribute
      public void setzeAlsNichtAuswaehlbar() {
         nichtAuswaehlbar = true;
      }

      public void setzeAlsAuswaehlbar() {
         nichtAuswaehlbar = false;
      }

      /// <summary>
      /// Each non-empty key is resolved through SprachDateien.ladeZeichenKetten into the matching
      /// text. An empty or null key leaves the current text untouched. Subclasses may override this
      /// to add their own texts.
      /// </summary>
      public virtual void setzeBezeichnungen() {
         if (!string.IsNullOrEmpty(woerterbuchLang)) {
            bezeichnungLang = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(woerterbuchLang);
         }
         if (!string.IsNullOrEmpty(woerterbuchKurz)) {
            bezeichnungKurz = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(woerterbuchKurz);
         }
         if (!string.IsNullOrEmpty(woerterbuchGanzKurz)) {
            bezeichnungGanzKurz = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(woerterbuchGanzKurz);
         }
      }
      #endregion

      #region statische funktionen

      //.net Gleichheit
      //Kriterien:
      //1. Gleichheit: Mindestens teilweiser Wertevergleich
      //2. Nur gleiche Typen dürfen gleich sein! (keine Vererbung?)

      #region Equal Funktionen

      public override bool Equals(object obj) {
         // Two objects count as equal when their hash codes match, so equality follows short text,
         // long key, schluessel, speicherWert and runtime type. Null gives false. If computing a
         // hash throws, the base class Equals decides instead.
         try {
            if (obj != null) {
               int h1 = this.GetHashCode();
               int h2 = obj.GetHashCode();
               return h1.Equals(h2);
            }
            return false;
         } catch (Exception) {
            return base.Equals(obj);
         }
      }

      /// <summary>
      /// The runtime type name is part of the string, so options of different subclasses with the
      /// same values hash differently. Because the hash is built from settable properties, changing
      /// any of them changes the hash of an option already held in a hash-based collection.
      /// </summary>
      public override int GetHashCode() {
         string strHash = (bezeichnungKomplettSchluessel + speicherWert + this.GetType()).ToString();
         return strHash.GetHashCode();
      }


      /// <summary>
      /// Same reference, including two nulls, gives true; exactly one null gives false. Otherwise
      /// only schluessel is compared, so options from different files or types with the same key
      /// are ==.
      /// </summary>
      public static bool operator ==(AuswahlOption a, AuswahlOption b) {
         // If both are null objects
         if (ReferenceEquals(a, b)) {
            return true;
         }
         // If one is null, but not both, return false.
         if (((object)a == null) || ((object)b == null)) {
            return false;
         }
         // Return true if the fields match:
         return a.schluessel == b.schluessel;
      }

      public static bool operator !=(AuswahlOption a, AuswahlOption b) {
         return !(a == b);
      }



      #endregion End Equal Funktionen

      /// <summary>
      /// Builds a container for the given XML file with a predicate on the short text and returns
      /// the record it loads. The result depends on how the file stores bezkurz, not on any
      /// translation.
      /// </summary>
      public static AuswahlOption setzeAuswahlOptionKurz(string bezKurz, string xmlDateiNamen) {
         QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<AuswahlListe, AuswahlOption> behaelter =
           new QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<AuswahlListe, AuswahlOption>();
         behaelter.xmlDatei = xmlDateiNamen;
         behaelter.predictorElement = (a => a.bezeichnungKurz == bezKurz);
         return behaelter.ladeDatensatz();
      }

      /// <summary>
      /// Works like setzeAuswahlOptionKurz, but matches on schluessel; the next method matches on
      /// speicherWert.
      /// </summary>
      public static AuswahlOption setzeAuswahlOptionSchluessel(int schluessel, string xmlDateiNamen) {
         QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<AuswahlListe, AuswahlOption> behaelter =
           new QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<AuswahlListe, AuswahlOption>();
         behaelter.xmlDatei = xmlDateiNamen;
         behaelter.predictorElement = (a => a.schluessel == schluessel);
         return behaelter.ladeDatensatz();
      }      

      public static AuswahlOption setzeAuswahlOptionSpeicherWert(string speicherWert, string xmlDateiNamen) {
         QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<AuswahlListe, AuswahlOption> behaelter =
           new QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<AuswahlListe, AuswahlOption>();
         behaelter.xmlDatei = xmlDateiNamen;
         behaelter.predictorElement = (a => a.speicherWert == speicherWert);
         return behaelter.ladeDatensatz();
      }

      /// <summary>
      /// Shortcuts that fix the file name to Allgemein.JaNeinLeer and Allgemein.JaNein.
      /// </summary>
      public static AuswahlOption setzeAuswahlOptionJaNeinLeerKurz(string bezKurz) {
         return setzeAuswahlOptionKurz(bezKurz, "Allgemein.JaNeinLeer");
      }

      public static AuswahlOption setzeAuswahlOptionJaNeinKurz(string bezKurz) {
         return setzeAuswahlOptionKurz(bezKurz, "Allgemein.JaNein");
      }

      /// <summary>
      /// holt den Schlüssel der Auswahloption
      /// </summary>
      /// <param name="auswahlOption">Auswahloption</param>
      /// <returns>Schlüssel oder -1, wenn keine Auswahloption vorhanden ist</returns>
      public static int holeAuswahlOptionSchluessel(AuswahlOption auswahlOption) {
         // Starts at -1 so that a null option yields the same value as SCHLUESSELNICHTGEFUNDEN.
         int schluessel = -1;
         if (auswahlOption != null) {
            schluessel = auswahlOption.schluessel;
         }
         return schluessel;
      }

      public static string holeAuswahlOptionKurz(AuswahlOption auswahlOption) {
         // Also turns a null bezeichnungKurz into empty text, so callers never get null. The
         // GanzKurz and Lang variants below work the same way.
         string s = string.Empty;
         if (auswahlOption != null) {
            s = auswahlOption.bezeichnungKurz;
         }
         return s ?? string.Empty;
      }

      public static string holeAuswahlOptionGanzKurz(AuswahlOption auswahlOption) {
         string s = string.Empty;
         if (auswahlOption != null) {
            s = auswahlOption.bezeichnungGanzKurz;
         }
         return s ?? string.Empty;
      }

      public static string holeAuswahlOptionLang(AuswahlOption auswahlOption) {
         string s = string.Empty;
         if (auswahlOption != null) {
            s = auswahlOption.bezeichnungLang;
         }
         return s ?? string.Empty;
      }

      /// <summary>
      /// Uses -1 as the fallback when there is no option or the value is not an integer.
      /// </summary>
      public static int holeAuswahlOptionSpeicherwertNumerisch(AuswahlOption auswahlOption) {
         return holeAuswahlOptionSpeicherwertNumerisch(auswahlOption, -1);
      }

      /// <summary>
      /// Returns wertLeer unless the option exists and its speicherWert parses as an int. E.g. "12"
      /// gives 12; "1.5", empty or null give wertLeer.
      /// </summary>
      public static int holeAuswahlOptionSpeicherwertNumerisch(AuswahlOption auswahlOption, int wertLeer) {
         int speicherwertInt = wertLeer;
         int intErgebnis = 0;
         if (auswahlOption != null && int.TryParse(auswahlOption.speicherWert, out intErgebnis)) {
            speicherwertInt = intErgebnis;
         }
         return speicherwertInt;
      }

      public static int holeAuswahlOptionReihenfolge(AuswahlOption auswahlOption) {
         // A null option yields position 0.
         int feldreihenfolge = 0;
         if (auswahlOption != null) {
            feldreihenfolge = auswahlOption.reihenfolge;
         }
         return feldreihenfolge;
      }

      /// <summary>
      /// Reads the property named by anzeigePfad through reflection and casts its value to string.
      /// anzeigePfad must name a public string property of the option's runtime type. A null option
      /// gives empty text.
      /// </summary>
      public static string holeAnzeigeAenderungshistorie(AuswahlOption option, string anzeigePfad) {
         string anzeige = "";
         if (option == null) {
            return anzeige;
         }
         anzeige = (string)option.GetType().GetProperty(anzeigePfad).GetValue(option);
         return anzeige;
      }

      /// <summary>
      /// Calls the public holeOption method of the option's runtime type with the stored value,
      /// then reads anzeigePfad from the option it returns. option must not be null; for Konsum
      /// this runs Konsum.holeOption. A null result gives empty text.
      /// </summary>
      public static string holeAnzeigeAenderungshistorieDatenbank(AuswahlOption option, string anzeigePfad,
         string gespeicherterWert) {
         string anzeige = "";
         System.Reflection.MethodInfo ladeOption = option.GetType().GetMethod("holeOption");

         Object res = ladeOption.Invoke(option, new Object[] { gespeicherterWert });
         if (res != null) {         
            anzeige = holeAnzeigeAenderungshistorie((AuswahlOption)res, anzeigePfad);
         }         
         return anzeige;
      }

      #region holen einer option über den speicherwert und eine empfangsfunktion

      public static AuswahlOption holeAuswahlOptionSpeicherwert(Type typOption, string speicherwert) {
         // typOption must have a public holeOption method taking one string. For a static method
         // the target passed to Invoke is ignored. The result is cast to AuswahlOption, so a null
         // result stays null.
         System.Reflection.MethodInfo ladeOption = typOption.GetMethod("holeOption");
         Object ergebnisAuswahl;
         ergebnisAuswahl = ladeOption.Invoke(typOption, new Object[] { speicherwert });
         return (AuswahlOption)ergebnisAuswahl;
      }

      #endregion
      /// <summary>
      /// holt den Speicherwert
      /// </summary>
      public static string holeAuswahlSpeicherWert(AuswahlOption auswahlOption) {
         // Unlike the bezeichnung helpers, this passes on a null speicherWert unchanged.
         string speicherWert = "";
         if (auswahlOption != null) {
            speicherWert = auswahlOption.speicherWert;
         }
         return speicherWert;
      }

      /// <summary>
      /// An empty or null speicherWert gives empty text without calling funktion. Otherwise
      /// funktion maps the value to an option, and a null option or null text also gives empty
      /// text. The Kurz and GanzKurz variants below follow the same pattern.
      /// </summary>
      public static string holeAuswahlOptionBezeichnungLang(string speicherWert, Func<string, QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption> funktion) {
         string bezeichnung = string.Empty;
         if (!string.IsNullOrEmpty(speicherWert)) {
            bezeichnung = holeAuswahlOptionLang(funktion(speicherWert));
         }
         return bezeichnung;
      }

      public static string holeAuswahlOptionBezeichnungKurz(string speicherWert, Func<string, QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption> funktion) {
         string bezeichnung = string.Empty;
         if (!string.IsNullOrEmpty(speicherWert)) {
            bezeichnung = holeAuswahlOptionKurz(funktion(speicherWert));
         }
         return bezeichnung;
      }

      public static string holeAuswahlOptionBezeichnungGanzKurz(string speicherWert, Func<string, QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption> funktion) {
         string bezeichnung = string.Empty;
         if (!string.IsNullOrEmpty(speicherWert)) {
            bezeichnung = holeAuswahlOptionGanzKurz(funktion(speicherWert));
         }
         return bezeichnung;
      }

      /// <summary>
      /// Sorts by reihenfolge in ascending order, e.g. entries with 3, 1, 2 come back as 1, 2, 3.
      /// </summary>
      public static AuswahlListe ladeAuswahl(string dateiName) {
         return ladeAuswahl(dateiName, (x, y) => x.reihenfolge.CompareTo(y.reihenfolge));
      }

      /// <summary>
      /// Passes the comparison to the container as its sort rule and returns the list that the
      /// container loads from dateiName.
      /// </summary>
      public static AuswahlListe ladeAuswahl(string dateiName, Comparison<AuswahlOption> predictorSortierungAuswahlOption) {
         QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<AuswahlListe, AuswahlOption> behaelter =
            new QuaroVio.Daten.AuswahlOptionen.Datenzugriff.DatenbehaelterXml<AuswahlListe, AuswahlOption>();
         behaelter.xmlDatei = dateiName;
         behaelter.predictorSortierung = predictorSortierungAuswahlOption;
         return behaelter.ladeListe();
      }
      /// <summary>        
      /// berechnet ob die Wahl für die entsprechende Allgemeine Option auf leer (auf keine Angaben) gesetzt ist
      /// wird benutzt um zu berechnen ob der Aktuelle Button im Menü angezeigt werden soll
      /// </summary>
      /// <param name="auswahl">aktueller Wert</param>
      /// <param name="bezeichnungWertLeer">speicherwert der die Leere Antwort enthält</param>
      /// <returns>gibt true wenn es nicht leer ist und false wenn es leer ist</returns>
      public static bool pruefeObWertEingegeben(AuswahlOption auswahl, string bezeichnungWertLeer) {
         // Returns true only for a non-null option whose speicherWert differs from
         // bezeichnungWertLeer. A null option, an equal value or an exception gives false; the
         // exception is first reported through Fehlermeldungen.meldungNormal.
         bool pruefungsantwort = false;
         try {
            if (auswahl != null) {
               if (auswahl.speicherWert != bezeichnungWertLeer) {
                  pruefungsantwort = true;
               }
            }
         } catch (Exception error) {
            Fehlermeldungen.meldungNormal(error);
         }
         return pruefungsantwort;
      }

      /// <summary>
      /// Holt die "Kurz-Bezeichnungen" wenn der Speicherwert zwei Zeichenketten enthält, wird ein links / rechts
      /// Wert erzeugt. Sonst ist die Ausgabe leer
      /// </summary>
      /// <param name="zeichenkette">Speicherwert im Xml-Persistenzschrank</param>
      /// <returns>Ausgabe</returns>
      protected static string holeAusgabeRechtsLinks(string zeichenkette, System.Func<string, String> funktion) {
         // Splits on '|' and runs funktion on the first two parts, e.g. "1|2" gives funktion("1")
         // / funktion("2"). Any parts after the second are ignored. With no '|', the result is
         // empty. zeichenkette must not be null.
         string bezeichnung = string.Empty;
         string[] zeichenketteTeile = zeichenkette.Split(new char[] { '|' });
         if (zeichenketteTeile.Length >= 2) {
            bezeichnung = bezeichnung + funktion(zeichenketteTeile[0]) + " / " + funktion(zeichenketteTeile[1]);
         }
         return bezeichnung;
      }

      /// <summary>
      /// Removes every ".00" in the text, e.g. "12.00" becomes "12", while "12.50" stays unchanged.
      /// </summary>
      protected static string anpassungNumerischeSpeicherwerte(string numerischerWert) {
         //manche Zahlen werden mit 0.00 angezeigt hier hat dann die Zahl keine Nachkommastellen aber die Dezimaltrennstellen mitgespeichert
         string da = numerischerWert.Replace(".00", "");
         return da;
      }
      #endregion
   }
}
