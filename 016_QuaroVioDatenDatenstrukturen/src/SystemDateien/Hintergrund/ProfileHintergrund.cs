namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Hintergrund
{
    using QuaroVio.Allgemein.Auflistungen;
    using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
    using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
    using QuaroVio.Daten.AuswahlOptionen.Klassen.Hintergrund;
    using QuaroVio.Konstanten;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Eingabeprofil des Hintergrundbilds (Versorgungsprogramm); der Schlüssel ist die Nummer des
    /// Profils (AuflistungenHintergrund.Profile), ob es aktiv ist, steht in den Systemeinstellungen
    /// (Diction)
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class ProfileHintergrund : AuswahlOption
    {
        private bool _istAktiv;

        /// <summary>
        /// Profil in den Systemeinstellungen eingeschaltet
        /// </summary>
        public bool istAktiv
        {
            get { return _istAktiv; }
            set { _istAktiv = value; }
        }

        /// <summary>
        /// Lädt alle Profile
        /// </summary>
        public static ProfileHintergrundListe ladeListe()
        {
            return new DatenbehaelterXml<ProfileHintergrundListe, ProfileHintergrund>
            {
                xmlDatei = XmlDateiNamen.HINTERGRUNDPROFILE
            }.ladeListe();
        }

        /// <summary>
        /// Lädt ein Profil über seinen Speicherwert
        /// </summary>
        public static ProfileHintergrund holeOption(string speicherWert)
        {
            return new DatenbehaelterXml<ProfileHintergrundListe, ProfileHintergrund>
            {
                xmlDatei = XmlDateiNamen.HINTERGRUNDPROFILE,
                predictorElement = x => x.speicherWert == speicherWert
            }.ladeDatensatz();
        }

        /// <summary>
        /// Lädt das Profil und setzt, ob es aktiv ist
        /// </summary>
        public static ProfileHintergrund ladeProfil(AuflistungenHintergrund.Profile profil, bool aktiv)
        {
            ProfileHintergrund ergebnis = new DatenbehaelterXml<ProfileHintergrundListe, ProfileHintergrund>
            {
                xmlDatei = XmlDateiNamen.HINTERGRUNDPROFILE,
                predictorElement = x => x.schluessel == (int)profil
            }.ladeDatensatz();

            if (ergebnis != null)
            {
                ergebnis.istAktiv = aktiv;
            }

            return ergebnis;
        }

        /// <summary>
        /// Das SWEET-Profil gilt nur in einem SWEET-Zentrum
        /// </summary>
        public void aktualisiereProfil(bool istSWEETZentrum)
        {
            if (schluessel == (int)AuflistungenHintergrund.Profile.profilSWEET && !istSWEETZentrum)
            {
                istAktiv = false;
            }
        }

        /// <summary>
        /// Felder (Benutzerelemente) des Profils
        /// </summary>
        internal ProfileHintergrundFelderListe ladeFelder()
        {
            return ProfileHintergrundFelder.ladeListe(schluessel);
        }
    }

    /// <summary>
    /// Liste der Eingabeprofile
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class ProfileHintergrundListe : List<ProfileHintergrund>
    {
        /// <summary>
        /// Gehört das Feld zu einem aktiven Profil?
        /// </summary>
        public bool istFeldInProfil(int schluessel)
        {
            return this.Any(profil => profil.istAktiv && profil.ladeFelder().enthaeltSchluessel(schluessel));
        }

        /// <summary>
        /// Felder der aktiven Profile, die im Vordergrund bleiben
        /// </summary>
        public HintergrundListe holeFelderVordergrund()
        {
            HintergrundListe felder = new HintergrundListe();

            foreach (ProfileHintergrund profil in this.Where(x => x.istAktiv))
            {
                foreach (ProfileHintergrundFelder feld in profil.ladeFelder())
                {
                    if (!felder.enthaeltSchluessel(feld.schluesselFeld))
                    {
                        felder.Add(new Hintergrund(feld.schluesselFeld));
                    }
                }
            }

            return felder;
        }
    }
}
