using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    /// <summary>
    /// Enumeration für die Systemvorgaben und weitere.
    /// </summary>
    public class AuflistungenStammdaten
    {
        #region Enums

        public enum anzeigeDiabetes
        {
            anzeigeStamm,
            anzeigeImport,
            anzeigeVerwandte,
            /// <summary>
            /// alle Diabetesangaben mit Untertypen
            /// </summary>
            GANZE,
            /// <summary>
            /// nur monogener Diabetes, ohne Untertypen
            /// </summary>
            MONOGEN,
            /// <summary>
            /// Angaben zur Studienteilnahme, mit Untertypen
            /// </summary>
            STUDIENTEILNAHME
        }

        /// <summary>
        /// Values follow declaration order; nichts = 0 is the default.
        /// </summary>
        public enum ArtVorgehenManifestationsdatensatz
        {
            nichts,
            nachfrage,
            ändernZuStationär,
            ändernZuAmbulant,
            löschen,
            /// <summary>
            /// Die Änderung des Diabetestyps löscht die Daten des Manifestationsdatensatzes; Merker gesetzt.
            /// </summary>
            KONZENTRATSDATENLOESCHTMERKERGESETZT,
            /// <summary>
            /// Der Datensatz muss gelöscht bleiben; die Änderung wird nicht übernommen.
            /// </summary>
            DATENSATZMUSSGELOESCHTBLEIBEN
        }

        /// <summary>
        /// Starts at 1; unbekannt is the first valid value, not 0.
        /// </summary>
        public enum artDmpTeilnahme
        {
            unbekannt = 1,
            ja = 2,
            nein = 3,
            frueher = 4,
            woanders = 5,
            Alter_passt_nicht = 6,
            DMP_wird_derzeit_nicht_angeboten = 7
        }

        public enum artStammdaten
        {
            patient = 0,
            verwandte = 1
        }

        /// <summary>
        /// Enumerations für die Auswahl der Datumsarten (für dateReporter)
        /// </summary>
        public enum datumsfelder
        {
            [Woerterbucheintrag("wbGeburtsdatum")]
            geburtstag,
            [Woerterbucheintrag("wbDiabetesdatum")]
            manifestation,
            [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium1")]
            diabetesTyp1Stadium1,
            [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium2")]
            diabetesTyp1Stadium2,
            [Woerterbucheintrag("wbDatumOAD")]
            oad,
            [Woerterbucheintrag("wbDatumInsulin")]
            insulin,
            [Woerterbucheintrag("wbDatumPumpe")]
            pumpe,
            [Woerterbucheintrag("wbDatumPumpeAktuell")]
            pumpeAktuell,
            [Woerterbucheintrag("wbDatumSensor")]
            sensor,
            [Woerterbucheintrag("wbTodesdatum")]
            tod,
            [Woerterbucheintrag("wbDiseaseManagementProgrammSeit")]
            dmp, 
            [Woerterbucheintrag("wbLungentransplantationDatum")]
            lungentransplantation, 
            [Woerterbucheintrag("wbTeilnahmeStartGaDiaKi")]
            teilnahmeStudieGadiaKi
        }

        /// <summary>
        /// Enum für die Arten der Diabetestypen
        /// Arten a,b,c oder Global Cystic Fibrosis Related Diabetes (GCFRD)
        /// Datenbankspeicherung als Fremdschlüssel
        /// Enummember ist nicht änderbar, wegen bestehender Datensätze
        /// </summary>
        public enum diabetesTyp
        {
            /// <summary>
            /// Präexistenter Diabetes = Diabetes, der schon vor Beginn der Schwangerschaft bestand, 
            /// unabhängig davon ob er vorher bereits diagnostiziert wurde
            /// </summary>
            praeDiab = 1,
            diabTyp1 = 2,
            diabTyp2 = 3,
            andereDiab = 4,
            gestDiab = 5,
            a = 6,
            b = 7,
            c = 8
        }

        /// <summary>
        /// Enum für Familienmitglieder
        /// </summary>
        public enum familie
        {
            patient,
            vater,
            mutter
        }

        /// <summary>
        /// Declared out of numeric order: M = 1, W = 2, D = 3. The numbers, not the order, are what
        /// count.
        /// </summary>
        public enum geschlecht
        {
            W = 2,
            M = 1,
            D = 3,
            transgenderMaennlich = 4,
            transgenderWeiblich = 5,
            unbekannt = 0,
            weiblich = W,
            maennlich = M,
            nichtBinaer = D,
            gemischt = 6,
            maenlich = 7
        }

        /// <summary>
        /// Unlike geschlecht, implicit values from 0 with weiblich first, so the two enums cannot
        /// be cast into each other.
        /// </summary>
        public enum GeschlechtBiologisch
        {
            weiblich,
            maennlich,
            divers
        }


        /// <summary>
        /// Enum für Algorithmus-Vergleiche, z.b. bei DuplikatsSuche Nachname = ungleich/gleich/vielleichtGleich/wahrscheinlichGleich
        /// </summary>
        public enum scoreVergleichAehnlichkeit
        {
            keine = 0,
            ungleich = 1,
            gleich = 2,
            [Woerterbucheintrag("wbVielleicht")]
            vielleichtGleich = 3,
            [Woerterbucheintrag("wbWahrscheinlich")]
            wahrscheinlichGleich = 4
        }


        #endregion
    }
}
