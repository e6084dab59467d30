namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Hintergrund
{
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Daten.Allgemein.BasisKlassen;
    using QuaroVio.Daten.Datenzugriff;
    using QuaroVio.Konstanten;
    using System.Runtime.Serialization;

    /// <summary>
    /// Ein Feld (Benutzerelement), das im Hintergrund gesetzt wird; die Felder stehen in der
    /// Systemtabelle Hintergrund
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    public class Hintergrund : BasisDaten
    {
        private const string BEZEICHNUNGXMLALIAS = "hintergrund";

        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten(Tabellenschluessel.SCHLUESSELTABELLESYSTEMHINTERGRUND);

        private int _schluesselFeld;

        /// <summary>
        /// Schlüssel des Feldes (Benutzerelement, wie im Kontextmenü)
        /// </summary>
        [DataMember(Name = "schluesselfeld", Order = 1)]
        public int schluesselFeld
        {
            get { return _schluesselFeld; }
            set { _schluesselFeld = value; }
        }

        public Hintergrund()
        {
        }

        public Hintergrund(int schluessel)
        {
            schluesselFeld = schluessel;
        }

        /// <summary>
        /// Lädt die im Hintergrund gesetzten Felder
        /// </summary>
        public static HintergrundListe ladeFelderHintergrund()
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<HintergrundListe, Hintergrund>(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle);
        }

        /// <summary>
        /// Speichert ein Feld (hinzugefügt oder entfernt) über die Prozedur für die Hintergrundfelder
        /// </summary>
        public static void speichereFeld(Hintergrund feld)
        {
            speichereFelder(new HintergrundListe() { feld });
        }

        /// <summary>
        /// Speichert die ganze Liste der Hintergrundfelder
        /// </summary>
        public static void speichereFelder(HintergrundListe felder)
        {
            DatenbehaelterUntersuchungsdaten.speichereDatensatzSystem<HintergrundListe, Hintergrund>(felder, FoxProAuswahlKriterien.BEZEICHNUNGPROZEDURSPEICHERNHINTERGRUND, BEZEICHNUNGXMLALIAS);
        }
    }
}
