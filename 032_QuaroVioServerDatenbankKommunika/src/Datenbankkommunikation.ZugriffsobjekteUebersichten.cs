/*
 * Serves the overview lists of the database communication service. Each public method passes only
 * the InformationenDatenbank of its exchange object to the generic LadeListeDatensaetze of a view
 * access object, and returns the resulting DTO list unchanged. Patient-data overviews go through
 * zugriffViewsPatientendaten and system overviews through zugriffViewsSystem. The five type
 * arguments of each call name, in order, the DBO type, the database view class, the DTO type, the
 * database record type and the conversion class. Only the doctor's-letter template list adds an
 * extra per-record action, which it builds from the caller's signature.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Konfiguration;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System;
using QuaroVio.Daten.Datenbank.Datentransfer.Anmeldung;
using QuaroVio.Daten.Datenbank.Datentransfer.Patientendaten.DDGEDOK;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.System;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Datenbank.Kommunikation.Debug;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen.Tabellen.System;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen.Views.Sensordaten;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen.Views.Sensordaten.ohne_bewegung.gruppe_zeit;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen.Views.System;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen.Views.Transfer;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungsUmgebungObjektgeflecht;
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Kommunikation.Views.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Views.System;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Views;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Datenbank.Verwaltung.Datenbankfunktionen;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen.Views.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen.Views.Patientendaten.ddg;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.System;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
    public partial class Datenbankkommunikation : IDatenbankKommunikation
    {
        #region Attribute
        #region Tabellen
        /// <summary>
        /// Table access objects, one per data area (patient data, DDG, system, sensor data). The
        /// field initializers create each one when a Datenbankkommunikation is constructed, and
        /// every call on that instance reuses it.
        /// </summary>
        private DatenbankZugriffLogikPatientendatenTabellen zugriffTabellenPatientendaten = new DatenbankZugriffLogikPatientendatenTabellen();
        private DatenbankZugriffLogikDdgTabellen zugriffTabellenDdg = new DatenbankZugriffLogikDdgTabellen();
        private DatenbankZugriffLogikSystemTabellen zugriffTabellenSystem = new DatenbankZugriffLogikSystemTabellen();
        private DatenbankzugriffLogikSensordatenTabellen zugriffTabellenSensordaten = new DatenbankzugriffLogikSensordatenTabellen();
        #endregion
        #region Views
        /// <summary>
        /// View access objects, created the same way. The overview methods below pick
        /// zugriffViewsPatientendaten or zugriffViewsSystem according to the data area of the view
        /// they read.
        /// </summary>
        private DatenbankzugriffLogikSystemViews zugriffViewsSystem = new DatenbankzugriffLogikSystemViews();
        private DatenbankZugriffLogikPatientendatenViews zugriffViewsPatientendaten = new DatenbankZugriffLogikPatientendatenViews();
        private DatenbankZugriffLogikDdgViews zugriffViewsDdg = new DatenbankZugriffLogikDdgViews();
        #endregion
        #endregion
        #region Views
        /// <summary>
        /// Photo documentation overview. The exchange object contributes only
        /// InformationenDatenbank, so a null argument fails with NullReferenceException before any
        /// database work, as it does in every method here.
        /// </summary>
        public IList<uebersicht_fotosDTO> HoleListeUebersichtFotos(AustauschPsqlFotodokumentation austauschPsql)
        {
            // All five type arguments belong to the uebersicht_fotos view, and the view class
            // comes from the Patientendaten namespace of DatenbankView.
            return zugriffViewsPatientendaten.LadeListeDatensaetze<uebersicht_fotosDBO, Server.Daten.Datenbank.DatenbankView.Patientendaten.DatenbankViewUebersichtFotos, uebersicht_fotosDTO, uebersicht_fotos, DatenumwandlungServerUebersichtFotos>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Cost bearer overview, read from uebersicht_kostentraeger through the patient-data view
        /// access object.
        /// </summary>
        public IList<uebersicht_kostentraegerDTO> HoleListeUebersichtKostentraeger(AustauschPsqlKostentraeger austauschPsql)
        {
            return zugriffViewsPatientendaten.LadeListeDatensaetze<uebersicht_kostentraegerDBO, Server.Daten.Datenbank.DatenbankView.Patientendaten.DatenbankViewUebersichtKostentraeger, uebersicht_kostentraegerDTO, uebersicht_kostentraeger, DatenumwandlungServerUebersichtKostentraeger>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Patient count overview. The records are named uebersicht_pat_zahlen, while the view
        /// class is DatenbankViewUebersichtPatientenzahlen.
        /// </summary>
        public IList<uebersicht_pat_zahlenDTO> HoleListeUebersichtPatientenzahlen(AustauschPsqlPatientenzahlen austauschPsql)
        {
            return zugriffViewsPatientendaten.LadeListeDatensaetze<uebersicht_pat_zahlenDBO, Server.Daten.Datenbank.DatenbankView.Patientendaten.DatenbankViewUebersichtPatientenzahlen, uebersicht_pat_zahlenDTO, uebersicht_pat_zahlen, DatenumwandlungServerUebersichtPatientenzahlen>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Structure quality overview. The record types use the short name uebersicht_struktur,
        /// while the view class is DatenbankViewUebersichtStrukturqualitaet.
        /// </summary>
        public IList<uebersicht_strukturDTO> HoleListeUebersichtStrukturqualitaet(AustauschPsqlStrukturqualitaet austauschPsql)
        {
            return zugriffViewsPatientendaten.LadeListeDatensaetze<uebersicht_strukturDBO, Server.Daten.Datenbank.DatenbankView.Patientendaten.DatenbankViewUebersichtStrukturqualitaet, uebersicht_strukturDTO, uebersicht_struktur, DatenumwandlungServerUebersichtStrukturqualitaet>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Transfer recipients overview, the last patient-data list; the methods that follow read
        /// system views through zugriffViewsSystem.
        /// </summary>
        public IList<uebersicht_transfer_empfaengerDTO> HoleListeUebersichtTransferEmpfaenger(AustauschPsqlTransferEmpfaenger austauschPsql)
        {
            return zugriffViewsPatientendaten.LadeListeDatensaetze<uebersicht_transfer_empfaengerDBO, Server.Daten.Datenbank.DatenbankView.Patientendaten.DatenbankViewUebersichtTransferEmpfaenger, uebersicht_transfer_empfaengerDTO, uebersicht_transfer_empfaenger, DatenumwandlungServerUebersichtTransferEmpfaenger>(austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Own-mask overview, read from uebersicht_em_tabdef. Its view class sits in the System
        /// namespace of DatenbankView, which matches the system access object used here.
        /// </summary>
        public IList<uebersicht_em_tabdefDTO> HoleListeUebersichtEigeneMaske(AustauschPsqlEigeneMaske austauschPsql)
        {
            return zugriffViewsSystem.LadeListeDatensaetze<uebersicht_em_tabdefDBO, Server.Daten.Datenbank.DatenbankView.System.DatenbankViewUebersichtEigeneMaske, uebersicht_em_tabdefDTO, uebersicht_em_tabdef, DatenumwandlungServerUebersichtEigeneMaske>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Unit definition overview; the exchange type is AustauschPsqlEinheitendefinition, while
        /// the records are uebersicht_einheiten.
        /// </summary>
        public IList<uebersicht_einheitenDTO> HoleListeUebersichtEinheiten(AustauschPsqlEinheitendefinition austauschPsql)
        {
            return zugriffViewsSystem.LadeListeDatensaetze<uebersicht_einheitenDBO, Server.Daten.Datenbank.DatenbankView.System.DatenbankViewUebersichtEinheiten, uebersicht_einheitenDTO, uebersicht_einheiten, DatenumwandlungServerUebersichtEinheiten>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// HbA1c normal range overview, backed by the uebersicht_sdshba1c record types.
        /// </summary>
        public IList<uebersicht_sdshba1cDTO> HoleListeUebersichtHbA1cNormalbereich(AustauschPsqlHbA1cNormalbereich austauschPsql)
        {
            return zugriffViewsSystem.LadeListeDatensaetze<uebersicht_sdshba1cDBO, Server.Daten.Datenbank.DatenbankView.System.DatenbankViewUebersichtHbA1cNormalbereich, uebersicht_sdshba1cDTO, uebersicht_sdshba1c, DatenumwandlungServerUebersichtHbA1cNormalbereich>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Login overview built from an AustauschPsqlAnwender exchange object. Its records come
        /// from uebersicht_login and are separate from the anmeldung_login records that
        /// DatenumwandlungServerAnmeldungLogin converts.
        /// </summary>
        public IList<uebersicht_loginDTO> HoleListeUebersichtLogin(AustauschPsqlAnwender austauschPsql)
        {
            return zugriffViewsSystem.LadeListeDatensaetze<uebersicht_loginDBO, Server.Daten.Datenbank.DatenbankView.System.DatenbankViewUebersichtLogin, uebersicht_loginDTO, uebersicht_login, DatenumwandlungServerUebersichtLogin>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Graphic profile overview, with its own exchange, view and converter types.
        /// </summary>
        public IList<uebersicht_profile_grafikDTO> HoleListeUebersichtProfileGrafik(AustauschPsqlGrafikProfil austauschPsql)
        {
            return zugriffViewsSystem.LadeListeDatensaetze<uebersicht_profile_grafikDBO, Server.Daten.Datenbank.DatenbankView.System.DatenbankViewUebersichtProfileGrafik, uebersicht_profile_grafikDTO, uebersicht_profile_grafik, DatenumwandlungServerUebersichtProfileGrafik>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Summary profile overview, following the same system-view pattern.
        /// </summary>
        public IList<uebersicht_profile_zusammenfassungDTO> HoleListeUebersichtProfileZusammenfassung(AustauschPsqlZusammenfassungProfil austauschPsql)
        {
            return zugriffViewsSystem.LadeListeDatensaetze<uebersicht_profile_zusammenfassungDBO, Server.Daten.Datenbank.DatenbankView.System.DatenbankViewUebersichtProfileZusammenfassung, uebersicht_profile_zusammenfassungDTO, uebersicht_profile_zusammenfassung, DatenumwandlungServerUebersichtProfileZusammenfassung>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Serial letter template overview, taken from AustauschPsqlSerienbriefvorlage.
        /// </summary>
        public IList<uebersicht_serienbriefeDTO> HoleListeUebersichtSerienbriefe(AustauschPsqlSerienbriefvorlage austauschPsql)
        {
            return zugriffViewsSystem.LadeListeDatensaetze<uebersicht_serienbriefeDBO, Server.Daten.Datenbank.DatenbankView.System.DatenbankViewUebersichtSerienbriefe, uebersicht_serienbriefeDTO, uebersicht_serienbriefe, DatenumwandlungServerUebersichtSerienbriefe>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Text module overview; the records are named uebersicht_textbau.
        /// </summary>
        public IList<uebersicht_textbauDTO> HoleListeUebersichtTextbausteine(AustauschPsqlTextbaustein austauschPsql)
        {
            return zugriffViewsSystem.LadeListeDatensaetze<uebersicht_textbauDBO, Server.Daten.Datenbank.DatenbankView.System.DatenbankViewUebersichtTextbausteine, uebersicht_textbauDTO, uebersicht_textbau, DatenumwandlungServerUebersichtTextbausteine>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Doctor's-letter template overview from a Word template exchange object. Unlike the other
        /// methods, it also passes an extra action to LadeListeDatensaetze.
        /// </summary>
        public IList<uebersicht_vorlagen_arztbriefDTO> HoleListeUebersichtVorlagenArztbrief(AustauschPsqlWordvorlagen austauschPsql)
        {
            // The action takes the signature from InformationenDatenbank and reads the
            // DirectoryPath setting in its constructor, so that setting is read once per call. Its
            // ZusatzAktionUmwandlung sets vorlage_vorhanden on a target DTO according to whether
            // the template file exists.
            UmwandlungDatenZusatzAktionVorlageArztbrief zusatzAktion = new UmwandlungDatenZusatzAktionVorlageArztbrief(austauschPsql.InformationenDatenbank.signatur);
            // Same type-argument order as the other methods, with the action passed after the
            // database information.
            return zugriffViewsSystem.LadeListeDatensaetze<uebersicht_vorlagen_arztbriefDBO, Server.Daten.Datenbank.DatenbankView.System.DatenbankViewUebersichtVorlagenArztbrief, uebersicht_vorlagen_arztbriefDTO, uebersicht_vorlagen_arztbrief, DatenumwandlungServerUebersichtVorlagenArztbrief>(austauschPsql.InformationenDatenbank, zusatzAktion);
        }
        #endregion
    }
}
