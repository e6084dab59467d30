/*
 * Holds one result row of a free-form patient group search as named values in a dictionary,
 * readable and writable both through a string indexer and through dynamic member access. Every
 * write raises PropertyChanged with the key as the property name. The static search first reorders
 * the search elements, then derives all query strings from that reordered list and loads rows as
 * dictionaries. It then pairs each row field with the search element at the same position and
 * converts the value into a display form. The sort therefore has to run before both the query
 * strings are built and the fields are mapped.
 */
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar
{
  /// <summary>
  /// The data contract name reuses the alias that the search also passes as xmlDatenVertrag, so
  /// both refer to the same name.
  /// </summary>
  [DataContract(Namespace = "", Name = BEZEICHNUNGXMLALIAS)]
  public class PatientengruppeDatensatz : DynamicObject, INotifyPropertyChanged
  {
    #region KonstantenDaten

    private const string BEZEICHNUNGXMLALIAS = "patgrupp";
    private const string BEZEICHNUNGPROZEDURPATIENTENGRUPPE = "patientengruppe";

    #endregion
    #region EigeneDaten

    // Event
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// This dictionary is the only store for the row's values. The indexer, TryGetMember,
    /// TrySetMember and GetDynamicMemberNames all work on this same dictionary.
    /// </summary>
    private readonly Dictionary<string, object> _daten = new Dictionary<string, object>();

    #endregion
    #region Eigenschaften

    // Indexer
    public object this[string schluessel]
    {
      // Reading a key that was never set throws KeyNotFoundException, because this is a plain
      // Dictionary lookup.
      get => _daten[schluessel];
      set
      {
        _daten[schluessel] = value;
        // The notification fires even when the new value equals the old one.
        HinweisEigenschaftGeaendert(schluessel);
      }
    }

    #endregion
    #region KonstanteMethoden

    // Methodem die aufgerufen werden, wenn eine Eigenschaft geändert wird
    protected void HinweisEigenschaftGeaendert(string eigenschaft)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
    }

    #endregion
    #region Methoden

    // Eigenschaft holen
    public override bool TryGetMember(GetMemberBinder binder, out object result)
    {
      // Ist die Eigenschaft vorhanden, Wert übergeben und auf TRUE setzen
      return _daten.TryGetValue(binder.Name, out result);
    }

    // Eigenschaft setzen
    public override bool TrySetMember(SetMemberBinder binder, object value)
    {
      _daten[binder.Name] = value;
      HinweisEigenschaftGeaendert(binder.Name);
      return true;
    }

    // Eigenschaftsnamen zurückgeben
    public override IEnumerable<string> GetDynamicMemberNames()
    {
      // Dynamic members can be listed without knowing them in advance, which lets generic
      // consumers find the result columns.
      return _daten.Keys;
    }

    public static PatientengruppeDatensatzListe sucheDatensaetze(PatientengruppeElementListe listeGesuchteElemente)
    {
      //zuletzt die OR Felder verwenden
      listeGesuchteElemente = listeGesuchteElemente.sortiereEintraegeOhneAbfragefeldNachHinten();

      // Each found row comes back as a dictionary whose field order is expected to match the
      // element order of the sorted list.
      List<IDictionary<string, object>> listeGefundenerDaten = new DatenbehaelterDBF<PatientengruppeDatensatzListe, PatientengruppeDatensatz>
      {
        vfpFunktion = BEZEICHNUNGPROZEDURPATIENTENGRUPPE,
        xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
        kriterium = "patgruppe",
        sonstige1 = listeGesuchteElemente.kombiniereSuchOptionen(),
        sonstige2 = listeGesuchteElemente.kombiniereSuchFelder(),
        sonstige3 = listeGesuchteElemente.kombinierePraeFunktionen(),
        sonstige4 = listeGesuchteElemente.kombinierePostFunktionen(),
        sonstige5 = listeGesuchteElemente.ermittleZeitraumAusschluss()
      }.ladeDynamischeListe();

      PatientengruppeDatensatzListe listeErgebnisDatensaetze = new PatientengruppeDatensatzListe();
      foreach (IDictionary<string, object> datensatz in listeGefundenerDaten)
      {
        // The counter restarts for each row, so the first field of a row always pairs with the
        // first element.
        int zaehlerGesuchteElemente = 0;
        // ReSharper disable once UseObjectOrCollectionInitializer
        PatientengruppeDatensatz ergebnisdatensatz = new PatientengruppeDatensatz();
        foreach (KeyValuePair<string, object> feld in datensatz)
        {
          // If two elements share a BezeichnungErgebnisliste, the later field overwrites the
          // earlier one in this record.
          string bezeichnungErgebnisfeld = listeGesuchteElemente[zaehlerGesuchteElemente].BezeichnungErgebnisliste;

          if (listeGesuchteElemente[zaehlerGesuchteElemente].datumsFeld)
          {
            //Prüfen, ob ein Datum vorliegt
            DateTime zwischenerg = Convert.ToDateTime(feld.Value);
            // ToShortDateString uses the current culture, so the stored value is text and no
            // longer a DateTime.
            ergebnisdatensatz[bezeichnungErgebnisfeld] = zwischenerg.ToShortDateString();
          }
          else
          {
            // The branches are checked in order. Example: for a field with a chosen option whose
            // speicherWert matches the value, the long label wins even when the field is also
            // numeric.
            if (listeGesuchteElemente[zaehlerGesuchteElemente].gewaehlteAuswahlOption != null &&
                listeGesuchteElemente[zaehlerGesuchteElemente].gewaehlteAuswahlOption.speicherWert == (string)feld.Value)
            {
              //wenn gewählt, dann zuerst die Bezeichnung der Auswahloption verwenden
              ergebnisdatensatz[bezeichnungErgebnisfeld] = listeGesuchteElemente[zaehlerGesuchteElemente].gewaehlteAuswahlOption.bezeichnungLang;
            }
            else if (listeGesuchteElemente[zaehlerGesuchteElemente].feldNumerisch)
            {
              // The numeric value is passed to Umrechner.umwandlungKultur as text, with false as
              // its second argument.
              ergebnisdatensatz[bezeichnungErgebnisfeld] = Umrechner.umwandlungKultur(feld.Value.ToString(), false);
            }
            else if (listeGesuchteElemente[zaehlerGesuchteElemente].listeAuswahlOptionErgebnis != null)
            {
              //AuswahlOption umwandeln
              AuswahlOptionen.BasisKlassen.AuswahlOption auswahlOption = listeGesuchteElemente[zaehlerGesuchteElemente].listeAuswahlOptionErgebnis.ladeAuswahlOptionSpeicherwert((String)feld.Value);
              if (auswahlOption != null)
              {
                ergebnisdatensatz[bezeichnungErgebnisfeld] = auswahlOption.bezeichnungLang;
              }
              else
              {
                //wenn die AuswahlOption nicht gefunden wurde, wird der Wert so übernommen
                ergebnisdatensatz[bezeichnungErgebnisfeld] = feld.Value;
              }
            }
            else
            {
              ergebnisdatensatz[bezeichnungErgebnisfeld] = feld.Value;
            }
          }
          //ist eine Kodierung des Feldes aktiv, dann muss der Wert dekodiert werden, 
          //wobei eine eventuell vorhandene DatumsUmwandlung vorher erfolgt sein muss
          if (listeGesuchteElemente[zaehlerGesuchteElemente].zeichenkettenKonvertierung)
            ergebnisdatensatz[bezeichnungErgebnisfeld] = Kodierung.DecodeEncodedNonAsciiCharacters(feld.Value.ToString());

          zaehlerGesuchteElemente++;
        }

        // A record is added for every loaded row, so the result count equals the row count.
        listeErgebnisDatensaetze.Add(ergebnisdatensatz);
      }

      return listeErgebnisDatensaetze;
    }

    #endregion
  }
}
