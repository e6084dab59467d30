using System;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.AttributKlassen
{
    /// <summary>
    /// Definiert den Schlüssel im CGMS Zähldatensatz.
    /// </summary>
    [AttributeUsage (AttributeTargets.Property |
                    AttributeTargets.Field,
                    Inherited = false,
                    AllowMultiple = false)]
    public class CGMSEingabeManuellAttribute : Attribute
    {
        private bool _istBestandteilBerechnungAnteile;
        private AuflistungenCGMS.AnteilGlukose _artAnteilGlukose;
        private AuflistungenCGMS.AnteilGlukoseEingruppierung _artAnteilGlukoseEingruppierung;
        private AuflistungenCGMS.AnteilGlukoseEingruppierungExtreme _artAnteilGlukoseEingruppierungExtreme;
        private string _schluesselWoerterbuchKurz = string.Empty;
        private AuflistungenCGMS.AnteilGlukoseGrenzwerte _grenzwert;
        private AuflistungenCGMS.AnteilGlukoseGrenzwerte _grenzwert2;
        private int _grenzwertNiedrigeWerte;

        /// <summary>
        /// Kennzeichen, ob das Feld Bestandteil der Berechnung bei der Berechnung der Anteile der CGM-Werte im Zähldatensatz ist
        /// </summary>
        public bool istBestandteilBerechnungAnteile
        {
            get { return _istBestandteilBerechnungAnteile; }
            set { _istBestandteilBerechnungAnteile = value; }
        }

        /// <summary>
        /// gibt an, ob es sich um einen Anteils-Wert im Zähldatensatz handelt
        /// </summary>
        public AuflistungenCGMS.AnteilGlukose ArtAnteilGlukose
        {
            get { return _artAnteilGlukose; }
            set { _artAnteilGlukose = value; }
        }

        /// <summary>
        /// gibt an, in welchen Bereich der Anteil in den Arztbrief aufgenommen werden soll.
        /// </summary>
        public AuflistungenCGMS.AnteilGlukoseEingruppierung ArtAnteilGlukoseEingruppierung
        {
            get { return _artAnteilGlukoseEingruppierung; }
            set { _artAnteilGlukoseEingruppierung = value; }
        }

        /// <summary>
        /// gibt an, in welchen Bereich der Anteil in den Zähldatensatz eingruppiert werde
        /// </summary>
        public AuflistungenCGMS.AnteilGlukoseEingruppierungExtreme ArtAnteilGlukoseEingruppierungExtreme
        {
            get { return _artAnteilGlukoseEingruppierungExtreme; }
            set { _artAnteilGlukoseEingruppierungExtreme = value; }
        }

        /// <summary>
        /// gibt den Eintrag aus dem Wörterbuch (kurze Form) für die Bezeichnung an
        /// </summary>
        public string SchluesselWoerterbuchKurz
        {
            get { return _schluesselWoerterbuchKurz; }
            set { _schluesselWoerterbuchKurz = value; }
        }

        /// <summary>
        /// Grenzwert anzugeben, dessen festgestellter Anteil im Zähldatensatz übertragen werden soll.
        /// Wird zum Beispiel ein Grenzwert von 140 angegeben, wird der Anteil der im Bereich von 70 - 140 mg/dl 
        /// liegenden Werte übertragen
        /// </summary>
        public AuflistungenCGMS.AnteilGlukoseGrenzwerte Grenzwert
        {
            get { return _grenzwert; }
            set { _grenzwert = value; }
        }

        /// <summary>
        /// zweiten Grenzwert anzugeben, dessen festgestellter Anteil im Zähldatensatz übertragen werden soll.
        /// </summary>
        public AuflistungenCGMS.AnteilGlukoseGrenzwerte Grenzwert2
        {
            get { return _grenzwert2; }
            set { _grenzwert2 = value; }
        }

        /// <summary>
        /// gibt an, wie viele der niedrigen Werten im Government-Report (direkt unterhalb von Grenzwert2) als Einzelwerte ausgegeben werden sollen.
        /// </summary>
        public int GrenzwertNiedrigeWerte
        {
            get { return _grenzwertNiedrigeWerte; }
            set { _grenzwertNiedrigeWerte = value; }
        }

        /// <summary>
        /// All settings are given through named properties. Any left out keep their default: false,
        /// 0, an empty short key, or the enum member with value 0.
        /// </summary>
        public CGMSEingabeManuellAttribute()
        {
            
        }
        
    }
}
