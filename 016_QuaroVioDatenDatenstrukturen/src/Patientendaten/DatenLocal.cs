/*
 * Defines fixed dictionary keys as string constants whose values come from nameof on their own
 * identifiers, so wbDatum holds exactly the text "wbDatum". Because each value follows its
 * identifier, renaming a constant changes the key string itself, not just the symbol used to reach
 * it. Being const, each value is fixed when the assembly is built and copied into every place in
 * this assembly that reads it, and internal keeps the keys inside this assembly.
 */
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Schlüssel der Wörterbucheinträge, die Verlauf.ImmunologieKonstruktorenValidierung.cs über nameof(DatenLocal.…) benennt;
    /// jeder Eintrag trägt seinen eigenen Namen als Schlüssel.
    /// </summary>
    internal static class DatenLocal
    {
        /// <summary>
        /// Entries run in ordinal, case-sensitive order of their names, which is why
        /// wbTSHRezeptorAntikoerper sorts before wbThrombozyten further down; placing a new key by
        /// that rule keeps the list easy to scan.
        /// </summary>
        internal const string wbAlaninAminotransferase = nameof(wbAlaninAminotransferase);
        /// <summary>
        /// A Kurz suffix marks a separate key with its own value, here
        /// "wbAlaninAminotransferaseKurz"; nothing ties it to the unsuffixed key, so each key of a
        /// pair must be added or renamed on its own.
        /// </summary>
        internal const string wbAlaninAminotransferaseKurz = nameof(wbAlaninAminotransferaseKurz);
        internal const string wbAntikoerperMikrosomal = nameof(wbAntikoerperMikrosomal);
        internal const string wbAntikoerperMikrosomalTPOAKKurz = nameof(wbAntikoerperMikrosomalTPOAKKurz);
        /// <summary>
        /// Singular and plural forms are two distinct keys rather than one key chosen by a count.
        /// </summary>
        internal const string wbAuftragsnummerPlural = nameof(wbAuftragsnummerPlural);
        internal const string wbAuftragsnummerSingular = nameof(wbAuftragsnummerSingular);
        internal const string wbBefundeWeitere = nameof(wbBefundeWeitere);
        internal const string wbBelegzellenAntikoerper = nameof(wbBelegzellenAntikoerper);
        internal const string wbChirurgieMetabolisch = nameof(wbChirurgieMetabolisch);
        internal const string wbDatum = nameof(wbDatum);
        internal const string wbErkrankungenAkutZusaetzlich = nameof(wbErkrankungenAkutZusaetzlich);
        internal const string wbGenauigkeitDatumMetabolischeChirurgie = nameof(wbGenauigkeitDatumMetabolischeChirurgie);
        internal const string wbGewebeTransglutaminaseAntikoerperIgA = nameof(wbGewebeTransglutaminaseAntikoerperIgA);
        internal const string wbGewebeTransglutaminaseAntikoerperIgAKurz = nameof(wbGewebeTransglutaminaseAntikoerperIgAKurz);
        internal const string wbGliaIgAAntikoerper = nameof(wbGliaIgAAntikoerper);
        internal const string wbGliaIgGAntikoerper = nameof(wbGliaIgGAntikoerper);
        internal const string wbGlutamatDecarboxylaseAntikoerper = nameof(wbGlutamatDecarboxylaseAntikoerper);
        internal const string wbGlutamatDecarboxylaseAntikoerperKurz = nameof(wbGlutamatDecarboxylaseAntikoerperKurz);
        internal const string wbGlutamatPyruvatTransaminase = nameof(wbGlutamatPyruvatTransaminase);
        internal const string wbGlutamatPyruvatTransaminaseAlaninAminotransferaseKurz = nameof(wbGlutamatPyruvatTransaminaseAlaninAminotransferaseKurz);
        internal const string wbHypoglykaemienKoma = nameof(wbHypoglykaemienKoma);
        internal const string wbHypoglykaemienSchwer = nameof(wbHypoglykaemienSchwer);
        /// <summary>
        /// The Anzahl keys stand beside their base keys, such as wbHypoglykaemienSchwer, as
        /// separate strings; a name that extends another is still an independent constant.
        /// </summary>
        internal const string wbHypoglykaemienSchwerAnzahl = nameof(wbHypoglykaemienSchwerAnzahl);
        internal const string wbHypoglykaemienSchwerKoma = nameof(wbHypoglykaemienSchwerKoma);
        internal const string wbHypoglykaemienSchwerKomaAnzahl = nameof(wbHypoglykaemienSchwerKomaAnzahl);
        /// <summary>
        /// An abbreviation used as the whole name follows the same rule: its value is the text
        /// "wbIAA".
        /// </summary>
        internal const string wbIAA = nameof(wbIAA);
        internal const string wbInselzellAntikoerper = nameof(wbInselzellAntikoerper);
        internal const string wbInselzellAntikoerperKurz = nameof(wbInselzellAntikoerperKurz);
        internal const string wbInsulinAntikoerper = nameof(wbInsulinAntikoerper);
        internal const string wbKommentarFuerBriefe = nameof(wbKommentarFuerBriefe);
        internal const string wbKuhmilchAntikoerper = nameof(wbKuhmilchAntikoerper);
        internal const string wbMeldungDatumEntfernungAufnahme = nameof(wbMeldungDatumEntfernungAufnahme);
        internal const string wbMeldungGewicht = nameof(wbMeldungGewicht);
        internal const string wbMeldungNachfrageAnzahl = nameof(wbMeldungNachfrageAnzahl);
        internal const string wbMeldungNachfrageAnzahlGabes = nameof(wbMeldungNachfrageAnzahlGabes);
        internal const string wbMeldungNachfrageAnzahlHatte = nameof(wbMeldungNachfrageAnzahlHatte);
        internal const string wbMeldungWarnungVergleichAnzahlFalsch = nameof(wbMeldungWarnungVergleichAnzahlFalsch);
        internal const string wbNebennierenrindeAntikoerper = nameof(wbNebennierenrindeAntikoerper);
        internal const string wbPsychologischePsychiatrischeMitbetreuung = nameof(wbPsychologischePsychiatrischeMitbetreuung);
        internal const string wbTSHRezeptorAntikoerper = nameof(wbTSHRezeptorAntikoerper);
        internal const string wbTSHRezeptorAntikoerperKurz = nameof(wbTSHRezeptorAntikoerperKurz);
        internal const string wbThrombozyten = nameof(wbThrombozyten);
        internal const string wbThyreoglobulinAntikoerper = nameof(wbThyreoglobulinAntikoerper);
        internal const string wbThyreoglobulinAntikoerperKurz = nameof(wbThyreoglobulinAntikoerperKurz);
        internal const string wbThyreoperoxidaseKurz = nameof(wbThyreoperoxidaseKurz);
        internal const string wbTyrosinPhosphataseAntikoerper = nameof(wbTyrosinPhosphataseAntikoerper);
        internal const string wbWarnung = nameof(wbWarnung);
        internal const string wbZinktransporter8Antikoerper = nameof(wbZinktransporter8Antikoerper);
        /// <summary>
        /// This pair is marked the other way round: the longer variant carries the Lang suffix, and
        /// the unsuffixed wbZinktransporter8Antikoerper is its partner.
        /// </summary>
        internal const string wbZinktransporter8AntikoerperLang = nameof(wbZinktransporter8AntikoerperLang);
    }
}
