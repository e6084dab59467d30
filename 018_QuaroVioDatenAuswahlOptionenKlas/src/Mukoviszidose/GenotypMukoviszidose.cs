/*
 * Loads genotype options from the XML source and groups them by their haeufigkeit enum value. At
 * most two options across all groups may be selected at once. ladeGenotypen builds the outer list
 * of groups, and each option's lstLstGenotypMukoviszidose must point to that outer list so the
 * limit counts every group. ausgewaehlteGenotypen turns the selection into a " / "-joined string
 * of bezeichnungLang, and setzeAusgewaehlteGenotypen turns that string back into a selection.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
#endregion

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Mukoviszidose
{
    [DataContract(Name = "optionGenotyp", Namespace = "")]
    public class GenotypMukoviszidose : AuswahlOption
    {
        private AuflistungenMukoviszidose.haeufigkeitGenotyp _haeufigkeit;
        private Boolean _istSelektiert;
        private GenotypMukoviszidoseListeListe _lstLstGenotypMukoviszidose;
        /// <summary>
        /// With 2, a third option cannot be switched on until one of the selected ones is switched
        /// off.
        /// </summary>
        private const int _MAXIMALEANZAHLSELEKTIERUNG = 2;

        [DataMember(Name = "haeufigkeit", Order = 1)]
        [AuswahlOptionAuflistung]
        public AuflistungenMukoviszidose.haeufigkeitGenotyp haeufigkeit
        {
          get { return _haeufigkeit; }
          set {_haeufigkeit = value;}
        }

        public bool istSelektiert
        {
          get { return _istSelektiert; }
          // A refused change leaves the field unchanged and raises no change notification, so a
          // bound view keeps its old state.
          set 
          {
            if (darfSelektiertWerden(value))
            {
              _istSelektiert = value;
              HinweisEigenschaftGeaendert("istSelektiert");
            }
          }
        }

        public GenotypMukoviszidoseListeListe lstLstGenotypMukoviszidose
        {
          get { return _lstLstGenotypMukoviszidose; }
          set { _lstLstGenotypMukoviszidose = value; }
        }

      /// <summary>
      /// Clearing a selection is always allowed. Setting true is refused with a stop message once
      /// two options in the outer list are selected, and that count includes this option itself. So
      /// setting true again on one of two selected options is refused as well.
      /// lstLstGenotypMukoviszidose must be assigned before any true assignment.
      /// </summary>
      private bool darfSelektiertWerden(bool auspraegung)
      {
        Boolean ergebnis = true;
        if (auspraegung)
        {
          if (lstLstGenotypMukoviszidose.holeAnzahlSelektierungen() >= _MAXIMALEANZAHLSELEKTIERUNG)
          {
            MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungGenotypenZweiGewaehlt"), SprachDateien.ladeZeichenKetten("wbGenotypenZweiGewaehlt"));
            ergebnis = false;
          }
        }
        return ergebnis;
      }

      public static GenotypMukoviszidoseListe ladeListe()
        {
            GenotypMukoviszidoseListe lstGenotypMukoviszidose =
                new DatenbehaelterXml<GenotypMukoviszidoseListe, GenotypMukoviszidose>
                {
                    xmlDatei = "Mukoviszidose.MukoGenotyp"
                }.ladeListe();
            foreach (GenotypMukoviszidose genotypenListe in lstGenotypMukoviszidose)
            {
                // Display text is set equal to the stored value; the string round trip below
                // matches on this text.
                genotypenListe.bezeichnungLang = genotypenListe.speicherWert;
            }
            return lstGenotypMukoviszidose;
        }
    }
    [CollectionDataContract(Name = "optionenGenotyp", Namespace = "")]
    public class GenotypMukoviszidoseListe : List<GenotypMukoviszidose>
    {
        private String _beschriftung;
        public String beschriftung
        {
            get { return _beschriftung; }
            set { _beschriftung = value; }
        }
    }

  public class GenotypMukoviszidoseListeListe : List<GenotypMukoviszidoseListe>
  {
    public int holeAnzahlSelektierungen()
    {
      Int32 anzahlSelektierungen = 0;
      ForEach(delegate(GenotypMukoviszidoseListe x)
      {
        anzahlSelektierungen += x.Where(y => y.istSelektiert).Count();
      });
      return anzahlSelektierungen;
    }

    /// <summary>
    /// Walks groups in list order and the selected options within each group. Selected A in the
    /// first group and B in the second give "A / B"; with nothing selected the result is empty.
    /// </summary>
    public String ausgewaehlteGenotypen()
    {
      String ergebnis = "";
      ForEach(delegate(GenotypMukoviszidoseListe x)
      {
        foreach (GenotypMukoviszidose auswahl in x.Where(y => y.istSelektiert).ToList())
        {
          ergebnis += String.IsNullOrEmpty(ergebnis) ? "" : " / ";
          ergebnis += auswahl.bezeichnungLang;
        }
      });
      return ergebnis;
    }

    /// <summary>
    /// Earlier selections are not cleared. Each match goes through istSelektiert, so the two-option
    /// limit still applies and a third match only produces the stop message.
    /// </summary>
    public void setzeAusgewaehlteGenotypen(String selektierteWerte)
    {
      String[] arrSelektierteWerte = selektierteWerte.Split(new String[] { " / " }, StringSplitOptions.None);
      ForEach(delegate(GenotypMukoviszidoseListe x)
      {
        foreach (GenotypMukoviszidose auswahl in x.Where(y => arrSelektierteWerte.Contains(y.bezeichnungLang)).ToList())
        {
          auswahl.istSelektiert = true;
        }
      });
    }

    /// <summary>
    /// Builds one group per enum value in the order Enum.GetValues returns, including groups that
    /// stay empty. Each option's lstLstGenotypMukoviszidose is left as loaded, so it has to be
    /// assigned before any option is selected.
    /// </summary>
    public static GenotypMukoviszidoseListeListe ladeGenotypen()
    {
      GenotypMukoviszidoseListeListe ergebnis = new GenotypMukoviszidoseListeListe();
      GenotypMukoviszidoseListe gesamtListe = GenotypMukoviszidose.ladeListe();
      foreach (AuflistungenMukoviszidose.haeufigkeitGenotyp haeufig in Enum.GetValues(typeof(AuflistungenMukoviszidose.haeufigkeitGenotyp)))
      {
        GenotypMukoviszidoseListe genotypen = new GenotypMukoviszidoseListe();
        genotypen.AddRange(gesamtListe.Where(x => x.haeufigkeit == haeufig).ToList());
        genotypen.beschriftung = SprachDateien.ladeWoerterbuchEintragAusEnum(haeufig);
        ergebnis.Add(genotypen);
      }
      return ergebnis;
    }
  }
}
