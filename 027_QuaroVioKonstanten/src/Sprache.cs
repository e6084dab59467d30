using static QuaroVio.Konstanten.SatzZeichenKetten;

namespace QuaroVio.Konstanten
{
    //alles rund um die Sprache: Sprachcodes, Platzhalter, usw.
    public static class Sprache
    {
        /// <summary>
        /// der Platzhalter fuer die Logeintraege die nicht eingedeutscht werden duerfen
        /// </summary>
        public const string PLATZHALTERSPRACHE = "#<?>#";

        /// <summary>
        /// This is only a prefix, so it matches both de-DE and de-AT when a culture name is
        /// compared by its start.
        /// </summary>
        public const string KUERZELSPRACHEDEUTSCH = "de-";
        /// <summary>
        /// These are full culture names in language-region form. They must keep that form so that
        /// culture lookups accept them.
        /// </summary>
        public const string KUERZELSPRACHEDEUTSCHDEUTSCHLAND = "de-DE";
        public const string KUERZELSPRACHEDEUTSCHOESTERREICH = "de-AT";
        public const string KUERZELSPRACHEENGLISCHGROSSBRITANNIEN = "en-GB";
        public const string KUERZELSPRACHEFRANZOESISCHFRANKREICH = "fr-FR";
        public const string KUERZELSPRACHESPANISCHSPANIEN = "es-ES";
        public const string KUERZELSPRACHEPORTUGIESISCHPORTUGAL = "pt-PT";
        public const string KUERZELSPRACHEPOLNISCHPOLEN = "pl-PL";
        public const string KUERZELSPRACHELITAUISCHLITAUEN = "lt-LT";
        public const string KUERZELSPRACHEGRIECHISCHGRIECHENLAND = "el-GR";
    }
}
