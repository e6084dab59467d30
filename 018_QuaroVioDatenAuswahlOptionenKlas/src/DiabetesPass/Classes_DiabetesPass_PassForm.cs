/*
 * Describes the form layout of a pass type, read from DiabetesPass.PassFormen: the pass type, the
 * form kind, and a top spacing, height and width. Each size is held as an AngabeGroesse and
 * serialized through a paired string member. That member's getter formats the size with
 * AngabeGroesse.holeGroesse, and its setter builds a new AngabeGroesse from the text. ladeListe
 * returns the forms of one pass type.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass
{
    /// <summary>
    /// nicht Bestandteil der Datenbank, Ergebnis der Serialisierung der XML-Datei
    /// </summary>
    [DataContract(Name = "optionPassForm", Namespace = "")]
    public class PassForm : Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        private int _artPass;
        private string _artForm;
        private AngabeGroesse _abstandOben;
        private AngabeGroesse _hoehe;
        private AngabeGroesse _breite;

        [DataMember(Name = "artpass", Order = 1)]
        public int artPass
        {
            get => _artPass;
            set => _artPass = value;
        }

        [DataMember(Name = "artform", Order = 2)]
        public string artForm
        {
            get => _artForm;
            set => _artForm = value;
        }

        /// <summary>
        /// The serialized text form of abstandOben. Setting it replaces the AngabeGroesse rather
        /// than changing the existing one; hoeheSrl and breiteSrl follow the same pattern.
        /// </summary>
        [DataMember(Name = "abstandoben", Order = 3)]
        public string abstandObenSrl
        { 
            get => AngabeGroesse.holeGroesse(this.abstandOben);
            set => this.abstandOben = new AngabeGroesse(value);
        }

        public AngabeGroesse abstandOben
        {
            get => _abstandOben;
            set => _abstandOben = value;
        }

        [DataMember(Name = "hoehe", Order = 4)]
        public string hoeheSrl
        {
            get => AngabeGroesse.holeGroesse(this.hoehe);
            set => this.hoehe = new AngabeGroesse(value);
        }


        public AngabeGroesse hoehe
        {
            get => _hoehe;
            set => _hoehe = value;
        }

        [DataMember(Name = "breite", Order = 5)]
        public string breiteSrl
        {
            get => AngabeGroesse.holeGroesse(this.breite);
            set => this.breite = new AngabeGroesse(value);
        }

        public AngabeGroesse breite
        {
            get => _breite;
            set => _breite = value;
        }

        /// <summary>
        /// Unlike ArtPassFelder.ladeListe, the filter on artPass is handed to the container as a
        /// predicate, and the result comes back without any sorting in this method.
        /// </summary>
        public static PassFormListe ladeListe(int artPass)
        {
            DatenbehaelterXml<PassFormListe, PassForm> ergebnis = new DatenbehaelterXml<PassFormListe, PassForm>()
            {
                xmlDatei = "DiabetesPass.PassFormen",
                predictorElement = x => x.artPass == artPass
            };

            return ergebnis.ladeDatensaetze();
        }
    }
    [CollectionDataContract(Name = "optionenPassFormen", Namespace = "")]
    public class PassFormListe : List<PassForm>
    {
        // -------------------------------------------------------------------------------
        // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
        // Auswahl\Namenskonvention
        // -------------------------------------------------------------------------------
    }
}
