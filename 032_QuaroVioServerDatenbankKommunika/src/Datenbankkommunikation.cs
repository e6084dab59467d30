using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.System;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Views;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.System;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.System;
using QuaroVio.Server.Daten.Datenbank.DatenbankView.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.Views.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Views.System;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
    /// <summary>
    /// <para>Diese Klasse stellt alle von aussen nutzbaren Kommunikationen für Datenübertragungen von Client - Server</para>
    /// <para>bzw. Server - Client (je nach Service - Schnittstelle) zur Verfügung.</para>
    /// <para>Sie arbeitet mit einem Objekt je Sitzung und ist auf gleichzeitigen Zugriff von mehreren Clients ausgerichtet.</para>
    /// <para>Als Kommunikation wird Communication - Foundation (kurz WCF) verwendet.</para>
    /// <para>Jeder Client greift über diese Kommunikation auf die Daten innerhalb der zentralen Datenbank zu.</para>
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class Datenbankkommunikation : IDatenbankKommunikation
    {
        #region Definition Interface
        /// <summary>
        /// Informationen ausgeben
        /// </summary>
        /// <returns>Informationen</returns>
        public string info()
        {
            // The result contains DateTime.Now in the server's local time zone and is formatted
            // with the thread's current culture, so the text differs by machine settings; it is
            // useful only to check that the channel answers, and should not be parsed by clients.
            return string.Format("Das ist ein Test {0}", DateTime.Now);
        }

        #region Sticht View (Tabelle: - View: )
        #region Anmeldung (Tabelle: loginerr - View: anmeldung_login )
        /// <summary>
        /// Ermittle die Inhalte für Anmeldung Login - View (loginerr) aus der Datenbank
        /// (benutze hierzu die LINQ - Abfragesprache mit Ausdrucksbaum)
        /// </summary>
        /// <param name="austauschPsql">Parameter</param>
        /// <returns>Gefundene Datensätze zur Ansicht (Anmeldung Login 'anmeldung_login') </returns>
        public IList<anmeldung_loginDTO> HoleListeAnmeldungLogin(AustauschPsqlAnwender austauschPsql)
        {
            // Übergebe über den View Zugriff die aktualisierten gefundenen Datensätze aus der Datenbank und gebe diese als IList<>() zurück
            return zugriffViewsSystem.LadeListeDatensaetze<anmeldung_loginDBO, DatenbankViewAnmeldungLogin, anmeldung_loginDTO, anmeldung_login, DatenumwandlungServerAnmeldungLogin>(austauschPsql.InformationenDatenbank);
        }
        #endregion Anmeldung (Tabelle: loginerr - View: anmeldung_login )
        #endregion Sticht View (Tabelle: - View: )

        #region Sticht Tabelle (Tabelle: - View: )
        #region Anmeldung (Tabelle: loginerr - View: anmeldung_login )
        /// <summary>
        /// Ermittle die Inhalte für Anmeldung - Fehler aus der Datenbank
        /// (benutze hierzu die LINQ - Abfragesprache mit Ausdrucksbaum)
        /// </summary>
        /// <param name="austauschPsql">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Anmeldung Fehler 'loginerr') </returns>
        public IList<loginerrDTO> HoleListeLoginFehler(AustauschPsqlLoginFehler austauschPsql)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenSystem.LadeListeDatensaetze<loginerrDBO, DatenbankTabelleLoginFehler, loginerrDTO, loginerr, DatenumwandlungServerLoginFehler>(austauschPsql.InformationenDatenbank);
        }
        #endregion Anmeldung (Tabelle: loginerr - View: anmeldung_login )

        #region Arztbrief gedruckt (Tabelle: briefdat )
        /// <summary>
        /// Ermittle die Inhalte für Arztbrief gedruckt aus der Datenbank
        /// (benutze hierzu die LINQ - Abfragesprache mit Ausdrucksbaum)
        /// </summary>
        /// <param name="austauschPsql">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Arztbrief gedruckt 'briefdat') </returns>
        public IList<briefdatDTO> HoleListeArztbriefGedruckt(AustauschPsqlArztbriefGedruckt austauschPsql)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<briefdatDBO, DatenbankTabelleArztbriefGedruckt, briefdatDTO, briefdat, DatenumwandlungServerArztbriefGedruckt>(austauschPsql.InformationenDatenbank);
        }
        #endregion Arztbrief gedruckt (Tabelle: briefdat )

        #region Augenbefund (Tabelle: augenbef )
        

        /// <summary>
        /// Ermittle Inhalte für Augenbefund
        /// </summary>
        /// <param name="austauschPsqlFilter">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Augenbefunde 'augenbef')</returns>
        public augenbefDTO HoleAugenbefund(AustauschPsqlAugenbefund austauschPsqlFilter)
        {

            // The filter is a compiled Func, not an Expression, so LadeDatensatzDatenbank cannot
            // translate it into SQL through it; whether rows are filtered in memory depends on
            // that method. Parameter1 is compared to auf_dat and Parameter2 to pat_nr, so the
            // client must fill the exchange object in exactly that order, or the match silently
            // fails and no record is returned. The lambda captures austauschPsqlFilter, so a
            // change to its parameters before the predicate runs changes the result. The second
            // argument passed to the load call is null; what that slot means is decided inside the
            // loader. The return type is a single augenbefDTO, so if several rows share date and
            // patient number, which one comes back depends on the loader.
            Func<augenbef, bool> e = x => x.auf_dat == austauschPsqlFilter.Parameter1 
                                  && x.pat_nr       == austauschPsqlFilter.Parameter2;

            // Gebe gefundene Datensätze aus der Datenbank zurück

            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<augenbefDBO, DatenbankTabelleAugenbefund, augenbefDTO, augenbef, DatenumwandlungServerAugenbefund>(austauschPsqlFilter.InformationenDatenbank, null, e);

        }


        /// <summary>
        /// Ermittle die Inhalte für Augenbefund aus der Datenbank
        /// (benutze hierzu die LINQ - Abfragesprache mit Ausdrucksbaum)
        /// </summary>
        /// <param name="austauschPsql">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Augenbefund 'augenbef') </returns>
        public IList<augenbefDTO> HoleListeAugenbefund(AustauschPsqlAugenbefund austauschPsql)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<augenbefDBO, DatenbankTabelleAugenbefund, augenbefDTO, augenbef, DatenumwandlungServerAugenbefund>(austauschPsql.InformationenDatenbank);
        }

       
        /// <summary>
        /// Aktualisiere einen bestehenden Augenbefund innerhalb der Datenbank
        /// </summary>
        public bool AktualisiereAugenbefund(AustauschPsqlAugenbefund austauschPsql, ref augenbefDTO datensatz, ref string message)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<augenbefDBO, DatenbankTabelleAugenbefund, augenbefDTO, augenbef, DatenumwandlungServerAugenbefund>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Lösche bestehenden Datensatz Augenbefund
        /// </summary>
        /// <param name="austauschPsql">Datenbankkommunikation</param>
        /// <param name="datensatz">Datensatzobjekt</param>
        /// <param name="message">Meldung als Rückgabe</param>
        /// <returns>Erfolgsinformation - True = Erfolgreich, False = Fehlgeschlagen</returns>
        public bool LoescheAugenbefund(AustauschPsqlAugenbefund austauschPsql, ref augenbefDTO datensatz, ref string message)
        {
            // Gebe Informationen zurück
            return zugriffTabellenPatientendaten.LoescheDatensatz<augenbefDBO, DatenbankTabelleAugenbefund, augenbefDTO, augenbef, DatenumwandlungServerAugenbefund>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// <para>Füge den aktualisierten Datensatz zu 'Augenbefund' in die Datenbank ein.</para>
        /// <para>Informationen: Der Datensatz ist im dazu gehörigen Objekt austauschPsql</para>
        /// <para>abgelegt worden. Wenn das Einfügen in die Datenbank erfolgreich ist, wird</para>
        /// <para>ein neuer Auto - Identity (automatische Zähler - ID) zurückgegeben, ansonst wird</para>
        /// <para>in der Fehlermeldung der Grund für das fehlschlagen angegeben und -1 als ID zurückgegeben.</para>
        /// </summary>
        /// <param name="austauschPsql">Basisobjekt der Datenbankkommunikation mit aktualisierten Datensatz, Datenbankzugangsinformationen und Methode für Ausführung (Datenbankkommunikation aktualisieren)</param>
        /// <param name="datensatz">Datensatzobjekt zum einfügen in die Datenbank</param>
        /// <param name="message">Fehlermeldung als Rückgabe</param>
        /// <returns>Neuer 'Auto - Identity' als Zurückgabe bei Erfolg, ansonst 0 = Nicht eingefügt wurde</returns>
        public int LegeDatensatzAnAugenbefund(AustauschPsqlAugenbefund austauschPsql, ref augenbefDTO datensatz, ref string message)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.LegeDatensatzAn<augenbefDBO, DatenbankTabelleAugenbefund, augenbefDTO, augenbef, DatenumwandlungServerAugenbefund>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        #endregion Augenbefund (Tabelle: augenbef )

        #region Basalrate (Tabelle: basalrate )
        /// <summary>
        /// Ermittle Inhalte für Basalrate
        /// </summary>
        /// <param name="austauschPsqlFilter">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Basalrate 'basalrate')</returns>
        public basalrateDTO HoleBasalrate(AustauschPsqlBasalrate austauschPsqlFilter)
        {

            // Three keys identify a basal rate row: auf_dat from Parameter1, bis_empf from
            // Parameter2 and pat_nr from Parameter3. The order differs from the two-key tables,
            // where the patient number is Parameter2, so a client that reuses the filling code
            // from the eye-findings call would put the patient number into the bis_empf
            // comparison. All three comparisons use ==, so if a parameter and its column are both
            // value types the comparison is exact; with dates, any difference in time-of-day would
            // also exclude the row. As with the other single-record fetches, the predicate is an
            // ordinary delegate, and null is passed where the loader takes its second argument.
            Func<basalrate, bool> e = x => x.auf_dat       == austauschPsqlFilter.Parameter1 
                                        && x.bis_empf      == austauschPsqlFilter.Parameter2
                                        && x.pat_nr        == austauschPsqlFilter.Parameter3;

            // Gebe gefundene Datensätze aus der Datenbank zurück

            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<basalrateDBO, DatenbankTabelleBasalrate, basalrateDTO, basalrate, DatenumwandlungServerBasalrate>(austauschPsqlFilter.InformationenDatenbank, null, e);

        }


        /// <summary>
        /// Ermittle die Inhalte für Basalrate aus der Datenbank
        /// (benutze hierzu die LINQ - Abfragesprache mit Ausdrucksbaum)
        /// </summary>
        /// <param name="austauschPsql">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Basalrate 'basalrate') </returns>
        public IList<basalrateDTO> HoleListeBasalrate(AustauschPsqlBasalrate austauschPsql)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<basalrateDBO, DatenbankTabelleBasalrate, basalrateDTO, basalrate, DatenumwandlungServerBasalrate>(austauschPsql.InformationenDatenbank);
        }

       
        /// <summary>
        /// Aktualisiere einen bestehenden Basalrate innerhalb der Datenbank
        /// </summary>
        public bool AktualisiereBasalrate(AustauschPsqlBasalrate austauschPsql, ref basalrateDTO datensatz, ref string message)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<basalrateDBO, DatenbankTabelleBasalrate, basalrateDTO, basalrate, DatenumwandlungServerBasalrate>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Lösche bestehenden Datensatz Basalrate
        /// </summary>
        /// <param name="austauschPsql">Datenbankkommunikation</param>
        /// <param name="datensatz">Datensatzobjekt</param>
        /// <param name="message">Meldung als Rückgabe</param>
        /// <returns>Erfolgsinformation - True = Erfolgreich, False = Fehlgeschlagen</returns>
        public bool LoescheBasalrate(AustauschPsqlBasalrate austauschPsql, ref basalrateDTO datensatz, ref string message)
        {
            // Gebe Informationen zurück
            return zugriffTabellenPatientendaten.LoescheDatensatz<basalrateDBO, DatenbankTabelleBasalrate, basalrateDTO, basalrate, DatenumwandlungServerBasalrate>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// <para>Füge den aktualisierten Datensatz zu 'Basalrate' in die Datenbank ein.</para>
        /// <para>Informationen: Der Datensatz ist im dazu gehörigen Objekt austauschPsql</para>
        /// <para>abgelegt worden. Wenn das Einfügen in die Datenbank erfolgreich ist, wird</para>
        /// <para>ein neuer Auto - Identity (automatische Zähler - ID) zurückgegeben, ansonst wird</para>
        /// <para>in der Fehlermeldung der Grund für das fehlschlagen angegeben und -1 als ID zurückgegeben.</para>
        /// </summary>
        /// <param name="austauschPsql">Basisobjekt der Datenbankkommunikation mit aktualisierten Datensatz, Datenbankzugangsinformationen und Methode für Ausführung (Datenbankkommunikation aktualisieren)</param>
        /// <param name="datensatz">Datensatzobjekt zum einfügen in die Datenbank</param>
        /// <param name="message">Fehlermeldung als Rückgabe</param>
        /// <returns>Neuer 'Auto - Identity' als Zurückgabe bei Erfolg, ansonst 0 = Nicht eingefügt wurde</returns>
        public int LegeDatensatzAnBasalrate(AustauschPsqlBasalrate austauschPsql, ref basalrateDTO datensatz, ref string message)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.LegeDatensatzAn<basalrateDBO, DatenbankTabelleBasalrate, basalrateDTO, basalrate, DatenumwandlungServerBasalrate>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        #endregion Basalrate (Tabelle: basalrate )

        #region Betreuender Arzt (Tabelle: betr_arzt )
        /// <summary>
        /// Ermittle Inhalte für Betreuender Arzt
        /// </summary>
        /// <param name="austauschPsqlFilter">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Betreuender Arzt 'betr_arzt')</returns>
        public betr_arztDTO HoleBetreuenderArzt(AustauschPsqlBetreuenderArzt austauschPsqlFilter)
        {

            // The attending physician is looked up only by its own identifier ba_id from
            // Parameter1; no patient number is checked, so this call can return a physician record
            // regardless of patient. Any other parameters the exchange object carries are ignored
            // here. If no row has that ba_id, what comes back is whatever LadeDatensatzDatenbank
            // yields for an empty match, so callers should expect that case and not assume a
            // filled object.
            Func<betr_arzt, bool> e = x => x.ba_id == austauschPsqlFilter.Parameter1;

            // Gebe gefundene Datensätze aus der Datenbank zurück

            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<betr_arztDBO, DatenbankTabelleBetreuenderArzt, betr_arztDTO, betr_arzt, DatenumwandlungServerBetreuenderArzt>(austauschPsqlFilter.InformationenDatenbank, null, e);

        }


        /// <summary>
        /// Ermittle die Inhalte für Betreuender Arzt aus der Datenbank
        /// (benutze hierzu die LINQ - Abfragesprache mit Ausdrucksbaum)
        /// </summary>
        /// <param name="austauschPsql">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Betreuender Arzt 'betr_arzt') </returns>
        public IList<betr_arztDTO> HoleListeBetreuenderArzt(AustauschPsqlBetreuenderArzt austauschPsql)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<betr_arztDBO, DatenbankTabelleBetreuenderArzt, betr_arztDTO, betr_arzt, DatenumwandlungServerBetreuenderArzt>(austauschPsql.InformationenDatenbank);
        }

       
        /// <summary>
        /// Aktualisiere einen bestehenden Betreuender Arzt innerhalb der Datenbank
        /// </summary>
        public bool AktualisiereBetreuenderArzt(AustauschPsqlBetreuenderArzt austauschPsql, ref betr_arztDTO datensatz, ref string message)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<betr_arztDBO, DatenbankTabelleBetreuenderArzt, betr_arztDTO, betr_arzt, DatenumwandlungServerBetreuenderArzt>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Lösche bestehenden Datensatz Betreuender Arzt
        /// </summary>
        /// <param name="austauschPsql">Datenbankkommunikation</param>
        /// <param name="datensatz">Datensatzobjekt</param>
        /// <param name="message">Meldung als Rückgabe</param>
        /// <returns>Erfolgsinformation - True = Erfolgreich, False = Fehlgeschlagen</returns>
        public bool LoescheBetreuenderArzt(AustauschPsqlBetreuenderArzt austauschPsql, ref betr_arztDTO datensatz, ref string message)
        {
            // Gebe Informationen zurück
            return zugriffTabellenPatientendaten.LoescheDatensatz<betr_arztDBO, DatenbankTabelleBetreuenderArzt, betr_arztDTO, betr_arzt, DatenumwandlungServerBetreuenderArzt>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// <para>Füge den aktualisierten Datensatz zu 'Betreuender Arzt' in die Datenbank ein.</para>
        /// <para>Informationen: Der Datensatz ist im dazu gehörigen Objekt austauschPsql</para>
        /// <para>abgelegt worden. Wenn das Einfügen in die Datenbank erfolgreich ist, wird</para>
        /// <para>ein neuer Auto - Identity (automatische Zähler - ID) zurückgegeben, ansonst wird</para>
        /// <para>in der Fehlermeldung der Grund für das fehlschlagen angegeben und -1 als ID zurückgegeben.</para>
        /// </summary>
        /// <param name="austauschPsql">Basisobjekt der Datenbankkommunikation mit aktualisierten Datensatz, Datenbankzugangsinformationen und Methode für Ausführung (Datenbankkommunikation aktualisieren)</param>
        /// <param name="datensatz">Datensatzobjekt zum einfügen in die Datenbank</param>
        /// <param name="message">Fehlermeldung als Rückgabe</param>
        /// <returns>Neuer 'Auto - Identity' als Zurückgabe bei Erfolg, ansonst 0 = Nicht eingefügt wurde</returns>
        public int LegeDatensatzAnBetreuenderArzt(AustauschPsqlBetreuenderArzt austauschPsql, ref betr_arztDTO datensatz, ref string message)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.LegeDatensatzAn<betr_arztDBO, DatenbankTabelleBetreuenderArzt, betr_arztDTO, betr_arzt, DatenumwandlungServerBetreuenderArzt>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        #endregion Betreuender Arzt (Tabelle: betr_arzt )

        #region Blutdruck Langzeitmessung (Tabelle: rrlang )
        /// <summary>
        /// Ermittle Inhalte für Blutdruck Langzeitmessung
        /// </summary>
        /// <param name="austauschPsqlFilter">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Blutdruck Langzeitmessung 'rrlang')</returns>
        public rrlangDTO HoleBlutdruckLangzeitmessung(AustauschPsqlBlutdruckLangzeitmessung austauschPsqlFilter)
        {

            // The long-term blood-pressure record uses the same key pair as the eye findings, date
            // in Parameter1 and patient number in Parameter2. Keep this order in step with the
            // client; swapping the parameters produces no error, only an empty or wrong match. The
            // lambda is built per call and closes over the request object, so concurrent sessions
            // do not share it, which matters because the service runs with
            // ConcurrencyMode.Multiple and calls in one session may run in parallel.
            Func<rrlang, bool> e = x => x.auf_dat == austauschPsqlFilter.Parameter1 
                                  && x.pat_nr       == austauschPsqlFilter.Parameter2;

            // Gebe gefundene Datensätze aus der Datenbank zurück

            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<rrlangDBO, DatenbankTabelleBlutdruckLangzeitmessung, rrlangDTO, rrlang, DatenumwandlungServerBlutdruckLangzeitmessung>(austauschPsqlFilter.InformationenDatenbank, null, e);

        }


        /// <summary>
        /// Ermittle die Inhalte für Blutdruck Langzeitmessung aus der Datenbank
        /// (benutze hierzu die LINQ - Abfragesprache mit Ausdrucksbaum)
        /// </summary>
        /// <param name="austauschPsql">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Blutdruck Langzeitmessung 'rrlang') </returns>
        public IList<rrlangDTO> HoleListeBlutdruckLangzeitmessung(AustauschPsqlBlutdruckLangzeitmessung austauschPsql)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<rrlangDBO, DatenbankTabelleBlutdruckLangzeitmessung, rrlangDTO, rrlang, DatenumwandlungServerBlutdruckLangzeitmessung>(austauschPsql.InformationenDatenbank);
        }

       
        /// <summary>
        /// Aktualisiere einen bestehenden Blutdruck Langzeitmessung innerhalb der Datenbank
        /// </summary>
        public bool AktualisiereBlutdruckLangzeitmessung(AustauschPsqlBlutdruckLangzeitmessung austauschPsql, ref rrlangDTO datensatz, ref string message)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<rrlangDBO, DatenbankTabelleBlutdruckLangzeitmessung, rrlangDTO, rrlang, DatenumwandlungServerBlutdruckLangzeitmessung>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Lösche bestehenden Datensatz Blutdruck Langzeitmessung
        /// </summary>
        /// <param name="austauschPsql">Datenbankkommunikation</param>
        /// <param name="datensatz">Datensatzobjekt</param>
        /// <param name="message">Meldung als Rückgabe</param>
        /// <returns>Erfolgsinformation - True = Erfolgreich, False = Fehlgeschlagen</returns>
        public bool LoescheBlutdruckLangzeitmessung(AustauschPsqlBlutdruckLangzeitmessung austauschPsql, ref rrlangDTO datensatz, ref string message)
        {
            // Gebe Informationen zurück
            return zugriffTabellenPatientendaten.LoescheDatensatz<rrlangDBO, DatenbankTabelleBlutdruckLangzeitmessung, rrlangDTO, rrlang, DatenumwandlungServerBlutdruckLangzeitmessung>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// <para>Füge den aktualisierten Datensatz zu 'Blutdruck Langzeitmessung' in die Datenbank ein.</para>
        /// <para>Informationen: Der Datensatz ist im dazu gehörigen Objekt austauschPsql</para>
        /// <para>abgelegt worden. Wenn das Einfügen in die Datenbank erfolgreich ist, wird</para>
        /// <para>ein neuer Auto - Identity (automatische Zähler - ID) zurückgegeben, ansonst wird</para>
        /// <para>in der Fehlermeldung der Grund für das fehlschlagen angegeben und -1 als ID zurückgegeben.</para>
        /// </summary>
        /// <param name="austauschPsql">Basisobjekt der Datenbankkommunikation mit aktualisierten Datensatz, Datenbankzugangsinformationen und Methode für Ausführung (Datenbankkommunikation aktualisieren)</param>
        /// <param name="datensatz">Datensatzobjekt zum einfügen in die Datenbank</param>
        /// <param name="message">Fehlermeldung als Rückgabe</param>
        /// <returns>Neuer 'Auto - Identity' als Zurückgabe bei Erfolg, ansonst 0 = Nicht eingefügt wurde</returns>
        public int LegeDatensatzAnBlutdruckLangzeitmessung(AustauschPsqlBlutdruckLangzeitmessung austauschPsql, ref rrlangDTO datensatz, ref string message)
        {
            // Gebe gefundene Datensätze aus der Datenbank zurück
            return zugriffTabellenPatientendaten.LegeDatensatzAn<rrlangDBO, DatenbankTabelleBlutdruckLangzeitmessung, rrlangDTO, rrlang, DatenumwandlungServerBlutdruckLangzeitmessung>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        #endregion Blutdruck Langzeitmessung (Tabelle: rrlang )

        #region Blutdruck Selbstmessung (Tabelle: patrr )
        /// <summary>
        /// Ermittle Inhalte für Blutdruck Selbstmessung
        /// </summary>
        /// <param name="austauschPsqlFilter">Parameter</param>
        /// <returns>Gefundene Datensätze zur Tabelle (Blutdruck Selbstmessung 'patrr')</returns>
        public patrrDTO HoleBlutdruckSelbstmessung(AustauschPsqlBlutdruckSelbstmessung austauschPsqlFilter)
        {

            // Self-measured blood pressure is matched on auf_dat from Parameter1 and pat_nr from
            // Parameter2, like the other date-and-patient tables. This section provides only the
            // single-record fetch; a caller looking for list, update, delete or insert for this
            // table will not find them in the code here. The loader receives the same null second
            // argument and the delegate as the third.
            Func<patrr, bool> e = x => x.auf_dat == austauschPsqlFilter.Parameter1 
                                  && x.pat_nr       == austauschPsqlFilter.Parameter2;

            // Gebe gefundene Datensätze aus der Datenbank zurück

            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<patrrDBO, DatenbankTabelleBlutdruckSelbstmessung, patrrDTO, patrr, DatenumwandlungServerBlutdruckSelbstmessung>(austauschPsqlFilter.InformationenDatenbank, null, e);

        }
        #endregion Blutdruck Selbstmessung (Tabelle: patrr )
        #endregion Sticht Tabelle (Tabelle: - View: )
        #endregion Definition Interface
    }
}
