namespace QuaroVio.Datenbank.Verwaltung.Datenbankfunktionen
{
    using System;
    using System.Linq;
    using QuaroVio.Allgemein.BasisKlassen.Strukturen;
    using QuaroVio.Server.Allgemein.Basisklassen;
    using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
    using QuaroVio.Server.Allgemein.Hilfsobjekte;
    using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
    using QuaroVio.Server.Daten.Modelle;

    /// <summary>
    /// Die Klasse <c>Benutzerverwaltung</c> implementiert die Funktionen zum der Benutzerverwaltung. Es handelt sich hierbei um Funktionen zum
    /// Protokollieren von Anmeldungen und zum Sperren von Accounts.
    /// </summary>
    public class Benutzerverwaltung : IDisposable
    {
        private DPVModel _modelDPV;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Benutzerverwaltung"/> Klasse mit einer angegebenen Signatur.
        /// </summary>
        /// <param name="signatur">Die Signatur der genutzten Datenbank.</param>
        public Benutzerverwaltung(Signatur signatur)
        {
            // The connection always targets the local PostgreSQL server on port 5500 with the
            // database name derived from the signature.
            var datenbankzugriff = new Datenbankzugriff(signatur.ErstelleNameDatenbank(), 5500, "postgres", "localhost");
            _modelDPV = new DPVModel(datenbankzugriff.ErstelleParameterVerbindungDatenbank());
            // The connection is opened once here and kept for the life of the object; Dispose
            // closes it, so instances should be used in a using block.
            _modelDPV.Database.Connection.Open();
        }

        /// <summary>
        /// Protokolliert eine Fehlanmeldung und sperrt einen Anwender.
        /// </summary>
        /// <param name="nameBenutzerDPV">Der Name des Benutzers welcher sich nicht angemeldet hat.</param>
        /// <param name="idBenutzerDPV">Die Id des Benutzers der sich nicht angemeldet hat.</param>
        /// <param name="nameBenutzerWindows">Der Name des Windows-Benutzers welcher sich nicht angemeldet hat.</param>
        /// <param name="namePC">Der PC-Name des Windows-Benutzers welcher sich nicht angemeldet hat.</param>
        /// <param name="zeitpunkt">Der Zeitpunkt wann sich der Benutzer nicht angemeldet hat.</param>
        /// <returns>Gibt <c>true</c> zurück wenn der Anwender gesperrt wurde.</returns>
        public bool ProtokolliereFehlanmeldungUndSperreAnwender(string nameBenutzerDPV, int idBenutzerDPV, string nameBenutzerWindows, string namePC, DateTime zeitpunkt)
        {
            // The failed login is logged before the lock check, so it is recorded even when no
            // account id is known or locking is disabled.
            ProtokolliereFehlanmeldung(nameBenutzerDPV, nameBenutzerWindows, namePC, zeitpunkt);
            return SperreBenutzeraccountWennNoetig(idBenutzerDPV);
        }

        /// <summary>
        /// Entsperrt einen Benutzeraccount.
        /// </summary>
        /// <param name="idBenutzerDPV">Die Id des Benutzers der entsperrt werden soll.</param>
        public void EntsperreAnwender(int idBenutzerDPV)
        {
            // An unknown id is ignored without error.
            var benutzer = _modelDPV.login.Where(x => x.id == idBenutzerDPV).FirstOrDefault();
            if (benutzer != null)
            {
                // Resetting the failure counter together with the lock flag means the next lock
                // needs the full number of failures again.
                benutzer.anzfalsch = 0;
                benutzer.gesperrt = false;
                _modelDPV.Entry(benutzer).State = System.Data.Entity.EntityState.Modified;
                _modelDPV.SaveChanges();
            }
        }

        /// <summary>
        /// Löscht alte Einträge in der Tabelle Fehlanmeldungen.
        /// </summary>
        public void LoescheAlteEintraegeFehlanmeldungen()
        {
            // Keeps about half a year of failed logins; 182.5 days is half of 365.
            _modelDPV.Database.ExecuteSqlCommand("DELETE FROM dpv_system.loginerr WHERE zeitpnkt < NOW() - INTERVAL '182.5 days';");
        }

        /// <summary>
        /// User names and PC name are stored encrypted through the converter, not as plain text.
        /// </summary>
        private void ProtokolliereFehlanmeldung(string nameBenutzerDPV, string nameBenutzerWindows, string namePC, DateTime zeitpunkt)
        {
            try
            {
                var loginErrTabelle = new loginerr()
                {
                    dpv_ben = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(nameBenutzerDPV)),
                    win_ben = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(nameBenutzerWindows)),
                    pc_name = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(namePC)),
                    zeitpnkt = zeitpunkt,
                };
                _modelDPV.Entry(loginErrTabelle).State = System.Data.Entity.EntityState.Added;
                _modelDPV.SaveChanges();
            }
            catch (Exception ex)
            {
                // A failure while logging is only written to the console and swallowed, so the
                // caller still goes on to the lock check.
                Console.WriteLine(ex.Message);
            }
        }

        private bool SperreBenutzeraccountWennNoetig(int idBenutzerDPV)
        {
            var benutzeraccountGesperrt = false;
            // An id of -1 stands for a login name that matched no account; nothing can be locked
            // then.
            if (idBenutzerDPV == -1)
            {
                return benutzeraccountGesperrt;
            }

            var benutzer = _modelDPV.login.Where(x => x.id == idBenutzerDPV).FirstOrDefault();
            if (benutzer != null)
            {
                // The settings come from the first diction row; First throws if the table is
                // empty.
                var einstellungen = _modelDPV.diction.First();
                // A null log_sperre counts as locking disabled, so no failures are counted then.
                if (einstellungen.log_sperre != null && (bool)einstellungen.log_sperre)
                {
                    // Failures on an already locked account are not counted further and the method
                    // returns false, so true is reported only on the failure that causes the lock.
                    if (!benutzer.gesperrt.GetValueOrDefault())
                    {
                        benutzer.anzfalsch = benutzer.anzfalsch.GetValueOrDefault() + 1;
                        // With anz_sperre 3, the third failure locks; a null limit counts as 0, so
                        // the first counted failure locks the account at once.
                        if (benutzer.anzfalsch >= einstellungen.anz_sperre.GetValueOrDefault())
                        {
                            benutzeraccountGesperrt = true;
                            benutzer.gesperrt = true;
                        }

                        _modelDPV.Entry(benutzer).State = System.Data.Entity.EntityState.Modified;
                        _modelDPV.SaveChanges();
                    }
                }
            }

            return benutzeraccountGesperrt;
        }

        public void Dispose()
        {
            // Only the connection is closed; the model itself is not disposed here.
            this._modelDPV?.Database.Connection.Close();
        }
    }
}
