/*
 * Starts and stops a local PostgreSQL server through pg_ctl, under an installation directory read
 * from configuration. Start launches pg_ctl start, then polls pg_ctl status through
 * Hilfsfunktionen.RufeProzessAuf until it reports success or 10 seconds pass. Only then does it
 * connect via Datenbankverwaltung to check a template database. Stop asks pg_ctl to shut down in
 * fast mode and afterwards kills the process object kept from Start, and Dispose just calls Stop.
 * The constructor fixes all paths, the port 5500 and the user postgres.
 */
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Datenbank.Verwaltung;
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace QuaroVio.Datenbankdienst
{
    public class PostgreSQLServer : IDisposable
    {
        #region Datenbankdienst Prozess

        /// <summary>
        /// Holds the pg_ctl start process from StartePostgreSqlDienst. It stays null until Start
        /// runs, and StoppeServerProzess is the only other place that uses it.
        /// </summary>
        private Process _postgreSqlServerProzess;

        #endregion Datenbankdienst Prozess

        #region Datenbankdienst Eigenschaften

        private const string PG_CTL_EXE = "pg_ctl.exe";
        private const string PSQL_EXE = "psql.exe";
        private const string PG_SUPERUSER = "postgres";
        private const string PG_DBNAMESTANDARD = "postgres";

        private string _postgeSqlBinaryVerzeichnis;
        public string PostgeSqlBinaryVerzeichnis
        {
            get
            {
                return _postgeSqlBinaryVerzeichnis;
            }
            private set
            {
                _postgeSqlBinaryVerzeichnis = value;
            }
        }

        private string _datenbankverzeichnis;
        public string Datenbankverzeichnis
        {
            get
            {
                return _datenbankverzeichnis;
            }
            private set
            {
                _datenbankverzeichnis = value;
            }
        }

        private string _postgreSqlBenutzer;
        public string PostgreSqlBenutzer
        {
            get
            {
                return _postgreSqlBenutzer;
            }
            private set
            {
                _postgreSqlBenutzer = value;
            }
        }

        private string _instanzVerzeichnis;
        public string InstanzVerzeichnis
        {
            get
            {
                return _instanzVerzeichnis;
            }
            private set
            {
                _instanzVerzeichnis = value;
            }
        }

        private int _portPostgreSql;
        public int PortPostgreSql
        {
            get
            {
                return _portPostgreSql;
            }
            private set
            {
                _portPostgreSql = value;
            }
        }

        public string NameDatenbankPostgreSql
        {
            get
            {
                return PG_DBNAMESTANDARD;
            }
        }

        private const string PG_STOP_MODUS = "fast";
        /// <summary>
        /// pg_ctl -t takes seconds, so this is kept as a string. The start limit below is in
        /// milliseconds because it is compared with Stopwatch.ElapsedMilliseconds.
        /// </summary>
        private const string PG_STOP_WARTEZEIT_SEKUNDEN = "5";
        private const int PG_START_WARTEZEIT_MILLISEKUNDEN = 10000;
        private const string PG_HOST = "localhost";

        /// <summary>
        /// Entries are appended after -F and -p inside the quoted -o value. The list starts empty.
        /// </summary>
        private List<string> _postgreSqlServerParameter = new List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so this value is already loaded when
        /// the constructor combines it into the paths.
        /// </summary>
        private string _pfadInstallation = Konfiguration.ladeEinstellung("DirectoryPath");

        #endregion Datenbankdienst Eigenschaften

        #region Datenbankdienst Initialisierung

        public PostgreSQLServer()
        {
            // With base directory B this gives B\Datenbank\psql, then B\Datenbank\psql\bin for
            // pg_ctl.exe, and B\Datenbank\data for the data directory.
            InstanzVerzeichnis = Path.Combine(_pfadInstallation, @"Datenbank\psql");
            PostgeSqlBinaryVerzeichnis = Path.Combine(InstanzVerzeichnis, "bin");
            Datenbankverzeichnis = Path.Combine(_pfadInstallation, @"Datenbank\data");

            PostgreSqlBenutzer = PG_SUPERUSER;
            PortPostgreSql = 5500;            
        }

        #endregion Datenbankdienst Initialisierung

        #region PostgreSQL Server

        /// <summary>
        /// The server must answer pg_ctl status before the Datenbankverwaltung check opens its
        /// connection to localhost:5500 as postgres. A start failure or timeout throws before that
        /// check is reached.
        /// </summary>
        public void Start()
        {
            StartePostgreSqlDienst();

            Datenbankverwaltung datenbankverwaltung = new Datenbankverwaltung(new Datenbankzugriff(NameDatenbankPostgreSql, PortPostgreSql, PostgreSqlBenutzer, PG_HOST));
            datenbankverwaltung.PruefeObRENLENIXTemplateDatenbankInitialisiertIst();
        }

        private void StartePostgreSqlDienst()
        {
            string pgCtlProgramm = Path.Combine(PostgeSqlBinaryVerzeichnis, PG_CTL_EXE);
            List<string> optionen = new List<string> { "-D " + ErweiterungZeichenkette.fuegeAnfuehrungszeichenAn(Datenbankverzeichnis) };            
            optionen.Add("-U " + PostgreSqlBenutzer);

            List<string> serverParameter = new List<string> { "-F" };
            serverParameter.Add(string.Format("-p {0}", PortPostgreSql));
            serverParameter.AddRange(_postgreSqlServerParameter);
            // The server options are wrapped in one quoted -o value so that pg_ctl hands them to
            // postgres. With no extra parameters the arguments are -D <data dir> -U postgres -o
            // "-F -p 5500" start.
            optionen.Add("-o \"" + string.Join(" ", serverParameter) + "\"");
            optionen.Add("start");

            try
            {
                //Dienst für die PostgreSQL Datenbank starten.
                _postgreSqlServerProzess = new Process();
                _postgreSqlServerProzess.StartInfo.RedirectStandardError = true;
                _postgreSqlServerProzess.StartInfo.RedirectStandardOutput = true;                
                _postgreSqlServerProzess.StartInfo.UseShellExecute = false;
                _postgreSqlServerProzess.EnableRaisingEvents = true;
                _postgreSqlServerProzess.StartInfo.FileName = pgCtlProgramm;
                _postgreSqlServerProzess.StartInfo.Arguments = string.Join(" ", optionen);
                _postgreSqlServerProzess.StartInfo.CreateNoWindow = true;
                _postgreSqlServerProzess.Start();
                _postgreSqlServerProzess.BeginOutputReadLine();
                _postgreSqlServerProzess.BeginErrorReadLine();

                //Warten bis der PostgreSQL Datenbankdienst vollständig gestartet ist.
                Stopwatch stoppUhr = new Stopwatch();
                stoppUhr.Start();
                // Blocks in the polling loop. Its IOException on timeout is caught below, and like
                // any other failure it is rethrown as a plain Exception with the original as
                // InnerException.
                WarteAufServerStart(stoppUhr);
            }
            catch (Exception e)
            {
                throw new Exception("Exception occurred while starting Pg server", e);
            }
        }

        private void WarteAufServerStart(Stopwatch stoppUhr)
        {
            // Each pass runs pg_ctl status and then sleeps 100 ms, so the real wait can exceed
            // 10000 ms by the length of the last status call. No further check happens once the
            // limit is reached.
            while (stoppUhr.ElapsedMilliseconds < PG_START_WARTEZEIT_MILLISEKUNDEN)
            {
                if (UeberpruefeStartFertig() == true)
                {
                    return;
                }
                Thread.Sleep(100);
            }

            stoppUhr.Stop();

            throw new IOException(
                $"Gave up waiting for server to start after {PG_START_WARTEZEIT_MILLISEKUNDEN}ms");
        }

        private bool UeberpruefeStartFertig()
        {
            string pgCtlProgramm = Path.Combine(PostgeSqlBinaryVerzeichnis, PG_CTL_EXE);
            List<string> optionen = new List<string>
            {
                "status",
                "-D " + ErweiterungZeichenkette.fuegeAnfuehrungszeichenAn(Datenbankverzeichnis)
            };

            ProzessErgebnis prozessErgebnis = Hilfsfunktionen.RufeProzessAuf(pgCtlProgramm, optionen);

            // pg_ctl status exits with 0 when it finds a running server for the data directory.
            // Any other exit code counts as not started yet, and polling continues.
            return prozessErgebnis.RueckgabewertProzess == 0;
        }

        public void Stop()
        {
            // pg_ctl stop runs first. The kept process is killed afterwards whatever the stop call
            // returned or threw.
            StoppePostgreSqlServer();
            StoppeServerProzess();
        }

        #endregion PostgreSQL Server
    
        #region Postgre SQL Server

        private void StoppePostgreSqlServer()
        {
            string pgCtlProgramm = Path.Combine(PostgeSqlBinaryVerzeichnis, PG_CTL_EXE);
            // Fast mode makes pg_ctl end the server without waiting for client sessions to finish,
            // and -t 5 limits how long pg_ctl waits for the shutdown.
            List<string> optionen = new List<string>
            {
                "-D "+ ErweiterungZeichenkette.fuegeAnfuehrungszeichenAn(Datenbankverzeichnis),
                "-U "+ PostgreSqlBenutzer,
                "-m "+PG_STOP_MODUS,
                "-t "+PG_STOP_WARTEZEIT_SEKUNDEN,
                "stop"
            };

            try
            {
                // The result is discarded and every exception is swallowed, so Stop always goes on
                // to StoppeServerProzess.
                ProzessErgebnis prozessErgebnis = Hilfsfunktionen.RufeProzessAuf(pgCtlProgramm, optionen);
            }
            catch
            {
            }
        }

        #endregion Postgre SQL Server

        #region Datenbankdienst Methoden

        private void StoppeServerProzess()
        {
            try
            {
                // If Start never ran, the field is null. That exception and any other from Kill
                // are swallowed, so Stop and Dispose do not throw from here.
                _postgreSqlServerProzess.Kill();
            }
            catch
            {
            }
        }

        #endregion Datenbankdienst Methoden

        #region IDisposable Members

        public void Dispose()
        {
            // Dispose performs the full Stop sequence, so wrapping the server in a using block
            // shuts it down at the end.
            Stop();
        }

        #endregion IDisposable Members
    }
}
