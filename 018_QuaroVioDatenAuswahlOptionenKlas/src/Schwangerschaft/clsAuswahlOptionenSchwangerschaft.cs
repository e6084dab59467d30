/*
 * Provides the pregnancy option types (birth type, end of pregnancy, due-date relation,
 * malformation) and a list that normalises chosen malformations. Each type reads its own
 * "Schwangerschaft.*" XML data set through a fresh container. The stored value "0" stands for "not
 * entered", and several helpers replace null with that option. For malformations, the list keeps
 * up to three picks in a consistent form: "0" appears only when nothing else is chosen, and "1"
 * (no malformation) excludes all other entries.
 */
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System.Linq;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Schwangerschaft
{
    [DataContract(Name = "option", Namespace = "")]
    public class SchwangerschaftArtGeburt : AuswahlOption
    {
        /// <summary>
        /// The new modifier hides the base member of the same name, so code in this class sees "0"
        /// here.
        /// </summary>
        public new const string SPEICHERWERTNICHTEINGETRAGEN = "0";
        public static SchwangerschaftArtGeburtListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<SchwangerschaftArtGeburtListe, SchwangerschaftArtGeburt>();
            datenbehaelter.xmlDatei = nameof(Schwangerschaft) + "." + "Geburtsart";
            return datenbehaelter.ladeListe();
        }

        public static SchwangerschaftArtGeburt holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<SchwangerschaftArtGeburtListe, SchwangerschaftArtGeburt>();
            datenbehaelter.xmlDatei = nameof(Schwangerschaft) + "." + "Geburtsart";
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }

        public static SchwangerschaftArtGeburt holeOptionNichtEingetragen()
        {
            return holeOption(SPEICHERWERTNICHTEINGETRAGEN);
        }

        /// <summary>
        /// A null argument is replaced by the freshly loaded "0" option; a non-null one is returned
        /// unchanged.
        /// </summary>
        public static SchwangerschaftArtGeburt setzeStandardwertNichtEingetragen(SchwangerschaftArtGeburt eigenschaft)
        {
            if (eigenschaft == null)
            {
                eigenschaft = holeOptionNichtEingetragen();
            }
            return eigenschaft;
        }

    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchwangerschaftArtGeburtListe : List<SchwangerschaftArtGeburt>
    {
    }

    [DataContract(Name = "option", Namespace = "")]
    public class SchwangerschaftEnde : AuswahlOption
    {
        public static SchwangerschaftEndeListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<SchwangerschaftEndeListe, SchwangerschaftEnde>();
            datenbehaelter.xmlDatei = nameof(Schwangerschaft) + "." + "Schwangerschaftsende";
            return datenbehaelter.ladeListe();
        }

        public static SchwangerschaftEnde holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<SchwangerschaftEndeListe, SchwangerschaftEnde>();
            datenbehaelter.xmlDatei = nameof(Schwangerschaft) + "." + "Schwangerschaftsende";
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchwangerschaftEndeListe : List<SchwangerschaftEnde>
    {
    }

    [DataContract(Name = "option", Namespace = "")]
    public class SchwangerschaftEntbindungstermin : AuswahlOption
    {
        /// <summary>
        /// These strings must match the stored values exactly, including the umlaut in
        /// "übertragen".
        /// </summary>
        private const string SPEICHERWERTVORZEITIG = "vorzeitig";
        private const string SPEICHERWERTUEBERTRAGEN = "übertragen";

        public static SchwangerschaftEntbindungsterminListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<SchwangerschaftEntbindungsterminListe, SchwangerschaftEntbindungstermin>();
            datenbehaelter.xmlDatei = nameof(Schwangerschaft) + "." + "Entbindungstermin";
            return datenbehaelter.ladeListe();
        }

        public static SchwangerschaftEntbindungstermin holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<SchwangerschaftEntbindungsterminListe, SchwangerschaftEntbindungstermin>();
            datenbehaelter.xmlDatei = nameof(Schwangerschaft) + "." + "Entbindungstermin";
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }

        public static bool weichtVomTerminAb(SchwangerschaftEntbindungstermin tmpWert)
        {
            // True only when the stored value is "vorzeitig" or "übertragen"; any other value,
            // including an empty one, gives false.
            return AuswahlOption.holeAuswahlSpeicherWert(tmpWert) == SPEICHERWERTVORZEITIG || AuswahlOption.holeAuswahlSpeicherWert(tmpWert) == SPEICHERWERTUEBERTRAGEN;
        }

    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchwangerschaftEntbindungsterminListe : List<SchwangerschaftEntbindungstermin>
    {
    }

    [DataContract(Name = "option", Namespace = "")]
    public class SchwangerschaftFehlbildung : AuswahlOption
    {
        /// <summary>
        /// Hides the base constant; "0" marks not entered and "1" marks no malformation.
        /// </summary>
        public new const string SPEICHERWERTNICHTEINGETRAGEN = "0";
        private const string SPEICHERWERTKEINEFEHLBILDUNG = "1";

        public static SchwangerschaftFehlbildungListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<SchwangerschaftFehlbildungListe, SchwangerschaftFehlbildung>();
            datenbehaelter.xmlDatei = nameof(Schwangerschaft) + "." + "Fehlbildung";
            // The list for selection has every "0" entry removed, so "not entered" is never
            // offered as a choice.
            SchwangerschaftFehlbildungListe Ergebnis = datenbehaelter.ladeListe();
            Ergebnis.loescheNichtEingetragen();
            return Ergebnis;
        }

        public static SchwangerschaftFehlbildung holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<SchwangerschaftFehlbildungListe, SchwangerschaftFehlbildung>();
            datenbehaelter.xmlDatei = nameof(Schwangerschaft) + "." + "Fehlbildung";
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }

        /// <summary>
        /// Works the same way as the birth-type version: null becomes the "0" option.
        /// </summary>
        public static SchwangerschaftFehlbildung setzeStandardwertNichtEingetragen(SchwangerschaftFehlbildung eigenschaft)
        {
            if (eigenschaft == null)
            {
                eigenschaft = holeOptionNichtEingetragen();
            }
            return eigenschaft;
        }

        public static SchwangerschaftFehlbildung holeOptionNichtEingetragen()
        {
            return holeOption(SPEICHERWERTNICHTEINGETRAGEN);
        }

        public static SchwangerschaftFehlbildung holeOptionKeineFehlbildung()
        {
            return holeOption(SPEICHERWERTKEINEFEHLBILDUNG);
        }

        /// <summary>
        /// Compares the stored value with "1"; aktualisiereListe relies on this to detect the
        /// exclusive choice.
        /// </summary>
        public static bool istKeineFehlbildung(SchwangerschaftFehlbildung fehlbildung)
        {
            return AuswahlOption.holeAuswahlSpeicherWert(fehlbildung) == SPEICHERWERTKEINEFEHLBILDUNG;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchwangerschaftFehlbildungListe : List<SchwangerschaftFehlbildung>
    {
        private const int MAXIMALELAENGE = 3;

        public SchwangerschaftFehlbildungListe()
        {
        }

        /// <summary>
        /// Null arguments are skipped; if all three are null, the list ends up holding only the "0"
        /// option. Example: (null, opt2, null) gives [opt2].
        /// </summary>
        public SchwangerschaftFehlbildungListe(SchwangerschaftFehlbildung f1, SchwangerschaftFehlbildung f2, SchwangerschaftFehlbildung f3)
        {
            fuegeHinzuWennDaten(f1);
            fuegeHinzuWennDaten(f2);
            fuegeHinzuWennDaten(f3);
            fuegeNichtEingetragenHinzu();
        }

        private void fuegeHinzuWennDaten(SchwangerschaftFehlbildung f)
        {
            // Only non-null options are added; a null argument leaves the list unchanged.
            if (f != null)
                Add(f);
        }

        private void fuegeNichtEingetragenHinzu()
        {
            // Keeps the list from ever being empty: "0" is added only when there is no other
            // entry.
            if (Count == 0)
                Add(SchwangerschaftFehlbildung.holeOptionNichtEingetragen());
        }

        /// <summary>
        /// The cleanup runs only when there are at least two entries, so a single entry is kept as
        /// is. Example: ["0","2","2"] becomes ["2"] once "0" is removed and duplicates are merged;
        /// ["1","3"] becomes ["1"]. If every entry was "0", the final step puts a single "0" back.
        /// </summary>
        public void aktualisiereListe()
        {
            if (Count > 1)
            {
                loescheNichtEingetragen();
                loescheDoppelteEintraege();
                behandleKeineFehlbildung();
            }
            fuegeNichtEingetragenHinzu();
        }

        public void loescheNichtEingetragen()
        {
            // Remove relies on the Equals of the option type to match the freshly loaded instance
            // and is repeated until every occurrence is gone.
            SchwangerschaftFehlbildung nichtEingetragen = SchwangerschaftFehlbildung.holeOptionNichtEingetragen();
            while (Remove(nichtEingetragen))
            {
            }
        }

        private void loescheDoppelteEintraege()
        {
            // Distinct uses the default equality of the option type, so what counts as a duplicate
            // depends on its Equals and GetHashCode.
            List<SchwangerschaftFehlbildung> ListeBereinigt = this.Distinct().ToList();
            // The list is refilled in place rather than replaced, so callers that hold this
            // instance see the cleaned entries.
            this.Clear();
            foreach (SchwangerschaftFehlbildung tmpWert in ListeBereinigt)
                this.Add(tmpWert);
        }

        private void behandleKeineFehlbildung()
        {
            // If "1" is present, every other choice is discarded and only a freshly loaded "1"
            // option remains.
            if (istKeineFehlbildungVorhanden())
            {
                this.Clear();
                this.Add(SchwangerschaftFehlbildung.holeOptionKeineFehlbildung());
            }
        }

        private bool istKeineFehlbildungVorhanden()
        {
            // True as soon as at least one entry has stored value "1".
            return this.Where(f => SchwangerschaftFehlbildung.istKeineFehlbildung(f)).Count() > 0;
        }
    }
}
