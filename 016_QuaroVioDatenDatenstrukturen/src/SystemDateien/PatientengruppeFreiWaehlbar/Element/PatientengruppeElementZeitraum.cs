/*
 * Is the time-range element of a freely chosen patient group, and gets its whole state from the
 * page list's ZeitraumGeaendert event. After loading, bearbeitungNachLaden subscribes the handler.
 * Each event stores its arguments, rebuilds the display text and calls inhaltAbfrageOkay again.
 * The stored arguments then decide whether the element counts as valid, how the date condition of
 * the search is built, and whether an excluded range is returned.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Konstanten;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
   [DataContract(Name = "PatientengruppeElementZeitraum", Namespace = "")]
   public class PatientengruppeElementZeitraum : PatientengruppeElementBasis
   {
      private String _textFormatiertFuerAnzeige;
      private PatientengruppeZeitraumGeaendertEventArgs _einstellungZeitraum;

      public PatientengruppeElementZeitraum() : base() {}

      /// <summary>
      /// When abfrageDagewesen is set, the condition on auf_dat spans from
      /// Sonstige.DATUMMINIMUMPATIENTENGRUPPE to today. Otherwise the bedingungDatumsFeld overload
      /// without explicit dates builds it.
      /// </summary>
      public String erstelleKriteriumSucheZeitraum()
      {
         if (_einstellungZeitraum != null && _einstellungZeitraum.abfrageDagewesen)
         {
            return abfrage + " " +
                   bedingungDatumsFeld(datumAlias + ".auf_dat", Sonstige.DATUMMINIMUMPATIENTENGRUPPE, DateTime.Today, false);
         }

         return abfrage + " " +
                bedingungDatumsFeld(datumAlias + ".auf_dat", false);
      }

      /// <summary>
      /// Returns the "wbNicht" text plus a trailing space, or an empty string, so it can be
      /// inserted directly before the rest of the message.
      /// </summary>
      private String textPatientNichtDagewesen(PatientengruppeZeitraumGeaendertEventArgs e)
      {
         return e.abfrageDagewesen ? SprachDateien.ladeZeichenKetten("wbNicht") + " " : String.Empty;
      }

      /// <summary>
      /// The arguments are stored before anything else, because istInhaltOkay and the search
      /// methods read _einstellungZeitraum. A range type other than zeitraum or monate leaves the
      /// previous display text unchanged.
      /// </summary>
      private void SeitenListe_ZeitraumGeaendert(object sender, PatientengruppeZeitraumGeaendertEventArgs e)
      {
         _einstellungZeitraum = e;
         String textDagewesen = textPatientNichtDagewesen(e);

         switch (e.artZeitraum)
         {
            case AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.zeitraum:
               _textFormatiertFuerAnzeige = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                  "wbMeldungPatientengruppeFreiWaehlbarZeitraum",
                  (e.datumVon.HasValue) ? e.datumVon.Value.ToShortDateString() : String.Empty,
                  (e.datumBis.HasValue) ? e.datumBis.Value.ToShortDateString() : null, 
                  textDagewesen);
               break;
            case AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.monate:
               _textFormatiertFuerAnzeige = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungPatientengruppeFreiWaehlbarZeitraumMonat", e.anzahlMonate, textDagewesen);
               break;
         }
         inhaltAbfrageOkay();
      }

      /// <summary>
      /// Returns the page list's range as "from|to" in DatumFoxPro format, but only when
      /// abfrageDagewesen is set.
      /// </summary>
      public String sucheZeitraumAusgeschlossen()
      {
         if (_einstellungZeitraum != null && _einstellungZeitraum.abfrageDagewesen)
         {
            return seite.seitenListe.datumVon.DatumFoxPro() + "|" + seite.seitenListe.datumBis.DatumFoxPro();
         }

         return String.Empty;
      }

      #region Nachrichten

      protected override string erstelleKriteriumSuche()
      {
         return String.Empty;
      }

      /// <summary>
      /// Invalid until the first event arrives, and invalid for a month-based range with
      /// anzahlMonate 0. A date range always passes.
      /// </summary>
      protected override bool istInhaltOkay()
      {
         if (_einstellungZeitraum == null)
         {
            return false;
         }

         switch (_einstellungZeitraum.artZeitraum)
         {
            case AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.zeitraum:
               break;
            case AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.monate:
                  if (_einstellungZeitraum.anzahlMonate == 0)
               {
                  return false;
               }

               break;
         }

         return true;
      }

      #endregion

      #region Steuerung

      protected override Boolean doppelPunktFuerBeschriftungNotwendig()
      {
         return false;
      }

      protected override String erstelleTextFuerAnzeige()
      {
         return _textFormatiertFuerAnzeige;
      }

      /// <summary>
      /// Has to run before any range change on the page list, or the element never receives its
      /// arguments.
      /// </summary>
      protected override void bearbeitungNachLaden()
      {
         seite.seitenListe.ZeitraumGeaendert += SeitenListe_ZeitraumGeaendert;
      }
      #endregion

      #region Datenbanksteuerung

      protected override string erstelleSqlAbfrageSuche()
      {
         return String.Empty;
      }

      #endregion
   }
}
