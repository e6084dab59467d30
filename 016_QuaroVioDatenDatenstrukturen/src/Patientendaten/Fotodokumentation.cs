/*
 * Holds one photo of a patient examination, with its database row and its image file on the
 * server. Each property setter raises a change notice through HinweisEigenschaftGeaendert. Saving
 * writes the row through the data containers first, then uploads the image file. If the file name
 * changed, the old server file is then deleted. Server paths are built from the facility signature
 * in the application properties, and failed loads clear FotoPfad so the record no longer points at
 * a missing file.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Windows;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Fenster;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.SystemDateien;
using QuaroVio.Allgemein.Funktionen.UmwandlungenBasis;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.Allgemein;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Schluessel;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Eingabebereiche;
using QuaroVio.Daten.Funktionen;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Service_Reference;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The contract name and the empty namespace, together with the DataMember names below, decide
    /// how rows from the data layer map onto this type, so renaming them breaks loading and saving.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(FotodokumentationListe))]
    [Vektor("vktPolaroid ")]
    [Woerterbucheintrag("wbFotodokumentation")]
    public class Fotodokumentation : BasisUntersuchungsdatenPatient
    {
        #region Membervariable

        /// <summary>
        /// Index of the image chosen in the UI; nothing in this type reads it.
        /// </summary>
        private int _gewaehltesBildIndex = 0;
        /// <summary>
        /// Local path of the image file the user picked. It starts as an empty string, not null,
        /// which matters for LadeUndSetzeFoto.
        /// </summary>
        private string _gewaehltesBildPfad = string.Empty;
        /// <summary>
        /// Full server target for the upload, read as it stands by speichereDatensatz and set by
        /// SpeichereFotodokumentationImport.
        /// </summary>
        private string _pfadFotodateiServer = string.Empty;
        /// <summary>
        /// File name the record had before an edit; speichereDatensatz deletes that server file
        /// when it differs from FotoPfad.
        /// </summary>
        private string _fotoPfadAlt = string.Empty;
        /// <summary>
        /// Loaded once from the language files when the type initializes, then shared by every
        /// load, delete and ID call.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblFotodokumentation");
        public static string ProzedurDatenLaden = "datenzugriff";
        private int _idFoto;
        private AuflistungenFotodokumentation.ArtFoto _fotoArt;
        private string _fotoPfad;
        private string _fotoName;
        private string _fotoBemerkung;
        private FotodateiBasis _bildFoto;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Key of the photo within the patient and date; ladeDatensatz(int) treats values of 0 or
        /// less as no photo.
        /// </summary>
        [DataMember(Name = "foto_id")]
        [Woerterbucheintrag("wbFotodokumentationnummer")]
        public int IDFoto
        {
            get { return _idFoto; }
            set
            {
                _idFoto = value;
                HinweisEigenschaftGeaendert("IDFoto");
            }
        }


        [DataMember(Name = "art")]
        [Woerterbucheintrag("wbFotodokumentation", "wbArt", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public AuflistungenFotodokumentation.ArtFoto FotoArt
        {
            get { return _fotoArt; }
            set
            {
                _fotoArt = value;
                HinweisEigenschaftGeaendert("FotoArt");
            }
        }


        /// <summary>
        /// File name relative to the signature folder on the server, not a full path;
        /// ermittlePfadFotodateiServer adds the folder in front.
        /// </summary>
        [DataMember(Name = "foto_pfad")]
        [Woerterbucheintrag("wbFotodokumentation", "wbPfad", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string FotoPfad
        {
            get { return _fotoPfad; }
            set
            {
                _fotoPfad = value;
                HinweisEigenschaftGeaendert("FotoPfad");
            }
        }


        [DataMember(Name = "foto_name")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbFotodokumentation", "wbBezeichnung", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string FotoName
        {
            get { return _fotoName; }
            set
            {
                _fotoName = value;
                HinweisEigenschaftGeaendert("FotoName");
            }
        }

        [DataMember(Name = "bemerkung")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbFotodokumentation", "wbBemerkung", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung()]
        public string FotoBemerkung
        {
            get { return _fotoBemerkung; }
            set
            {
                _fotoBemerkung = value;
                HinweisEigenschaftGeaendert("FotoBemerkung");
            }
        }

        /// <summary>
        /// Decoded image content; it is filled either from the local file or from the server.
        /// </summary>
        public FotodateiBasis BildFoto
        {
            get { return _bildFoto; }
            set
            {
                _bildFoto = value;
                HinweisEigenschaftGeaendert("BildFoto");
            }
        }

        public string GewaehltesBildPfad
        {
            get { return _gewaehltesBildPfad; }
            set
            {
                _gewaehltesBildPfad = value;
                HinweisEigenschaftGeaendert("GewaehltesBildPfad");
            }
        }

        public string PfadFotodateiServer
        {
            get { return _pfadFotodateiServer; }
            set
            {
                _pfadFotodateiServer = value;
                HinweisEigenschaftGeaendert("PfadFotodateiServer");
            }
        }

        public string FotoPfadAlt
        {
            get { return _fotoPfadAlt; }
            set
            {
                _fotoPfadAlt = value;
                HinweisEigenschaftGeaendert("FotoPfadAlt");
            }
        }

        [KopierenNichtErlaubt]
        public string BemerkungErsteZeile => KuerzeText(FotoBemerkung);

        #endregion

        #region ISpeicherbareDaten Mitglieder

        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => true;

        #endregion

        #region IDatensatz Mitglieder

        /// <summary>
        /// Photo ID that marks a record with no stored photo; it matches the idFoto &gt; 0 check in
        /// ladeDatensatz.
        /// </summary>
        public const int LEEREFOTOID = 0;

        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        #endregion

        #region Konstruktoren

        public Fotodokumentation() { }

        /// <summary>
        /// Sets only the patient number and examination date that identify the examination; the
        /// photo fields stay unset.
        /// </summary>
        public Fotodokumentation(int patNum, DateTime untersdat)
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Chooses between saving and deleting from the alsGeloeschtMarkiert flag. Any exception is
        /// reported here and turned into false, so callers only get a success flag.
        /// </summary>
        public bool SpeichereLoescheFotodokumentation()
        {
            bool erfolgreich = true;
            try
            {
                if (alsGeloeschtMarkiert == false)
                {
                    speichereDatensatz(this);
                }
                else
                {
                    loescheFotodokumentation();
                }
            }
            catch (Exception ex)
            {
                erfolgreich = false;
                Fehlermeldungen.meldungTyp(ex, GetType());
            }
            return erfolgreich;
        }


        /// <summary>
        /// Saves the row and then uploads the current BildFoto stream, so BildFoto must be set
        /// before the call.
        /// </summary>
        public void SpeichereFotodokumentationImport(string pfad)
        {

            DatenbehaelterUntersuchungsdaten.speichereDatensatz<FotodokumentationListe, Fotodokumentation>(
                this, string.Empty, "speicherefotodokumentation", IDFoto.ToString());

            // This combined path, such as base + "import" + "a.jpg", only appears in error
            // messages. The upload goes to PfadFotodateiServer, which is base + "a.jpg" without
            // the pfad part.
            var pfadFotodateiServer = Path.Combine(holePfadFotosServer(false), pfad, FotoPfad);
            PfadFotodateiServer = ermittlePfadFotodateiServer(FotoPfad);
            var speicherstrom = BildFoto.HoleStreamSource();
            speichereFotoStreamAufServer(pfadFotodateiServer, PfadFotodateiServer, speicherstrom);
        }

        #region loescheDatensätze
        /// <summary>
        /// Deletes the row first and then the server file named by FotoPfad; a failed file delete
        /// is shown but does not bring the row back.
        /// </summary>
        public void loescheFotodokumentation()
        {
            loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patnummer, untersuchungsdatum, "loeschefotodokumentation", IDFoto.ToString());
            loescheFotoVonServer(FotoPfad);
        }

        #endregion

        /// <summary>
        /// Reads the report dictionary entry from the attribute on the FotoArt enum value, or
        /// returns an empty string if that value has no such attribute.
        /// </summary>
        public string holeBezeichnungBildBerichte()
        {
            string bImageEintragBericht = string.Empty;
            QuaroVio.Allgemein.AttributKlassen.Fotodokumentation.WoerterbucheintragFotoBerichtAttribute woerterbucheintragBerichtBildAttribute =
                SprachDateien.ladeAttribut<
                    AuflistungenFotodokumentation.ArtFoto,
                    QuaroVio.Allgemein.AttributKlassen.Fotodokumentation.WoerterbucheintragFotoBerichtAttribute>(FotoArt);
            if (woerterbucheintragBerichtBildAttribute != null)
            {
                bImageEintragBericht = woerterbucheintragBerichtBildAttribute.eintragWoerterbuch;
            }
            return bImageEintragBericht;
        }

        public string holeBezeichnungBildDateinamen()
        {
            return SprachDateien.ladeWoerterbuchEintragAusEnum(FotoArt);
        }

        #region Fotos

        /// <summary>
        /// True only when both a local file was picked and a file name is set, for example
        /// "C:\a.jpg" and "a.jpg". Either one empty means nothing is uploaded on save.
        /// </summary>
        public bool WurdeBilddateiGeandert()
        {
            return (!string.IsNullOrEmpty(GewaehltesBildPfad) && !string.IsNullOrEmpty((FotoPfad)));
        }

        public void LadeUndSetzeFoto()
        {
            // GewaehltesBildPfad starts as an empty string, so the server branch runs only after
            // the property has been set to null explicitly.
            if (GewaehltesBildPfad != null)  // Bild wurde vom Client selbst geladen
            {
                LadeUndSetzeFotoClient();
            }
            else
            {
                string fehlerMeldung = SetzeFotoVonServer(string.Empty);
                if(!string.IsNullOrEmpty(fehlerMeldung)) {
                    MeldungFehler.meldung(fehlerMeldung);
                }
            }
        }

        /// <summary>
        /// Loads from the server only when no image is held yet, so repeated calls do not reload or
        /// replace an image already loaded.
        /// </summary>
        public void LadeBildvorschau()
        {
            if (BildFoto == null)
            {
                string fehlerMeldung = SetzeFotoVonServer(string.Empty);
                if (!string.IsNullOrEmpty(fehlerMeldung))
                {
                    MeldungFehler.meldung(fehlerMeldung);
                }
            }
        }

        public void LadeUndSetzeFotoClient()
        {
            BildFoto = ladeFotodateiClient();
        }

        /// <summary>
        /// Prefixes FotoPfad with pfad only when FotoPfad is non-empty; with an empty pfad,
        /// Path.Combine returns FotoPfad unchanged. BildFoto is replaced only on success, so a
        /// failed load keeps the old image and returns the message.
        /// </summary>
        public string SetzeFotoVonServer(string pfad)
        {
            var dateipfad = FotoPfad;
            if (string.IsNullOrEmpty(dateipfad) == false)
            {
                dateipfad = Path.Combine(pfad, FotoPfad);
            }

            Tuple<FotodateiBasis, string> ergebnis = ladeFotoVonServer(dateipfad);

            FotodateiBasis bildinhalt = ergebnis.Item1;
            string fehlerMeldung = ergebnis.Item2;
            if (bildinhalt != null)
            {
                BildFoto = bildinhalt;
            }
            return fehlerMeldung;
        }

        /// <summary>
        /// Returns (null, "") without a server call when the name is empty. A null stream or an
        /// exception gives a message instead, and also clears FotoPfad.
        /// </summary>
        private Tuple<FotodateiBasis, string> ladeFotoVonServer(string dateiName)
        {
            FotodateiBasis bildinhalt = null;
            var fehlerMeldung = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(dateiName) == false)
                {
                    // The server base folder is added here, so callers pass the name relative to
                    // the signature folder.
                    using (MemoryStream speicherstrom = ServerStatisch.funktionenClient.ladeDatei(ermittlePfadFotodateiServer(dateiName)))
                    {
                        if (speicherstrom != null)
                        {
                            speicherstrom.Seek(0, SeekOrigin.Begin);
                            bildinhalt = new FotodateiBasis(speicherstrom);
                            speicherstrom.Close();
                            speicherstrom.Dispose();
                        }
                        else
                        {
                            fehlerMeldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiLaden", dateiName);
                            FotoPfad = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                fehlerMeldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiLaden", dateiName);
                FotoPfad = string.Empty;
                bildinhalt = null;
            }
            return new Tuple<FotodateiBasis, string>(bildinhalt, fehlerMeldung);
        }

        /// <summary>
        /// Copies the file into memory so the file handle is closed before the image is built. On
        /// failure the result is the empty FotodateiBasis from the start, never null.
        /// </summary>
        public FotodateiBasis ladeFotodateiClient()
        {
            var dateiPfad = GewaehltesBildPfad;
            var fotodateiBasis = new FotodateiBasis();

            try
            {
                // A missing file shows the message and clears FotoPfad; the FileStream below then
                // throws and the catch handles it.
                if (!File.Exists(dateiPfad))
                {
                    behandleFehlerDateiLaden(dateiPfad);
                }

                MemoryStream speicher = new MemoryStream();

                using (FileStream fsSource = new FileStream(dateiPfad, FileMode.Open, FileAccess.Read))
                {
                    fsSource.CopyTo(speicher);
                }
                speicher.Seek(0, SeekOrigin.Begin);
                fotodateiBasis = new FotodateiBasis(speicher);
                speicher.Close();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                behandleFehlerDateiLaden(dateiPfad);
            }
            return fotodateiBasis;
        }

        /// <summary>
        /// Clearing FotoPfad makes WurdeBilddateiGeandert and IstFotoVorhanden false, so a file
        /// that failed to load is not uploaded or treated as present.
        /// </summary>
        private void behandleFehlerDateiLaden(string dateiPfad)
        {
            MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiLaden", dateiPfad));
            FotoPfad = string.Empty;
        }

        /// <summary>
        /// Streams the local file straight to the server path. Errors are shown and not rethrown,
        /// so speichereDatensatz goes on even if the upload fails.
        /// </summary>
        private void speichereFotoClientAufServer(string pfadGewaehltesFoto, string dateiPfadServer)
        {
            try
            {
                using (FileStream fsSource = new FileStream(pfadGewaehltesFoto, FileMode.Open, FileAccess.Read))
                {
                    ServerStatisch.funktionenClient.speicherDatei(dateiPfadServer, fsSource);
                }
            }
            catch (IOException ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSpeichern", pfadGewaehltesFoto));
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSpeichern", pfadGewaehltesFoto));
            }
        }


        /// <summary>
        /// Rewinds the stream before sending, because it may already have been read to its end. A
        /// null stream is skipped silently.
        /// </summary>
        private void speichereFotoStreamAufServer(string pfadGewaehltesFoto, string dateiPfadServer, MemoryStream speicherstrom)
        {
            try
            {
                if (speicherstrom != null)
                {
                    speicherstrom.Seek(0, SeekOrigin.Begin);
                    ServerStatisch.funktionenClient.speicherDatei(dateiPfadServer, speicherstrom);
                }
            }
            catch (IOException ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSpeichern", pfadGewaehltesFoto));
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSpeichern", pfadGewaehltesFoto));
            }
        }

        /// <summary>
        /// An empty path returns at once, so a record without a file, or without a previous name,
        /// never calls the server.
        /// </summary>
        public void loescheFotoVonServer(string dateiPfad)
        {
            if (string.IsNullOrEmpty(dateiPfad))
            {
                return;
            }
            // When the file of the current image is deleted, the image is disposed first, so it
            // cannot be used after the delete, even if the delete fails.
            if (dateiPfad == FotoPfad)
            {
                setzeStreamSourceZurueck();
            }

            var pfadFotodateiServer = ermittlePfadFotodateiServer(dateiPfad);

            try
            {
                ServerStatisch.funktionenClient.loescheDatei(pfadFotodateiServer);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiLoeschen", dateiPfad));
            }
        }

        /// <summary>
        /// Joins the signature folder with the file name, without the fotos subfolder.
        /// </summary>
        public string ermittlePfadFotodateiServer(string dateiName)
        {
            return Path.Combine(holePfadFotosServer(false), dateiName);
        }

        /// <summary>
        /// The signature must already be stored in the application properties under
        /// signaturEinrichtung. For a signature folder "S1" the result is "Datenbank\Daten\S1", or
        /// "Datenbank\Daten\S1\fotos\" when mitUnterordner is true.
        /// </summary>
        public string holePfadFotosServer(bool mitUnterordner)
        {
            Signatur praxisSchluessel = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

            var pfadSignatur = Path.Combine("Datenbank\\Daten", praxisSchluessel.HoleOrdnerSignatur());
            if (mitUnterordner)
            {
                pfadSignatur = Path.Combine(pfadSignatur, "fotos\\");
            }
            return pfadSignatur;
        }

        /// <summary>
        /// Disposes the image but keeps the reference, so BildFoto stays non-null after this call.
        /// Dispose errors are shown to the user instead of being thrown.
        /// </summary>
        public void setzeStreamSourceZurueck()
        {
            try
            {
                if (BildFoto != null)
                {
                    BildFoto.Dispose();

                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Needs both image content and a file name; an image with a cleared FotoPfad does not
        /// count.
        /// </summary>
        public bool IstFotoVorhanden()
        {
            return BildFoto != null && !string.IsNullOrEmpty(FotoPfad);
        }

        #endregion

        #region Methoden (geerbt)

        protected override void setzeStandardwerte()
        {

        }

        public override bool pruefeObEigenschaftBefuellt(BasisEingabe tmpBasisEingabe, PropertyInfo eigenschaft)
        {
            return base.pruefeObEigenschaftBefuellt(tmpBasisEingabe, eigenschaft);
        }

        #endregion

        #region Methoden (statisch)

        #region DatenbehaelterUntersuchungsdaten
        /// <summary>
        /// Loads the record for the patient key, date and facility signature through the shared
        /// examination data container.
        /// </summary>
        public static Fotodokumentation ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<FotodokumentationListe, Fotodokumentation>(
                stamm, datum, signatur);
        }

        #endregion

        #region DatenbehaelterDBF

        /// <summary>
        /// IDs of 0 or less return null without a database call; otherwise the query is filtered by
        /// the ID.
        /// </summary>
        public static Fotodokumentation ladeDatensatz(int idFoto)
        {
            Fotodokumentation rueckgabe = null;
            if (idFoto > 0)
            {
                var behaelter = new DatenbehaelterDBF<FotodokumentationListe, Fotodokumentation>
                {
                    vfpFunktion = "ladefotodokumentation",
                    xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                    datenFilter = idFoto.ToString(),
                };

                rueckgabe = behaelter.ladeDatensatz();
            }
            return rueckgabe;
        }

        /// <summary>
        /// Copies each examination date into datumOriginal, so a later change of untersuchungsdatum
        /// can still be compared with the stored date, as enthaeltDaten does.
        /// </summary>
        public static FotodokumentationListe LadeListeFotodokumentation(int patNum, DateTime datum)
        {
            
            FotodokumentationListe fotodokuListe = DatenbehaelterUntersuchungsdaten.ladeDatensatzListe<FotodokumentationListe, Fotodokumentation>(patNum, datum);
            if (fotodokuListe != null)
            {
                foreach(Fotodokumentation fotodoku in  fotodokuListe)
                {
                    fotodoku.datumOriginal = fotodoku.untersuchungsdatum;
                }
            }
            return fotodokuListe;
        }

        public static FotodokumentationListe LadeListe(int patnummer)
        {
            return LadeListe(patnummer, string.Empty);
        }

        /// <summary>
        /// Loads every photo row of the patient, across all dates, from the given database
        /// directory.
        /// </summary>
        public static FotodokumentationListe LadeListe(int patnummer, string pfadDatenbank)
        {
            var behaelter = new DatenbehaelterDBF<FotodokumentationListe, Fotodokumentation>
            {
                patient = patnummer,
                tabelle = _bezeichnungTabelle,
                verzeichnis = pfadDatenbank,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                vfpFunktion = "datenzugriff"
            };

            return behaelter.ladeListe();
        }

        #endregion


        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {

            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<FotodokumentationListe, Fotodokumentation>(patNum, datum);

        }

        /// <summary>
        /// Loads all photos of the patient and date, then stops at the first one whose FotoArt
        /// matches; an empty or null list gives false.
        /// </summary>
        public static bool IstFotodokumentationInDatenbankVorhanden(int patNum, DateTime datum, AuflistungenFotodokumentation.ArtFoto artFoto)
        {
            FotodokumentationListe fotodokuListe = LadeListeFotodokumentation(patNum, datum);
            if (fotodokuListe != null)
            {
                foreach (Fotodokumentation fotodoku in fotodokuListe)
                {
                    if (fotodoku.FotoArt == artFoto)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A null record is ignored. The row is written first, then the picked file goes to
        /// PfadFotodateiServer, which this method reads but does not compute.
        /// </summary>
        public static void speichereDatensatz(Fotodokumentation fotodokumentation)
        {
            if (fotodokumentation != null)
            {
                DatenbehaelterUntersuchungsdaten.speichereDatensatz<FotodokumentationListe, Fotodokumentation>(
                    fotodokumentation, string.Empty, "speicherefotodokumentation", fotodokumentation.IDFoto.ToString());

                if (fotodokumentation.WurdeBilddateiGeandert())
                {
                    fotodokumentation.speichereFotoClientAufServer(fotodokumentation.GewaehltesBildPfad,
                        fotodokumentation.PfadFotodateiServer); 
                    // es muss auch überprüft werden, ob sich der Name geändert hat. Falls ja, muss die alte
                    // Datei gelöscht werden, sonst liegen auf dem Server evtl. Dateileichen
                    if (fotodokumentation.FotoPfadAlt != fotodokumentation.FotoPfad)
                    {
                        // Runs only after a new file was uploaded. With an empty FotoPfadAlt,
                        // loescheFotoVonServer returns at once.
                        fotodokumentation.loescheFotoVonServer(fotodokumentation.FotoPfadAlt);
                    }
                }

            }
        }

        public static void aendereUntersuchungsdatum(Fotodokumentation datensatz)
        {
        }


        public static void passeUntersuchungsdatumAn(Makroangiopathie makroangiopathie)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<MakroangiopathieListe, Makroangiopathie>(
                makroangiopathie, _bezeichnungTabelle);
        }

        /// <summary>
        /// The list is loaded before the rows are deleted, because the file names can no longer be
        /// read from the database afterward. The empty filter deletes every photo row of that
        /// patient and date.
        /// </summary>
        public static void LoescheFotodokumentation(int patNum, DateTime datum)
        {
            FotodokumentationListe fotodokuListe = LadeListeFotodokumentation(patNum, datum);
            loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patNum, datum, "loeschefotodokumentation", string.Empty);

            if (fotodokuListe != null)
            {
                foreach( var fotodoku in fotodokuListe)
                {
                    fotodoku.loescheFotoVonServer(fotodoku.FotoPfad);
                }
            }

        }


        /// <summary>
        /// Draws the next foto_id from the table through the "maxfoto" counter.
        /// </summary>
        public static int HoleNeueFotoID()
        {
            return BasisEingabe.holeNeueID(_bezeichnungTabelle, "maxfoto", "foto_id");
        }

        /// <summary>
        /// Hands an ID back through the same "maxfoto" counter.
        /// </summary>
        public static void SetzeFotoIDZurueck(int fotoID)
        {
            BasisEingabe.setzeIDZurueck(fotoID, "maxfoto");
        }


        /// <summary>
        /// Looks up the stored date datumOriginal rather than untersuchungsdatum, so a record whose
        /// date was edited is still found under its saved date.
        /// </summary>
        public static bool enthaeltDaten(Fotodokumentation fotodoku, AuflistungenFotodokumentation.ArtFoto artFoto)
        {
            return IstFotodokumentationInDatenbankVorhanden(fotodoku.patnummer, fotodoku.datumOriginal, artFoto);
        }

        #region Funktionen zum Vergleichen und Verarbeiten

        /// <summary>
        /// Builds a filter that matches a photo with an image and the same examination date, and
        /// then either the same file name or identical image content. Records without BildFoto
        /// never match.
        /// </summary>
        public static Func<Fotodokumentation, bool> VergleicheFotodokumentation(Fotodokumentation fotodokumentationVergleich)
        {
            return delegate (Fotodokumentation x)
            {
                return x.BildFoto != null && x.untersuchungsdatum == fotodokumentationVergleich.untersuchungsdatum && (x.FotoPfad == fotodokumentationVergleich.FotoPfad || x.BildFoto.SindBilderIdentisch(fotodokumentationVergleich.BildFoto));
            };
        }
        #endregion

        #endregion
    }
}
