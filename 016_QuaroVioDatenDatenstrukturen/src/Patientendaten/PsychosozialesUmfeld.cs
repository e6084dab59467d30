using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.PsychosozUmfeld;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Generisch;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Diese Klasse stellt das Datenobjekt für Psychosoziales Umfeld dar.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]        
    [DatenVonPatient()]
    [KlassenListe(typeof(PsychosozialesUmfeldListe))]
    [Vektor("vktPsychosozialesUmfeld")]
    [Woerterbucheintrag("wbPsychosozialesUmfeld")]
    public class PsychosozialesUmfeld : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// The table name is read once from the language files when the type is first used, and the
        /// bezeichnungTabelle override returns it.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblPsychosozialesUmfeld");
        

        // private variablen
	    private string _anzahlGeschwister;
        private Ausbildungsstand _ausbildungsstandVater;
        private Ausbildungsstand _ausbildungsstandMutter;
        private Berufstaetigkeit _berufstaetigkeitVater;
        private Berufstaetigkeit _berufstaetigkeitMutter;
        private int _schulbesuchMutter;
        private int _schulbesuchVater;
        private Lebenssituation _lebenssituation;
        private SoziokulturellerHintergrund _soziokulturellerHintergrundFamilie;
        private Schulbesuch _schulbesuch;
        private Schulerfolg _schulerfolg;
        private Berufstaetigkeit _berufstaetigkeit;
        private Abhaengigkeit _substanzabhaengigkeit;
        private StaatlicheHilfe _staatlicheHilfe;
           

        // konstanten       
        public static string ProzedurDatenLaden = "datenzugriff";
       
        #region Eigenschaften

        /// <summary>
        /// Diese Eigenschaft gibt an, wieviele Geschwister der Patient hat.
        /// </summary>
        [DataMember(Name="geschwist")] 
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbGeschwisterAnzahl")]
        public string anzahlGeschwister
        {
            get 
            {                
                // The number of siblings is kept as free text, not as a number, so it is stored
                // and shown exactly as entered.
                return this._anzahlGeschwister;
            }
            set 
            {
                this._anzahlGeschwister = value;
                // Every typed setter raises a change notice with the name of the property, so
                // bound forms update. Renaming a property means changing this string too.
                HinweisEigenschaftGeaendert("anzahlGeschwister");
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, welche Schulbildung (aus Auswahllist "Ausbildungsstand") der Vater des Bezugskindes hat.
        /// </summary>
        [DataMember(Name="aus_vater")]
        [Woerterbucheintrag("wbAusbildungsstand", "wbVater", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int ausbildungsstandVaterSrl
        {
            get 
            {  
                // The numeric stored value of the chosen option. This Srl pair is what gets
                // serialized, under the data member name aus_vater, while the typed property is
                // what the user edits.
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(this.ausbildungsstandVater);
            }
            set 
            {                
                // Reading from storage turns the stored number back into an option by its text
                // form. For example, a stored 3 is looked up as "3". Setting this property goes
                // through the typed setter, so it also raises the change notice.
                this.ausbildungsstandVater = Ausbildungsstand.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, welche Schulbildung (aus Auswahllist "Ausbildungsstand") der Vater des Bezugskindes hat.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbAusbildungsstand", "wbVater", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [WertLeer("0")]
        public Ausbildungsstand ausbildungsstandVater
        {
            get 
            {                
                return this._ausbildungsstandVater;
            }
            set 
            {
                this._ausbildungsstandVater = value;
                HinweisEigenschaftGeaendert("ausbildungsstandVater");
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, welche Schulbildung (aus Auswahllist "Ausbildungsstand") die Mutter des Bezugskindes hat.
        /// </summary>
        [DataMember(Name="aus_mutter")]  
        [Woerterbucheintrag("wbAusbildungsstand", "wbMutter", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]     
        public int ausbildungsstandMutterSrl
        {
            get 
            {                
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(ausbildungsstandMutter);
            }
            set 
            {              
                // The mother's education level is restored from its stored number in the same way
                // as the father's.
                this.ausbildungsstandMutter = Ausbildungsstand.holeOption(value.ToString()); ;
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, welche Schulbildung (aus Auswahllist "Ausbildungsstand") die Mutter des Bezugskindes hat.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbAusbildungsstand", "wbMutter", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]     
        [WertLeer("0")]
        public Ausbildungsstand ausbildungsstandMutter
        {
            get 
            {                
                return this._ausbildungsstandMutter;
            }
            set 
            {
                this._ausbildungsstandMutter = value;
                HinweisEigenschaftGeaendert("ausbildungsstandMutter");
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, in welchem Beruf (aus Auswahllist "Berufstaetigkeit") der Vater des Bezugskindes arbeitet bzw. gearbeitet hat.
        /// </summary>
        [DataMember(Name="ber_vater")]   
        [Woerterbucheintrag("wbBerufstaetigkeit", "wbVater", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]    
        public int berufstaetigkeitVaterSrl
        {
            get 
            {                
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(berufstaetigkeitVater);
            }
            set 
            {                
                // The stored number is looked up as the text key of a Berufstaetigkeit option. The
                // same option list is used for both parents and for the patient.
                berufstaetigkeitVater = Berufstaetigkeit.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, in welchem Beruf (aus Auswahllist "Berufstaetigkeit") der Vater des Bezugskindes arbeitet bzw. gearbeitet hat.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbBerufstaetigkeit", "wbVater", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [WertLeer("0")]
        public Berufstaetigkeit berufstaetigkeitVater
        {
            get 
            {                
                return this._berufstaetigkeitVater;
            }
            set 
            {
                this._berufstaetigkeitVater = value;
                HinweisEigenschaftGeaendert("berufstaetigkeitVater");
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, in welchem Beruf (aus Auswahllist "Berufstaetigkeit") der Mutter des Bezugskindes arbeitet bzw. gearbeitet hat.
        /// </summary>
        [DataMember(Name="ber_mutter")]    
        [Woerterbucheintrag("wbBerufstaetigkeit", "wbMutter", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]   
        public int berufstaetigkeitMutterSrl
        {
            get 
            {                
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(berufstaetigkeitMutter);
            }
            set 
            {                
                berufstaetigkeitMutter = Berufstaetigkeit.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, in welchem Beruf (aus Auswahllist "Berufstaetigkeit") der Mutter des Bezugskindes arbeitet bzw. gearbeitet hat.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbBerufstaetigkeit", "wbMutter",QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [WertLeer("0")]
        public Berufstaetigkeit berufstaetigkeitMutter
        {
            get 
            {                
                return this._berufstaetigkeitMutter;
            }
            set 
            {
                this._berufstaetigkeitMutter = value;
                HinweisEigenschaftGeaendert("berufstaetigkeitMutter");
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, wieviele Jahre die Mutter zur Schule gegangen ist.
        /// </summary>
        [DataMember(Name="muttjahre")]   
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSchulbesuch", "wbMutter", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int schulbesuchMutter
        {
            get 
            {                
                // The years of schooling are plain numbers without an option list, so they have no
                // Srl twin and are serialized directly.
                return this._schulbesuchMutter;
            }
            set 
            {
                this._schulbesuchMutter = value;
                HinweisEigenschaftGeaendert("schulbesuchMutter");
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, wieviele Jahre der Vater zur Schule gegangen ist.
        /// </summary>
        [DataMember(Name="vatjahre")]   
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSchulbesuch", "wbVater", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int schulbesuchVater
        {
            get 
            {                
                return this._schulbesuchVater;
            }
            set 
            {
                this._schulbesuchVater = value;
                HinweisEigenschaftGeaendert("schulbesuchVater");
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, wo das Bezugskind aktuell lebt.
        /// </summary>
        [DataMember(Name="lebenssit")]   
        [Woerterbucheintrag("wbLebenssituationPatient")]
        public int lebenssituationSrl
        {
            get 
            {                
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(this.lebenssituation);
            }
            set 
            {                
                // The living situation is rebuilt from its stored number through the typed
                // property, so loading it raises the change notice for lebenssituation.
                this.lebenssituation = Lebenssituation.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt an, wo das Bezugskind aktuell lebt.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbLebenssituationPatient")]
        [WertLeer("0")]
        public Lebenssituation lebenssituation
        {
            get 
            {                
                return this._lebenssituation;
            }
            set 
            {
                this._lebenssituation = value;
                HinweisEigenschaftGeaendert("lebenssituation");
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt den soziokulturellen Hintergrund der Familie an.
        /// </summary>
        [DataMember(Name="sozk_famil")]  
        [Woerterbucheintrag("wbSoziokulturellerHintergrund")]
        public int soziokulturellerHintergrundFamilieSrl
        {
            get 
            {               
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(this.soziokulturellerHintergrundFamilie);
            }
            set 
            {                
                this.soziokulturellerHintergrundFamilie = SoziokulturellerHintergrund.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Diese Eigenschaft gibt den soziokulturellen Hintergrund der Familie an.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSoziokulturellerHintergrund")]
        [WertLeer("0")]
        public SoziokulturellerHintergrund soziokulturellerHintergrundFamilie
        {
            get 
            {                
                return this._soziokulturellerHintergrundFamilie;
            }
            set 
            {
                this._soziokulturellerHintergrundFamilie = value;
                HinweisEigenschaftGeaendert("soziokulturellerHintergrundFamilie");
            }
        }
        

        /// <summary>
        /// Diese Eigenschaft gibt an, welche Schule besucht wird.
        /// </summary>
        [DataMember(Name="schule")]   
        [Woerterbucheintrag("wbSchulbesuchAusbildung")]
        public int schulbesuchSrl
        {
            get
            {               
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(schulbesuch);
            }
            set
            {               
                this.schulbesuch = Schulbesuch.holeOption(value.ToString());
            }
        }

        
         /// <summary>
        /// Diese Eigenschaft gibt an, welche Schule besucht wird.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSchulbesuchAusbildung")]
        [WertLeer("0")]
        public Schulbesuch schulbesuch
        {
            get
            {               
                return this._schulbesuch;
            }
            set
            {
                this._schulbesuch = value;
                HinweisEigenschaftGeaendert("schulbesuch");
            }
        }


        /// <summary>
        /// Diese Eigenschaft gibt den Schulerfolg an.
        /// </summary>
        [DataMember(Name="schulerfol")]
        [Woerterbucheintrag("wbSchulerfolg")]
        public int schulerfolgSrl
        {
            get
            {               
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(schulerfolg);
            }
            set
            {
                this.schulerfolg = Schulerfolg.holeOption(value.ToString());
            }
        }
        
        /// <summary>
        /// Diese Eigenschaft gibt den Schulerfolg an.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSchulerfolg")]
        [WertLeer("0")]
        public Schulerfolg schulerfolg
        {
            get
            {               
                return this._schulerfolg;
            }
            set
            {
                this._schulerfolg = value;
                HinweisEigenschaftGeaendert("schulerfolg");
            }
        }


        /// <summary>
        /// Diese Eigenschaft gibt an, in welchem Beruf (aus Auswahllist "Berufstaetigkeit") der Patient arbeitet bzw. gearbeitet hat.
        /// </summary>
        [DataMember(Name="ber_pat")]
        [Woerterbucheintrag("wbBerufstaetigkeit")] 
        public int berufstaetigkeitSrl
        {
            get
            {
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(berufstaetigkeit);
            }

            set
            {
                berufstaetigkeit = Berufstaetigkeit.holeOption(value.ToString());
            }

        }

        /// <summary>
        /// Diese Eigenschaft gibt an, in welchem Beruf (aus Auswahllist "Berufstaetigkeit") der Patient arbeitet bzw. gearbeitet hat.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbBerufstaetigkeit")]
        [WertLeer("0")]
        public Berufstaetigkeit berufstaetigkeit
        {
            get
            {
                return this._berufstaetigkeit;
            }

            set
            {
                this._berufstaetigkeit = value;
                HinweisEigenschaftGeaendert("berufstaetigkeit");
            }

        }

        /// <summary>
        /// Diese Eigenschaft gibt an, ob eine Drogenabhängigkeit besteht
        /// </summary>
        [DataMember(Name="substanz")]  
        [Woerterbucheintrag("wbSubstanzabhaengigkeit")] 
        public int substanzabhaengigkeitSrl
        {
            get
            {
                // This getter alone goes through
                // Abhaengigkeit.HoleAuswahlOptionSpeicherwertNumerisch instead of
                // AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch like the other Srl getters.
                // Keep the two in step if the stored value of this option is changed.
                return Abhaengigkeit.HoleAuswahlOptionSpeicherwertNumerisch(substanzabhaengigkeit);
            }

            set
            {
                // Reading a stored number replaces the default dependency set in the constructor.
                substanzabhaengigkeit = Abhaengigkeit.holeOption(value.ToString());
            }

        }

        /// <summary>
        /// Diese Eigenschaft gibt an, ob eine Drogenabhängigkeit besteht
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbSubstanzabhaengigkeit")]
        public Abhaengigkeit substanzabhaengigkeit
        {
            get
            {
                return _substanzabhaengigkeit;
            }

            set
            {
                this._substanzabhaengigkeit = value;
                HinweisEigenschaftGeaendert("substanzabhaengigkeit");
            }

        }


        /// <summary>
        /// Diese Eigenschaft gibt an, welche staatliche Hilfe bezogen wird.
        /// </summary>
        [DataMember(Name="staatlich")]
        [Woerterbucheintrag("wbHilfeStaatlich")] 
        public int staatlicheHilfeSrl
        {
            get
            {
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(staatlicheHilfe);
            }

            set
            {
                staatlicheHilfe = StaatlicheHilfe.holeOption(value.ToString());
            }

        }

        /// <summary>
        /// Diese Eigenschaft gibt an, welche staatliche Hilfe bezogen wird.
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbHilfeStaatlich")]
        [WertLeer("0")]
        public StaatlicheHilfe staatlicheHilfe
        {
            get
            {
                return this._staatlicheHilfe;
            }

            set
            {
                this._staatlicheHilfe = value;
                HinweisEigenschaftGeaendert("staatlicheHilfe");
            }

        }
         #endregion

        #region //OverridenMethoden/-Eigenschaften

        [KopierenNichtErlaubt()]
        public override bool istVonVerlaufAbhaenging
        {
            get
            {
                // This record does not depend on the course of earlier visits.
                // KopierenNichtErlaubt keeps these overrides out of copy operations.
                return false;
            }           
        }

        [KopierenNichtErlaubt()]
        public override string xmlAlias
        {
            get
            {
                // The XML alias comes from the constant of the base class.
                return BEZEICHNUNGXMLALIAS;
            }
        }

        [KopierenNichtErlaubt()]
        public override string bezeichnungTabelle
        {
            get
            {
                return _bezeichnungTabelle;
            }
        }

        #endregion

        /// <summary>
        /// Defaultkonstruktor
        /// </summary>
        public PsychosozialesUmfeld()
        {
            // The substance dependency starts at its default option as soon as the object is
            // built. The other option properties are left null until setzeStandardwerte runs.
            this.substanzabhaengigkeit = Abhaengigkeit.holeStandardWert();
        }

        /// <summary>
        /// Creates an empty record for one patient at one visit date.
        /// </summary>
        public PsychosozialesUmfeld(int patNum, DateTime untersdat)
        {
            this.patnummer = patNum;
            this.untersuchungsdatum = untersdat;
            // The same default as in the parameterless constructor, so a record created for a
            // given patient and date also starts with a dependency option.
            this.substanzabhaengigkeit = Abhaengigkeit.holeStandardWert();
        }

        /// <summary>
        /// Diese Methode übernimmt aus einem früher angelegten Untersuchungsdatensatz die Werte, in diesen anderen Datensatz
        /// </summary>
        /// <param name="datenUebernahme"></param>
        public void uebernehmeWerteFruehereUntersuchung(BasisUntersuchungsdatenPatient datenUebernahme)
        {
            try
            {
                // Copies every property that carries VomBenutzerAenderbar, read from the runtime
                // type of the source record and written onto this instance. The Srl integer
                // properties carry no such attribute, so they are skipped, and the option objects
                // behind them are copied through their typed properties instead. The key fields
                // patnummer and untersuchungsdatum are not marked either, so the current record
                // keeps its own patient and visit date.
                foreach (PropertyInfo eigenschaft in datenUebernahme.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(VomBenutzerAenderbarAttribute))))
                {
                    // If the source is a different subclass whose properties are not declared on
                    // this type, SetValue throws. The catch below then reports the error, and the
                    // properties already set before the failure stay set, so the copy can be left
                    // half done.
                    eigenschaft.SetValue(this, eigenschaft.GetValue(datenUebernahme, null), null);
                }
            }
            catch (Exception fehler)
            {
                // A failed copy is logged and reported to the user with the dictionary message. It
                // is not rethrown, so the caller carries on with whatever was copied before the
                // failure.
                Fehlermeldungen.meldungNormal(fehler);
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerUebernahme");                
            }
        }

        #region //Methoden

        /// <summary>
        /// Each option property is passed through the setzeStandardwert of its own option class.
        /// substanzabhaengigkeit is not in this list because the constructors already set it.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            this.ausbildungsstandMutter = Ausbildungsstand.setzeStandardwert(this.ausbildungsstandMutter);
            this.ausbildungsstandVater = Ausbildungsstand.setzeStandardwert(this.ausbildungsstandVater);
            this.berufstaetigkeitMutter = Berufstaetigkeit.setzeStandardwert(this.berufstaetigkeitMutter);
            this.berufstaetigkeitVater = Berufstaetigkeit.setzeStandardwert(this.berufstaetigkeitVater);
            this.lebenssituation = Lebenssituation.setzeStandardwert(this.lebenssituation);
            this.soziokulturellerHintergrundFamilie = SoziokulturellerHintergrund.setzeStandardwert(this.soziokulturellerHintergrundFamilie);
            this.schulbesuch = Schulbesuch.setzeStandardwert(this.schulbesuch);
            this.schulerfolg = Schulerfolg.setzeStandardwert(this.schulerfolg);
            this.berufstaetigkeit = Berufstaetigkeit.setzeStandardwert(this.berufstaetigkeit);
            this.staatlicheHilfe = StaatlicheHilfe.setzeStandardwert(this.staatlicheHilfe);
        }

        /// <summary>
        /// Diese Methode lädt die Werte zu einem bestimmten Untersuchungsdatum
        /// </summary>
        /// <param name="stamm">Enthält Informationen über den Stammdatensatz des Patienten</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <param name="signatur">Vom Programm gesendete Signatur, die für Zugriff notwendig ist.</param>       
        /// <returns>Datensatz vom Typ "PsychosoialesUmfeld" oder NULL.</returns>
        public static PsychosozialesUmfeld ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        { 
            // Returns null if there is no record for this patient on this date.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<PsychosozialesUmfeldListe, PsychosozialesUmfeld>(stamm, datum, signatur);
        }

        /// <summary>
        /// Mit dieser Methode wird abgefragt, ob zu einem Patient an einem bestimmten Untersuchungsdatum schon
        /// ein Datensatz für PsychosoialesUmfeld vorhanden ist.      
        /// </summary>
        /// <param name="patNum">Patientennummer.</param>
        /// <param name="datum">Untersuchungsdatum.</param>
        /// <returns>True oder False.</returns>
        public new static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // new hides the base method, so a call through the base type does not reach this
            // version.
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<PsychosozialesUmfeldListe, PsychosozialesUmfeld>(patNum, datum);
        }

        /// <summary>
        /// Mit dieser Methode werden alle Termine, zu denen Daten für die Untermaske "PsychosozialesUmfeldListe"
        /// vorhanden sind, nach Terminen sortiert, in einer geordneten Liste zurückgegeben.
        /// ACHTUNG: Beim ersten Aufruf müssen die Termine nach Untersuchungsdatum sortiert in einer Liste
        /// stehen.
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <returns>Liste von Termintypen.</returns>
        public static TerminListe ladeDaten(int patNum)
        {
            // The handler must be set before the dates are loaded, because Termin uses it to
            // attach this subform to each date it loads. Every other subform that sets this static
            // handler overwrites it, so the latest caller wins.
            Termin._handlerTerminUntermaske = Termin.setzePsychosozialesUmreld;
            // The caller must already hold the dates sorted by visit date on the first call, as
            // the summary says.
            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<PsychosozialesUmfeldListe, PsychosozialesUmfeld>(patNum, "");
        }

        /// <summary>
        /// Mit dieser Methode wird der Datensatz (Untermaske) "PsychosozialesUmfeld " gespeichert, der gerade gefüllt wird.
        /// </summary>       
        public static void speichereDatensatz(PsychosozialesUmfeld datensatz)
        {
            // Saving goes through the list type PsychosozialesUmfeldListe, which the KlassenListe
            // attribute names as the list for this record.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<PsychosozialesUmfeldListe,PsychosozialesUmfeld>(datensatz);
        }

        /// <summary>
        /// Mit dieser Methode wird der Datensatz geändert, der aktuell verwendet wird.
        /// </summary>
        /// <param name="datensatz">Datensatz, der geändert werden soll</param>
        public static void aendereUntersuchungsdatum(PsychosozialesUmfeld datensatz)
        {  
            // Moves the record given here to its new visit date in storage.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<PsychosozialesUmfeldListe, PsychosozialesUmfeld>(datensatz);
        }

        #endregion
    }
}
