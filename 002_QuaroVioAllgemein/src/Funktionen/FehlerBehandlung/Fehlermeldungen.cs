/*
 * Formats exception reports and writes them to System.Diagnostics.Trace, and separately writes
 * single messages to a time-named file under C:\Temp. Every meldungNormal and meldungTyp overload
 * ends in meldungNormal(ex, text). That method writes a header, the optional text and the
 * exception chain into the static buffer sb. The private schreibe helpers only append to that
 * shared buffer, so they work only while meldungNormal is running, after it has created sb.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;

namespace QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

public sealed class Fehlermeldungen
{
    /// <summary>
    /// Replaced by a new builder at the start of each meldungNormal call and cleared once the
    /// report has been traced.
    /// </summary>
    private static StringBuilder sb;

    public static void meldungNormal(Exception ex)
    {
        meldungNormal(ex, string.Empty);
    }

    public static void meldungNormal<U>(Exception ex)
    {
        meldungTyp(ex, typeof(U));
    }

    public static void meldungTyp(Exception ex, Type typ)
    {
        meldungNormal(ex, "Typ: " + typ);
    }

    public static void meldungNormal(Exception ex, string text)
    {
        sb = new StringBuilder();

        sb.AppendLine("-------------------------------------");
        sb.Append(DateTime.Now.ToShortDateString());
        sb.Append(" - ");
        sb.Append(DateTime.Now.ToLongTimeString());
        
        // A failing version lookup is ignored so the report is still written.
        try
        {
            string centerversion = SystemInformationen.holeVersionsnummer();

            if (!String.IsNullOrEmpty(centerversion))
            {
                sb.Append(" (");
                sb.Append(centerversion);
                sb.Append(")");
            }
        }
        catch (Exception)
        {
            // egal
        }

        Signatur signatur = Signatur.holeSignatur();

        if (!Signatur.IsNullOrEmpty(signatur))
        {
            sb.Append(" - ");
            sb.Append(signatur.ToString());
        }

        sb.AppendLine();


        if (!string.IsNullOrEmpty(text))
        {
            sb.AppendLine();
            sb.AppendLine(text);
        }

        sb.AppendLine();
        schreibeException(ex, string.Empty);

        sb.AppendLine();

        if (ex is System.ServiceModel.CommunicationObjectFaultedException && Application.Current!=null)
        {
            // Zeitpunkt Start Client-Applikation zum Debuggen:
            sb.AppendLine(string.Format("Startzeit Client: {0}", Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.zeitpunktStartClient]));
        }

        sb.AppendLine("------------------------------");

        Trace.WriteLine(sb.ToString());
        sb.Clear();
    }

    /// <summary>
    /// Writes the message, the stack trace if any, a blank line, then Source and TargetSite if
    /// present, and then recurses into the inner exception between '---' lines; a null exception
    /// ends the recursion. Example: an outer exception with one inner one prints the outer lines
    /// unindented and the inner block with one leading tab.
    /// </summary>
    private static void schreibeException(Exception ex, string strTabStopp)
    {
        if (ex == null)
            return;

        schreibeExceptionWert(strTabStopp, ex.Message);

        if (!string.IsNullOrEmpty(ex.StackTrace))
        {
            schreibeExceptionWert(strTabStopp, ex.StackTrace);
        }

        sb.AppendLine();

        if (!String.IsNullOrEmpty(ex.Source))
        {
            schreibeExceptionWert(strTabStopp, ex.Source, "Source");
        }

        if (ex.TargetSite != null)
        {
            schreibeExceptionWert(strTabStopp, ex.TargetSite.ToString(), "TargetSite");
        }

        if (ex.InnerException != null)
        {
            sb.AppendLine();
            // The added tab changes only this call's copy of the indentation, so it reaches deeper
            // levels but not the caller's lines.
            strTabStopp += ("\t");
            sb.AppendLine(strTabStopp + "---");
            schreibeException(ex.InnerException, strTabStopp);
            sb.AppendLine(strTabStopp + "---");
        }
    }

    private static void schreibeExceptionWert(string strTabStopp, string wert)
    {
        sb.Append(strTabStopp);
        sb.AppendLine(wert);
    }

    private static void schreibeExceptionWert(string strTabStopp, string wert, string variablenname)
    {
        sb.Append(strTabStopp);
        sb.Append(variablenname);
        sb.Append(": ");
        sb.AppendLine(wert);
    }

    public static void meldungAbdicablListe(string feldname)
    {
        dateiAusgabe("Ausgabe: DPVClient.Datenstrukturen.System.AbdicablListe.holeAbdicabl: Feldname '" + feldname + "' wurde nicht gefunden.");
    }

    /// <summary>
    /// The name uses the long time with colons removed, e.g. 14:05:09 gives error_140509.txt;
    /// File.WriteAllText overwrites, so two messages within one second leave only the later one.
    /// </summary>
    private static void dateiAusgabe(string nachricht)
    {
        string uhrzeit = DateTime.Now.ToLongTimeString();
        uhrzeit = uhrzeit.Replace(":", "");
        File.WriteAllText(String.Format("{1}\\error_{0}.txt", uhrzeit, "C:\\Temp\\"), nachricht);
    }
}
