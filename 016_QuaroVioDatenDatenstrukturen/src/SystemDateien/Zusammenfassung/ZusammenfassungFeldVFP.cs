using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.PflegeInterfaces;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using QuaroVio.Daten.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    /// <summary>
    /// Klasse für die Zusammenfassungsfelder, die im Profil hinterlegt sind (vfpzusfelder).
    /// </summary>
    [DataContract(Namespace = "", Name = BEZEICHNUNGXMLALIAS)]
    public class ZusammenfassungFeldVFP : BasisEingabe
    {
        /// <summary>
        /// Bezeichner
        /// </summary>
        public const string BEZEICHNUNGXMLALIAS = "vfpzusfelder";

        /// <summary>
        /// Breite der Spalte des Trenners (im Profil)
        /// </summary>
        public const int BREITESPALTETRENNER = 3;

        /// <summary>
        /// Einzelwerte der Zusammenfassung.
        /// </summary>
        private ZusammenfassungFeldXML _zusammenfassungFeld;

        /// <summary>
        /// Zuordnung des Feldes auf das Profil.
        /// </summary>
        private int _profilID;

        /// <summary>
        /// Zuordnung, ob es sich um einen Trenner handelt.
        /// </summary>
        private bool _trenner;

        /// <summary>
        /// Position des Feldes in der Zusammenfassung.
        /// </summary>
        private int _position;

        /// <summary>
        /// Anzeigebezeichnung.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemZusammenfassungFelder");

        /// <summary>
        /// Anzeigename, wird aus den <see cref="ZusammenfassungFeldXML"/> ermittelt.
        /// </summary>
        [DataMember(Name = "schluessel")]
        public int zusammenfassungSchluessel
        {
            get
            {
                // Serialized as "schluessel": the selected field object is stored by its key and
                // resolved back when read.
                return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSchluessel(this.zusammenfassungFeld);
            }
            set
            {
                this.zusammenfassungFeld = ZusammenfassungFeldXML.holeOption(value);
            }
        }

        /// <summary>
        /// Ausgewählte Kategorie.
        /// </summary>
        public ZusammenfassungFeldXML zusammenfassungFeld
        {
            get { return _zusammenfassungFeld; }
            set
            {
                _zusammenfassungFeld = value;
                this.HinweisEigenschaftGeaendert("zusammenfassungFeld");
            }
        }

        /// <summary>
        /// Wert der Profil-ID.
        /// </summary>
        [DataMember(Name = "id_profil")]
        public int profilID
        {
            get { return _profilID; }
            set
            {
                _profilID = value;
                this.HinweisEigenschaftGeaendert("profilID");
            }
        }

        /// <summary>
        /// Anzeige, ob das Feld ein Trenner ist.
        /// </summary>
        [DataMember(Name = "trenner")]
        [VomBenutzerAenderbar]
        public bool trenner
        {
            get { return _trenner; }
            set
            {
                _trenner = value;
                this.HinweisEigenschaftGeaendert("trenner");
            }
        }

        /// <summary>
        /// Anzeige, wo das Feld in der Liste sich befindet.
        /// </summary>
        [DataMember(Name = "position")]
        [VomBenutzerAenderbar]
        public int position
        {
            get { return _position; }
            set
            {
                _position = value;
                this.HinweisEigenschaftGeaendert("position");
            }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public ZusammenfassungFeldVFP()
        { }

        /// <summary>
        /// Konstruktor der im ersten Mal vorhandenen hinzufügen-Felder.
        /// </summary>
        /// <param name="schluessel">Schlüssel für den Hinzufügen-Platzhalter</param>
        public ZusammenfassungFeldVFP(int schluessel)
        {
            // Goes through the property, so the field definition is loaded from the XML right
            // away.
            this.zusammenfassungSchluessel = schluessel;
        }

        /// <summary>
        /// Ermittelt die gesamte Breite für das Feld (StringFormatierung).
        /// </summary>
        /// <returns>Int für Breite</returns>
        public int ermittleBreite()
        {
            // The profile width of a field includes 3 columns for the separator; for example a
            // field width of 10 gives 13.
            return ZusammenfassungFeldXML.holeBreite(this.zusammenfassungFeld) + BREITESPALTETRENNER;
        }

        /// <summary>
        /// Methode zum Laden der Felder eines Profils.
        /// Aufgrund des Typs wurde die allgemeine Funktion entwickelt.
        /// </summary>
        /// <param name="schluessel">Schlüssel des Profils</param>
        /// <returns>Liste der Felder</returns>
        public static ZusammenfassungFeldVFPListe ladeFelder(int schluessel)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzListeBasisEingabe<ZusammenfassungFeldVFPListe, ZusammenfassungFeldVFP>(schluessel, "id_profil", string.Empty);
        }

        /// <summary>
        /// Methode zum Speichern der Daten eines Profils.
        /// Aufgrund des Typs wurde die allgemeine Funktion entwickelt.
        /// Basisklasse hat keinen Zugriff - dennoch wird verlangt, dass untenstehende Work Around erst in der Funktion
        /// zum Tragen kommt, also gesondert aufgerufen wird.
        /// </summary>
        /// <param name="lstFelder">Felderliste</param>
        /// <param name="idProfil">Schlüssel des Profils</param>
        public static void speichereFelder(ZusammenfassungFeldVFPListe lstFelder, int idProfil)
        {
            // Positions and the profile ID are stamped onto every field just before saving, so the
            // stored order follows the current list order.
            lstFelder.setzePositionen();
            lstFelder.setzeProfilID(idProfil);
            DatenbehaelterUntersuchungsdaten.speichereDatensatzOhneDatum<ZusammenfassungFeldVFPListe, ZusammenfassungFeldVFP>(lstFelder, string.Empty, ZusammenfassungFeldVFP.BEZEICHNUNGXMLALIAS, idProfil, "id_profil", "speicherezusammenfassungfelder");
        }

        /// <summary>
        /// Work Around, da kein direkter Zugriff über die Basis Eingabe möglich ist.
        /// </summary>
        /// <param name="zusFeldXML"></param>
        public static implicit operator ZusammenfassungFeldVFP(ZusammenfassungFeldXML zusFeldXML)
        {
            ZusammenfassungFeldVFP zusFeldVFP = new ZusammenfassungFeldVFP();
            if (zusFeldXML == null)
            {
                // A null source yields an empty field without a definition and without
                // validierungErlaubt being set.
                return zusFeldVFP;
            }

            // A field converted from a definition always starts out as a non-separator.
            zusFeldVFP.trenner = false;
            zusFeldVFP.validierungErlaubt = true;
            zusFeldVFP.zusammenfassungFeld = zusFeldXML;
            return zusFeldVFP;
        }
    }
}
