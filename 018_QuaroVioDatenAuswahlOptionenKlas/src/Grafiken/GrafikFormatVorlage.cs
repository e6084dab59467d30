/*
 * Holds format templates read from "Grafiken.GrafikFormatVorlagen". Each template names a profile
 * file, and its elements are loaded in a second step into lstGrafikElemente, because that list is
 * not a data member and never comes from the template xml. ladeVorlagen does this for every
 * template and ladeVorlage for one chosen by key; the static helpers count elements and compare
 * templates by key.
 */
using System;
using System.Runtime.Serialization;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenGrafiken;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken {
    [DataContractAttribute (Name = "optionGrafikFormatVorlage", Namespace = "")]
    public class GrafikFormatVorlage : AuswahlOption {
        #region Eigenschaften

        /// <summary>
        /// Format, alignment and profile path are plain setters, so changing them calls no
        /// HinweisEigenschaftGeaendert.
        /// </summary>
        private GrafikFormat _anzahlGrafiken;
        [DataMemberAttribute (Name = "format", Order = 1)]
        public GrafikFormat anzahlGrafiken {
            get { return _anzahlGrafiken; }
            set { _anzahlGrafiken = value; }
        }

        private GrafikFormatAusrichtung _ausrichtung;
        [DataMemberAttribute (Name = "ausrichtung", Order = 2)]
        public GrafikFormatAusrichtung ausrichtung {
            get { return _ausrichtung; }
            set { _ausrichtung = value; }
        }

        /// <summary>
        /// This is the path handed to GrafikFormatElement.ladeElemente, and a template's element
        /// list comes only from it.
        /// </summary>
        private String _profilDatei;
        [DataMemberAttribute (Name = "profilDatei", Order = 3)]
        public String profilDatei {
            get { return _profilDatei; }
            set { _profilDatei = value; }
        }

        private int _anzahlSpalten;
        [DataMemberAttribute (Name = "spalten", Order = 4)]
        public int anzahlSpalten {
            get { return _anzahlSpalten; }
            set {
                _anzahlSpalten = value;
                HinweisEigenschaftGeaendert (nameof (this.anzahlSpalten));
            }
        }

        /// <summary>
        /// This is not a data member, so deserialization leaves it unset until ladeVorlagen or
        /// ladeVorlage assigns it.
        /// </summary>
        private GrafikFormatElementListe _lstGrafikElemente;
        public GrafikFormatElementListe lstGrafikElemente {
            get { return _lstGrafikElemente; }
            set {
                _lstGrafikElemente = value;
                HinweisEigenschaftGeaendert (nameof (this.lstGrafikElemente));
            }
        }

        [KopierenNichtErlaubtAttribute]
        public String bezeichnungFormatVorlage {
            // If bezeichnungLang is "A" and the dictionary entry for ausrichtung is "B", the
            // result is "A - B".
            get {
                return this.bezeichnungLang + " - " + SprachDateien.ladeWoerterbuchEintragAusEnum (this.ausrichtung);
            }
        }

        /// <summary>
        /// These are fixed values without DataMember, so they are neither read from nor written to
        /// the xml.
        /// </summary>
        [KopierenNichtErlaubtAttribute]
        public Double breiteDinA4 {
            get { return 105; }
        }

        [KopierenNichtErlaubtAttribute]
        public Double hoeheDinA4 {
            get { return 148.5; }
        }
        #endregion
        public static GrafikFormatVorlagenListe ladeVorlagen () {
            var lstVorlagen = new DatenbehaelterXml<GrafikFormatVorlagenListe, GrafikFormatVorlage> { xmlDatei = "Grafiken.GrafikFormatVorlagen" }.ladeListe ();
            // Each template costs one more xml load, and it needs profilDatei already
            // deserialized, which is why this runs after ladeListe.
            foreach (var v in lstVorlagen) {
                v.lstGrafikElemente = GrafikFormatElement.ladeElemente (v.profilDatei);
            }
            return lstVorlagen;
        }

        /// <summary>
        /// Liefert die gewünschte FormatVorlage mit ihren Elementen
        /// </summary>
        public static GrafikFormatVorlage ladeVorlage (int templateId) {
            // -1 returns null without reading any xml, so callers must expect null.
            if (templateId == -1) {
                return null;
            }
            // The template is selected by schluessel rather than speicherWert, so templateId is
            // the template entry's key.
            var lstVorlage = new DatenbehaelterXml<GrafikFormatVorlagenListe, GrafikFormatVorlage> { xmlDatei = "Grafiken.GrafikFormatVorlagen", predictorElement = x => x.schluessel == templateId }.ladeDatensatz ();
            lstVorlage.lstGrafikElemente = GrafikFormatElement.ladeElemente (lstVorlage.profilDatei);
            return lstVorlage;
        }

        public static int holeAnzahlElemente (GrafikFormatVorlage grafikFormatVorlage) {
            int result = 0;
            // A null template counts as 0; otherwise the result is the size of the loaded list,
            // for example 4 for a profile with four elements.
            if (grafikFormatVorlage == null) {
                return result;
            }
            result = grafikFormatVorlage.lstGrafikElemente.Count;
            return result;
        }

        /// <summary>
        /// Two templates count as equal when their keys are equal, whatever their other properties
        /// or element lists.
        /// </summary>
        public static Boolean vergleicheVorlagen (GrafikFormatVorlage grafikFormatVorlage1, GrafikFormatVorlage grafikFormatVorlage2) {
            return AuswahlOption.holeAuswahlOptionSchluessel (grafikFormatVorlage1).Equals (AuswahlOption.holeAuswahlOptionSchluessel (grafikFormatVorlage2));
        }

        
    }
}
