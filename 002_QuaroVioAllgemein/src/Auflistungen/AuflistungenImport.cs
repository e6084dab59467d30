namespace QuaroVio.Allgemein.Auflistungen
{
    using QuaroVio.Allgemein.AttributKlassen;
    using System;
    using System.Runtime.Serialization;


    /// <summary>
    /// Sammlung von Auflistungen für den Import.
    /// </summary>
    public class AuflistungenImport
    {
        /// <summary>
        /// Auflistung der möglichen Feldkennungen für den Import.
        /// </summary>
        [DataContract]
        public enum artFeldkennung
        {
            /// <summary>
            /// Die Kennung, die die Daten als Laborimport definiert.
            /// </summary>
            [EnumMember(Value = "lab")]
            lab = 1,

            /// <summary>
            /// Daten für den Import von Antikörper.
            /// </summary>
            [EnumMember(Value = "ak")]
            [Woerterbucheintrag("wbAntikoerperFeldkennungen")]
            ak = 2,

            /// <summary>
            /// Nephropathy field code. Its serialized form is "nep" and its numeric value is 3.
            /// </summary>
            [EnumMember(Value = "nep")]
            [Woerterbucheintrag("wbNephropathieFeldkennungen")]
            nep = 3,

            /// <summary>
            /// The numeric values 4 and 5 for hl7 and pv1 match the members of the same name in
            /// artKennungUebergeordnet. This lets an integer be cast between the two enums. Keep
            /// the numbers aligned if either enum changes.
            /// </summary>
            [EnumMember(Value = "hl7")]
            hl7 = 4,

            /// <summary>
            /// Serialized as "pv1". It shares the value 5 with artKennungUebergeordnet.pv1.
            /// </summary>
            [EnumMember(Value = "pv1")]
            pv1 = 5,
        }

        /// <summary>
        /// Auflistung der Filterzeiträume für Importdaten.
        /// </summary>
        public enum artFilterungZeitraum
        {
            /// <summary>
            /// Filtert von Anfang der Woche bis jetzt.
            /// </summary>
            wocheAktuell = 1,

            /// <summary>
            /// Filtert die ganze letzte Woche.
            /// </summary>
            wocheLetzte,

            /// <summary>
            /// Filtert vom Anfang des Monats bis jetzt.
            /// </summary>
            monatAktuell,

            /// <summary>
            /// Implicit value 4. Numbering starts at wocheAktuell = 1, so 0 is not a defined
            /// period.
            /// </summary>
            monatLetzter,

            /// <summary>
            /// Filtert vom Anfang des Quartals bis jetzt.
            /// </summary>
            quartalAktuell,

            /// <summary>
            /// Filtert das letzte Quartal.
            /// </summary>
            quartalLetztes,

            /// <summary>
            /// Filtert vom Anfang des Jahres bis jetzt.
            /// </summary>
            jahrAktuell,

            /// <summary>
            /// Implicit value 8, since it follows jahrAktuell = 7. The next member, alleDaten,
            /// becomes 9. Inserting a member earlier in the list shifts every value after it.
            /// </summary>
            jahrLetztes,

            /// <summary>
            /// Lässt alle Daten zu.
            /// </summary>
            alleDaten,
        }

        /// <summary>
        /// Legt fest, welche Art von Import beachtet werden soll.
        /// </summary>
        [Flags]
        public enum artImport
        {
            /// <summary>
            /// HL7-Datei
            /// </summary>
            hl7 = 1,

            /// <summary>
            /// BDT-Datei.
            /// </summary>
            bdt = 2,

            /// <summary>
            /// GDT-Datei.
            /// </summary>
            gdt = 4,

            /// <summary>
            /// LDT-Datei.
            /// </summary>
            ldt = 8,

            /// <summary>
            /// XML-Datei.
            /// </summary>
            xml = 16,

            /// <summary>
            /// Import aus KIS/PVS mit Abgleich der Insulintherapie.
            /// </summary>
            abjKisPvsInsulintherapie = 32,

            /// <summary>
            /// Kombination aus BDT, GDT und LDT.
            /// </summary>
            xDTImport = bdt + gdt + ldt,
        }

        /// <summary>
        /// Diese Auflistung listet die möglichen Feldkennungen und ihre Beziehung zueinander auf.
        /// </summary>
        public enum artKennungUebergeordnet
        {
            /// <summary>
            /// Die Kennung, die die Daten als Laborimport definiert.
            /// </summary>
            [EnumMember(Value = "lab")]
            lab = 1,

            /// <summary>
            /// Die Kennung, dass es sich um einen HL7-Import handelt.
            /// </summary>
            [EnumMember(Value = "hl7")]
            hl7 = 4,

            /// <summary>
            /// Die Kennung, dass es sich um Daten für das PV1-Segment handelt.
            /// </summary>
            [EnumMember(Value = "pv1")]
            pv1 = 5,
        }

        /// <summary>
        /// Choices for merging imported records with existing ones. Members have implicit values 0
        /// to 4, with neuanlegen as the default 0.
        /// </summary>
        public enum artZusammenfuehren
        {
            /// <summary>
            /// Default choice, because a field that is never set holds 0.
            /// </summary>
            neuanlegen = 0,

            /// <summary>
            /// Value 1.
            /// </summary>
            zuordnen,

            /// <summary>
            /// Value 2.
            /// </summary>
            uebergehen,

            /// <summary>
            /// The "Alle" variants use values 3 and 4, after their single counterparts.
            /// </summary>
            neuanlegenAlle,

            /// <summary>
            /// Value 4, the highest in this enum.
            /// </summary>
            uebergehenAlle,
        }
    }
}
