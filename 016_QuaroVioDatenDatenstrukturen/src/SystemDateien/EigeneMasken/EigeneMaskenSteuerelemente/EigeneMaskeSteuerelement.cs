/*
 * Abstract base for the controls placed on a user-defined form: it holds their identity, grid
 * position, label, storage field name and kind-dependent options. Each property setter raises
 * HinweisEigenschaftGeaendert, and steuerelementArtSrl does so indirectly through
 * steuerelementArt. The KnownType attributes let the listed subtypes be read and written through
 * this one contract. Static factories create blank placeholders or switch a control to another
 * kind, and the new subtype's erstelleNeuesSteuerelement takes over the old data. validierung runs
 * the mandatory-field, field-name, option and size checks in that order and stops at the first
 * failure. ladeSteuerelemente loads all controls of one form by its id.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementAuswahlliste))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementCheckbox))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementDatum))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementFreitextKurz))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementFreitextLang))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementRechenfeld))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementZahl))]
    [System.Runtime.Serialization.DataContract(Namespace = "")]
    public abstract class EigeneMaskeSteuerelement : Datenstrukturen.BasisEingabe
    {
        #region Deklaration
        private const string BEZEICHNUNGXMLALIAS = "emsteuer";
        /// <summary>
        /// Read once through ladeZeichenKetten when the type is first used, then passed by
        /// ladeSteuerelemente to the container as the table name.
        /// </summary>
        public static string _bezeichnungTabelle = ladeZeichenKetten("tblSystemEigeneMaskeTabelleSteuerelemente");
        /// <summary>
        /// Smallest allowed count of digits before the decimal point. New instances start with it,
        /// and validierungFeldgroesse raises a 0 back up to it.
        /// </summary>
        private const int MINDESTANZAHLSTELLEN = 1;

        /// <summary>
        /// Carries no DataMember, so it is never serialized. erstelleBlankoSteuerelement sets it
        /// true, and that makes the duplicate field-name check skip the placeholder.
        /// </summary>
        private bool _blankoSteuerelement;
        /// <summary>
        /// Not serialized itself; it travels as a storage value through steuerelementArtSrl under
        /// the element klasse.
        /// </summary>
        private QuaroVio.Daten.AuswahlOptionen.Klassen.EigeneMasken.EigeneMaskeArtSteuerelement _steuerelementArt;

        /// <summary>
        /// Identifikation
        /// </summary>
        private int _idSteuerelement;
        private int _idEigeneMaske;
        /// <summary>
        /// The tab id, together with column and row, locates a control. schliesseElementSelbstAus
        /// treats any control with the same three values as this control itself.
        /// </summary>
        private int _idReiter;

        /// <summary>
        /// Felder zur grafischen Gestaltung
        /// </summary>
        private int _spalteSteuerelement;
        private int _zeileSteuerelement;
        /// <summary>
        /// The label shown on the form. erstelleBeschriftung also combines it with the field name
        /// for selection lists.
        /// </summary>
        private string _beschriftungSteuerelement;

        /// <summary>
        /// Feldnamen für Datenspeicherung
        /// </summary>
        private string _feldnameDatenbank;

        /// <summary>
        /// Felder je nach Steuerelement
        /// </summary>
        private int _anzahlStellenNachKomma;
        /// <summary>
        /// The unit, formula and selection options apply only to some kinds of control. The base
        /// leereNichtbenoetigteFelder resets all three to empty strings.
        /// </summary>
        private string _einheit;
        private string _formelBerechnung;
        private string _auswahlOptionen;
        /// <summary>
        /// Field initializers do not run when DataContractSerializer creates an object, so a loaded
        /// control without a vk element holds 0 here until validierungFeldgroesse sets it to 1.
        /// </summary>
        private int _anzahlStellenVorKomma = MINDESTANZAHLSTELLEN;

        #endregion

        #region Eigenschaften
        public bool blankoSteuerelement
        {
            get { return this._blankoSteuerelement; }
            set
            {
                this._blankoSteuerelement = value;
                // The value is stored before the notice is raised, so the notice already sees the
                // new value. Every setter in this class follows the same order.
                HinweisEigenschaftGeaendert();
            }
        }

        public QuaroVio.Daten.AuswahlOptionen.Klassen.EigeneMasken.EigeneMaskeArtSteuerelement steuerelementArt
        {
            get { return this._steuerelementArt; }
            set
            {
                this._steuerelementArt = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #region Identifikation
        [System.Runtime.Serialization.DataMember(Name = "eme_id")]
        public int idSteuerelement
        {
            get { return this._idSteuerelement; }
            set
            {
                this._idSteuerelement = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "em_id")]
        public int idEigeneMaske
        {
            get { return this._idEigeneMaske; }
            set
            {
                this._idEigeneMaske = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "reit_id")]
        public int idReiter
        {
            get { return this._idReiter; }
            set
            {
                this._idReiter = value;
                HinweisEigenschaftGeaendert();
            }
        }
        #endregion

        #region Felder zur grafischen Gestaltung
        [System.Runtime.Serialization.DataMember(Name = "spalte")]
        public int spalteSteuerelement
        {
            get { return this._spalteSteuerelement; }
            set
            {
                this._spalteSteuerelement = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "zeile")]
        public int zeileSteuerelement
        {
            get { return this._zeileSteuerelement; }
            set
            {
                this._zeileSteuerelement = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Required rejects null, empty and whitespace-only values whenever data annotations are
        /// validated. ErrorMessage holds a dictionary key, in the same form as the
        /// Woerterbucheintrag key.
        /// </summary>
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbBeschriftungEingabeformular")]
        [System.Runtime.Serialization.DataMember(Name = "beschrift")]
        [ZeichenkettenKonvertierung()]
        public string beschriftungSteuerelement
        {
            get { return this._beschriftungSteuerelement; }
            set
            {
                this._beschriftungSteuerelement = value;
                HinweisEigenschaftGeaendert();
            }
        }
        #endregion

        #region Feldnamen für Datenspeicherung
        /// <summary>
        /// Required as well. The value is compared in lower case against the form's other controls
        /// and against the standard field names, and erstelleDefinitionEigenschaftMethode uses it
        /// as the member name.
        /// </summary>
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbFeldname")]
        [System.Runtime.Serialization.DataMember(Name = "feldname")]
        public string feldnameDatenbank
        {
            get { return this._feldnameDatenbank; }
            set
            {
                this._feldnameDatenbank = value;
                HinweisEigenschaftGeaendert();
            }
        }
        #endregion

        #region Felder je nach Steuerelement
        [System.Runtime.Serialization.DataMember(Name = "vk")]
        public int anzahlStellenVorKomma
        {
            get { return this._anzahlStellenVorKomma; }
            set
            {
                this._anzahlStellenVorKomma = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "nk")]
        public int anzahlStellenNachKomma
        {
            get { return this._anzahlStellenNachKomma; }
            set
            {
                this._anzahlStellenNachKomma = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "opt_einh")]
        [ZeichenkettenKonvertierung()]
        public string einheit
        {
            get { return this._einheit; }
            set
            {
                this._einheit = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "opt_rechn")]
        public string formelBerechnung
        {
            get { return this._formelBerechnung; }
            set
            {
                this._formelBerechnung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "opt_auswah")]
        [ZeichenkettenKonvertierung()]
        public string auswahlOptionen
        {
            get { return this._auswahlOptionen; }
            set
            {
                this._auswahlOptionen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        #endregion

        /// <summary>
        /// besondere Felder
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "klasse")]
        #endregion
        public string steuerelementArtSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(steuerelementArt); }
            set { steuerelementArt = QuaroVio.Daten.AuswahlOptionen.Klassen.EigeneMasken.EigeneMaskeArtSteuerelement.holeOptionSpeicherwert(value); }
        }

        #region Methoden
        /// <summary>
        /// erstellt ein neues Steuerelement der eigenen Art mit den Angaben des bisherigen Steuerelements
        /// </summary>
        /// <param name="steuerelementBisher">bisheriges Steuerelement</param>
        /// <returns>neues Steuerelement</returns>
        protected abstract EigeneMaskeSteuerelement erstelleNeuesSteuerelement(EigeneMaskeSteuerelement steuerelementBisher);

        /// <summary>
        /// prüft, ob das Steuerelement gelöscht werden darf
        /// </summary>
        /// <param name="listeSteuerelemente">Liste aller Steuerelemente der eigenen Maske</param>
        /// <returns>True = Löschen möglich; False = Löschen nicht möglich</returns>
        public abstract bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente);

        /// <summary>
        /// erstellt Position für Grid als neues Objekt
        /// </summary>
        /// <returns>Grid-Position</returns>
        public QuaroVio.Allgemein.BasisKlassen.GridPosition erstellePositionFuerGrid()
        {
            // Builds a new GridPosition from column and row on every call. The tab id is not part
            // of it.
            QuaroVio.Allgemein.BasisKlassen.GridPosition position = new QuaroVio.Allgemein.BasisKlassen.GridPosition(this.spalteSteuerelement, this.zeileSteuerelement);
            return position;
        }

        /// <summary>
        /// erstellt neues Objekt mit Daten des bisherigen Objekts
        /// </summary>
        /// <typeparam name="T">Typ des zu erstellenden neuen Objekts</typeparam>
        /// <returns>kopiertes Datenobjekt</returns>
        public EigeneMaskeSteuerelement erstelleKopie<T>(T neuesElement) where T : EigeneMaskeSteuerelement
        {
            // BasisDatenKopierer copies this control's data into the supplied instance of T, and
            // the copy is what is returned.
            T neuesSteuerelement = Funktionen.Kopierer.BasisDatenKopierer.erstelleKopie<T>(this, neuesElement);
            // Called on the copy and not on this, so virtual dispatch picks the copy's override.
            // That override clears the options the target kind does not use while the source keeps
            // its values.
            neuesSteuerelement.leereNichtbenoetigteFelder();

            return neuesSteuerelement;
        }

        /// <summary>
        /// erstellt aus Beschriftung und Feldnamen ein gemeinsamen Text für Auswahllisten
        /// </summary>
        /// <returns>Beschriftung + Feldname in Klammern</returns>
        public string erstelleBeschriftung()
        {
            // For label "Gewicht" and field name "gew" this returns "Gewicht (gew)". A null part
            // becomes an empty string in the concatenation, giving " ()" when both are null.
            return this.beschriftungSteuerelement + " " + "(" + this.feldnameDatenbank + ")";
        }

        /// <summary>
        /// Validierung der Eingabe
        /// </summary>
        /// <returns>True = Validierung in Ordnung; False = Fehler</returns>
        public bool validierung(
                                    bool ausgabeMeldung,
                                    System.Collections.Generic.List<EigeneMaskeSteuerelement> listeFeldnamenVorhanden)
        {
            // Set to true at the start of every call, whatever its value was before.
            this.validierungErlaubt = true;

            // Mandatory fields are checked first, so the later name checks, which call ToLower on
            // feldnameDatenbank, only run after this check has passed.
            if(!this.validierungPflichtfelder(ausgabeMeldung))
            {
                return false;
            }
            if(!this.validierungFeldname(ausgabeMeldung, listeFeldnamenVorhanden))
            {
                return false;
            }
            // The hook where subtypes add their own option checks. The base version always passes.
            if (!this.validiereAngabeOption(ausgabeMeldung))
            {
                return false;
            }
            // This step never fails. It only normalizes anzahlStellenVorKomma, and it does so only
            // after every earlier check has passed.
            if(!this.validierungFeldgroesse())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validierung des Feldlamens
        /// </summary>
        /// <param name="ausgabeMeldung">Darf der Nutzer benachrichtigt werden</param>
        /// <param name="listeFeldnamenVorhanden">Alle bislang verwendeten Feldnamen</param>
        /// <returns>True = Feldname ist gültig; False = Feldname ist ungültig</returns>
        private bool validierungFeldname(
                                            bool ausgabeMeldung,
                                            System.Collections.Generic.List<EigeneMaskeSteuerelement> listeFeldnamenVorhanden)
        {
            // The duplicate check comes first, so a name that is both taken and a standard field
            // raises only the duplicate warning.
            if(!this.validierungFeldnameBereitsVergeben(ausgabeMeldung, listeFeldnamenVorhanden))
            {
                return false;
            }
            if(!this.validierungFeldnameStandardFelder(ausgabeMeldung))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ist Feldname schon zuvor für ein Steuerelement verwendet worden?
        /// </summary>
        /// <param name="ausgabeMeldung">Darf Nutzer benachrichtigt werden?</param>
        /// <param name="listeFeldnamenVorhanden">Liste aller verwendeten Feldnamen</param>
        /// <returns>True = Feldname ist anwendbar; False = Feldname ist schon zuvor verwendet worden</returns>
        private bool validierungFeldnameBereitsVergeben(
                                                            bool ausgabeMeldung,
                                                            System.Collections.Generic.List<EigeneMaskeSteuerelement> listeFeldnamenVorhanden)
        {
            // Blank placeholders and the entry at this control's own tab, column and row are
            // skipped, then the names are compared in lower case. For example, "Gewicht" clashes
            // with "gewicht" on another control but not with this control's own entry.
            if (listeFeldnamenVorhanden.Where(x => !x.blankoSteuerelement).
                                        Where(schliesseElementSelbstAus()).
                                        Select(x => x.feldnameDatenbank.ToLower()).
                                        Contains(feldnameDatenbank.ToLower()))
            {
                // The warning shows the name as the user typed it, and the method returns false
                // whether or not it is shown.
                if (ausgabeMeldung)
                {
                    MeldungWarnung.meldung(
                                            QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.
                                                ersetzeZeichenketteBenachrichtigung("wbMeldungEigeneMaskeFeldNameVergeben", new object[] { this.feldnameDatenbank }),
                                            ladeZeichenKetten("wbEingabeFehlend"));
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ist der eingegebene Feldname bereits für Standardfeld verwendet worden?
        /// </summary>
        /// <param name="ausgabeMeldung">Darf der Nutzer benachrichtigt werden</param>
        /// <returns>True = Feldname ist anwendbar; False = Feldname ist nicht anwendbar</returns>
        private bool validierungFeldnameStandardFelder(bool ausgabeMeldung)
        {
            // Enum.IsDefined with a string compares against the enum's member names exactly, so
            // the lower-cased field name is what gets matched. For example, "Datum" is tested as
            // "datum".
            if(Enum.IsDefined(typeof(QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.standardFelderVerlaufsdaten), this.feldnameDatenbank.ToLower()))
            {
                if (ausgabeMeldung)
                {
                    MeldungWarnung.meldung(
                                               QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEigeneMaskeFeldNameStandardfeld", new object[] { this.feldnameDatenbank }),
                                               ladeZeichenKetten("wbEingabeFehlend"));
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validiert die Angabe zu Option (eigene Validierung außerhalb der normalen Validierung)
        /// </summary>
        /// <param name="ausgabeMeldung">Darf der Nutzer benachrichtigt werden?</param>
        /// <returns>True = Validierung erfolgreich; False = Validerung nicht erfolgreich</returns>
        protected virtual bool validiereAngabeOption(bool ausgabeMeldung)
        {
            // Always succeeds unless a subtype overrides it.
            return true;
        }

        /// <summary>
        /// Validierung der Feldgröße
        /// </summary>
        /// <returns>True = Feldgröße in Ordnung; False = Feldgröße nicht in Ordnung</returns>
        private bool validierungFeldgroesse()
        {
            // 0 counts as unset and is raised to 1 through the setter, which also raises the
            // change notice. Any other value, negative ones included, is left as it is, and the
            // method always returns true.
            if(this.anzahlStellenVorKomma == 0)
            {
                anzahlStellenVorKomma = 1;
            }
            return true;
        }

        /// <summary>
        /// leert alle nicht benötigten Felder
        /// bei Verwendung anpassung je nach Steuerelement nötig
        /// </summary>
        protected virtual void leereNichtbenoetigteFelder()
        {
            // Resets decimals to 0 and unit, formula and selection options to empty strings, and
            // leaves anzahlStellenVorKomma alone. An override can keep whichever of these its kind
            // uses.
            this.anzahlStellenNachKomma = 0;
            this.einheit = string.Empty;
            this.formelBerechnung = string.Empty;
            this.auswahlOptionen = string.Empty;
        }

        /// <summary>
        /// Erstellt entsprechend der Beschaffenheit des Steuerelements ein Definitions-Objekt für Eigenschaft-Methode
        /// </summary>
        /// <param name="nameEigeneMaske">Name der Eigenen Maske</param>
        /// <param name="listeSteuerelemente">Liste aller Steuerelemente der eigenen Maske</param>
        /// <returns>Definitions-Objekt für Eigenschaft-Methode</returns>
        public virtual QuaroVio.Allgemein.Funktionen.Klassendefinition.DefinitionEigenschaftMethodeBasis erstelleDefinitionEigenschaftMethode(
                                                                                                                                       string nameEigeneMaske,
                                                                                                                                       List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            // The default pairs the C# data type of the control kind with the field name. The name
            // of the form and the control list are passed so that overrides can use them.
            return new Funktionen.Klassendefinition.DefinitionEigenschaftMethode(this.steuerelementArt.datentypCsharp, this.feldnameDatenbank);
        }

        /// <summary>
        /// erstellt Meldung bei Fehler der Validierung
        /// </summary>
        /// <param name="ausgabeMeldung">erlaubt Meldung</param>
        /// <param name="meldung">auszugebende Meldung</param>
        protected void erstelleMeldungValidierung(bool ausgabeMeldung, string meldung)
        {
            // The warning appears only when ausgabeMeldung allows it, so silent validation runs
            // produce no message.
            if (ausgabeMeldung)
            {
                MeldungWarnung.meldung(meldung);
            }
        }

        /// <summary>
        /// liefert Funktion für Linq, in der Parenteintrag (Reiter+Zeile+Spalte entsprechend Eintrag ist)
        /// Um Anwendungsfehler in diesem Fall zu vermeiden, muss der Eintrag also solch einer Liste entfernt werden
        /// </summary>
        /// <returns>false == schließt Element aus; true == lässt Element in Auflistung</returns>
        private Func<EigeneMaskeSteuerelement, bool> schliesseElementSelbstAus()
        {
            // Yields true for controls at another position. A control with the same tab, column
            // and row is filtered out, and that includes this control itself.
            return x => !(x.idReiter == this.idReiter && x.spalteSteuerelement == this.spalteSteuerelement && x.zeileSteuerelement == this.zeileSteuerelement);
        }

        /// <summary>
        /// erstellt Blanko-Steuerelement anhand übergebener Griedposition
        /// </summary>
        /// <param name="gridPosition">Position des Blanko-Steuerelements</param>
        /// <returns>Objekt mit Position des Blankos</returns>
        public static EigeneMaskeSteuerelement erstelleBlankoSteuerelement(QuaroVio.Allgemein.BasisKlassen.GridPosition gridPosition)
        {
            // Unpacks the grid position into column and row and delegates to the overload that
            // takes both.
            return erstelleBlankoSteuerelement(gridPosition.spalte, gridPosition.zeile);
        }

        /// <summary>
        /// erstellt neues, entsprechend Auswahl bestimmt Steuerelement und übernimmt Felder des bisherigen Steuerelements außerhalb der Beschaffenheit des bisherigen Steuerelements
        /// </summary>
        public static EigeneMaskeSteuerelement wechsleSteuerelementArt(QuaroVio.Daten.AuswahlOptionen.Klassen.EigeneMasken.EigeneMaskeArtSteuerelement artSteuerelementWechsel, EigeneMaskeSteuerelement steuerelementBisher)
        {
            EigeneMaskeSteuerelement neuesSteuerelement;

            // Picks the target subtype from artSteuerelement. blanko, and any value not listed
            // here, falls back to a blank control.
            switch (artSteuerelementWechsel.artSteuerelement)
            {
                case QuaroVio.Allgemein.Auflistungen.AuflistungenEigeneMasken.artSteuerelementEigeneMaske.auswahlliste:
                    neuesSteuerelement = new EigeneMaskeSteuerelementAuswahlliste();
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenEigeneMasken.artSteuerelementEigeneMaske.checkbox:
                    neuesSteuerelement = new EigeneMaskeSteuerelementCheckbox();
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenEigeneMasken.artSteuerelementEigeneMaske.datum:
                    neuesSteuerelement = new EigeneMaskeSteuerelementDatum();
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenEigeneMasken.artSteuerelementEigeneMaske.freitextKurz:
                    neuesSteuerelement = new EigeneMaskeSteuerelementFreitextKurz();
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenEigeneMasken.artSteuerelementEigeneMaske.freitextLang:
                    neuesSteuerelement = new EigeneMaskeSteuerelementFreitextLang();
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenEigeneMasken.artSteuerelementEigeneMaske.rechenfeld:
                    neuesSteuerelement = new EigeneMaskeSteuerelementRechenfeld();
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenEigeneMasken.artSteuerelementEigeneMaske.zahl:
                    neuesSteuerelement = new EigeneMaskeSteuerelementZahl();
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenEigeneMasken.artSteuerelementEigeneMaske.blanko:
                default:
                    neuesSteuerelement = new EigeneMaskeSteuerelementBlanko();
                    break;
            }

            // The new instance only gives access to the subtype's erstelleNeuesSteuerelement. The
            // result of that call, built from steuerelementBisher, is what gets returned.
            return neuesSteuerelement.erstelleNeuesSteuerelement(steuerelementBisher);
        }

        /// <summary>
        /// Erstellt Blankoelement im Ausgangszustand (d.h. ohne Angaben in ursprünglich verwendeten Feldern)
        /// </summary>
        /// <param name="spalte">Spalte des Elements</param>
        /// <param name="zeile">Zeile des Elements</param>
        /// <returns>Blankoelement als EigeneMaskeSteuerelement</returns>
        public static EigeneMaskeSteuerelement erstelleBlankoSteuerelement(int spalte, int zeile)
        {
            // Creates a blank whose label is the empty string instead of null. blankoSteuerelement
            // is true, so the duplicate-name check ignores it. Only column and row are taken over,
            // and the tab id and field name stay at their defaults.
            EigeneMaskeSteuerelementBlanko blankoElement = new EigeneMaskeSteuerelementBlanko();
            blankoElement.beschriftungSteuerelement = string.Empty;
            blankoElement.blankoSteuerelement = true;
            blankoElement.zeileSteuerelement = zeile;
            blankoElement.spalteSteuerelement = spalte;

            return blankoElement;
        }

        /// <summary>
        /// liefert Steuerelement-Liste
        /// </summary>
        /// <param name="idEigeneMaske">ID der eigenen Maske</param>
        /// <returns>abgerufene Steuerelementliste</returns>
        public static EigeneMaskeSteuerelementeListe ladeSteuerelemente(int idEigeneMaske)
        {
            // Loads every control of the form idEigeneMaske. The id is passed in the container's
            // patient property, and bezeichnungID names em_id, the element idEigeneMaske is mapped
            // to. The contract name passed is the class name, which is the default contract name
            // because the DataContract attribute sets no Name.
            Datenzugriff.DatenbehaelterDBF<EigeneMaskeSteuerelementeListe, EigeneMaskeSteuerelement> datenObjekt = new Datenzugriff.DatenbehaelterDBF<EigeneMaskeSteuerelementeListe, EigeneMaskeSteuerelement>()
            {
                bezeichnungID = "em_id",
                patient = idEigeneMaske,
                xmlDatenVertrag = "EigeneMaskeSteuerelement",
                tabelle = _bezeichnungTabelle,
                vfpFunktion = "ladeEigenemaskeSteuerelemente"
            };

            // Returns the list as the container produced it. Through the KnownType attributes its
            // entries can be the concrete subtypes.
            EigeneMaskeSteuerelementeListe listeSteuerelement = datenObjekt.ladeListe();
            return listeSteuerelement;
        }

        #endregion
    }
}
