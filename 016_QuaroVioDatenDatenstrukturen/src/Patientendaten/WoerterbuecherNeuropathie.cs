namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Wörterbuchschlüssel für Ergänzungen in Wörterbucheinträgen, wie Neuropathie.cs sie benennt; der Schlüssel ist "wb" vor dem Namen.
    /// </summary>
    internal static class WoerterbuecheintragAttribut
    {
        internal const string innerhalbDesLetztenJahres = "wbInnerhalbDesLetztenJahres";
    }

    /// <summary>
    /// Wörterbuchschlüssel der Krankheitsbilder, wie Neuropathie.cs sie benennt; der Schlüssel ist "wb" vor dem Namen.
    /// </summary>
    internal static class WoerterbuecherKrankheit
    {
        internal const string Neuropathie = "wbNeuropathie";
    }

    /// <summary>
    /// Wörterbuchschlüssel der Neuropathie-Dokumentation, wie Neuropathie.cs sie benennt; der Schlüssel ist "wb" vor dem Namen.
    /// </summary>
    internal static class WoerterbuecherNeuropathie
    {
        internal const string BeinreflexePathologisch = "wbBeinreflexePathologisch";
        internal const string BesserungSymptome = "wbBesserungSymptome";
        internal const string Brennen = "wbBrennen";
        internal const string DysfunktionErektil = "wbDysfunktionErektil";
        internal const string Fuesse = "wbFuesse";
        internal const string Gastroparese = "wbGastroparese";
        internal const string Herzfrequenzvarianzanalyse = "wbHerzfrequenzvarianzanalyse";
        internal const string Kraempfe = "wbKraempfe";
        internal const string Lokalisation = "wbLokalisation";
        internal const string LokalisationAndere = "wbLokalisationAndere";
        internal const string Neuropad = "wbNeuropad";
        internal const string NeuropathieDefizitScoreAchillessehnenreflex = "wbNeuropathieDefizitScoreAchillessehnenreflex";
        internal const string NeuropathieDefizitScoreKurz = "wbNeuropathieDefizitScoreKurz";
        internal const string NeuropathieSymptomScoreExazerbation = "wbNeuropathieSymptomScoreExazerbation";
        internal const string NeuropathieSymptomScoreExazerbationSchlaf = "wbNeuropathieSymptomScoreExazerbationSchlaf";
        internal const string NeuropathieSymptomScoreKurz = "wbNeuropathieSymptomScoreKurz";
        internal const string Paraesthesien = "wbParaesthesien";
        internal const string SchmerzempfindenPathologisch = "wbSchmerzempfindenPathologisch";
        internal const string Schmerzen = "wbSchmerzen";
        internal const string Schwaechegefuehl = "wbSchwaechegefuehl";
        internal const string Schweisstest = "wbSchweisstest";
        internal const string Sensibilitaetsstoerung = "wbSensibilitaetsstoerung";
        internal const string Stimmgabeltest = "wbStimmgabeltest";
        internal const string SymptomeNeurologischWeitere = "wbSymptomeNeurologischWeitere";
        internal const string SymptomeOrthostase = "wbSymptomeOrthostase";
        internal const string Taubheitsgefuehl = "wbTaubheitsgefuehl";
        internal const string Temperaturempfindung = "wbTemperaturempfindung";
        internal const string Unterschenkel = "wbUnterschenkel";
        internal const string VibrationsempfindenPathologisch = "wbVibrationsempfindenPathologisch";
        internal const string Vibrationsempfindung = "wbVibrationsempfindung";
        internal const string Woanders = "wbWoanders";
    }

    /// <summary>
    /// Wörterbuchschlüssel der Werte zu Auswahloptionen, wie Neuropathie.cs sie benennt; der Schlüssel ist "wb" vor dem Namen.
    /// </summary>
    internal static class WoerterbuecherAuswahloptionen
    {
        internal const string Gesamtscore = "wbGesamtscore";
        internal const string Wert = "wbWert";
    }

    /// <summary>
    /// Wörterbuchschlüssel der Überschriften von Meldungen, wie Neuropathie.cs sie benennt; der Schlüssel ist "wb" vor dem Namen.
    /// </summary>
    internal static class WoerterbuchDatenDisplay
    {
        internal const string Datenkonflikt = "wbDatenkonflikt";
    }

    /// <summary>
    /// Schlüssel der Tabellenbezeichnungen, wie Neuropathie.cs sie benennt; der Schlüssel ist der Name.
    /// </summary>
    internal static class WoerterbuchTabellenbezeichnungen
    {
        internal const string tblNeuropathie = "tblNeuropathie";
    }
}
