/*
 * Holds a document's field definitions as a serializable list and prepares them for output.
 * Callers can sort by order, take one block, and insert or append definitions without adding
 * duplicates. bearbeiteFeldListe builds a new display list. It drops blank and placeholder fields
 * and separates examination-date sections with blank entries. wandleFeldDefinitionenUm fills in
 * values in place. For each definition it calls, through reflection, the method that definition
 * names on a class in the patient-data namespace.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenliste;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// The list is serialized with the root name VFPData and no XML namespace, so changing either
    /// changes the expected format.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class FeldDefinitionenListe
       : List<FeldDefinition>
    {
        public void sortiereReihenfolge()
        {
            // Sorts ascending by reihenfolge; List.Sort is not stable, so entries with equal
            // reihenfolge can swap places.
            Sort((a, b) => a.reihenfolge.CompareTo(b.reihenfolge));
        }

        public FeldDefinitionenListe HoleFelddefinitionenZuBlock(int schluesselBlock)
        {
            var res = new FeldDefinitionenListe();
            res.AddRange(this.Where(x => x.blockId == schluesselBlock));
            return res;
        }

        public FeldDefinitionenListe bearbeiteFeldListe()
        {
            var res = new FeldDefinitionenListe();
            // First pass keeps the input order. It drops entries already marked blank, and
            // unlabeled entries whose raw or displayed value is the placeholder "_".
            foreach (FeldDefinition felddef in this)
            {
                if (felddef.feldLeer == true)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(felddef.anzeigeBeschriftung))
                {
                    if (felddef.wert.Equals("_") || felddef.holeAnzeigeWert(" ").Equals("_"))
                    {
                        continue;
                    }
                    res.Add(felddef);
                    continue;
                }
                res.Add(felddef);
            }
            // i runs up to and including Count, so the end of the list is handled like the start
            // of a new examination-date section. Example: [A, U1, B, U2] becomes [A, blank, U1, B,
            // blank, U2]. U2 has nothing after it, so it is removed, and the trailing blank goes
            // below, leaving [A, blank, U1, B].
            for (var i = 1; i <= res.Count; i++)
            {
                if (i == res.Count ||
                    res[i].istUntersuchungsdatum())
                {
                    // An examination date followed directly by another one, or by the end, has no
                    // fields of its own and is dropped. After i-- and the loop's i++, checking
                    // resumes with the element that followed it.
                    if (res[i - 1].istUntersuchungsdatum())
                    {
                        res.RemoveAt(i - 1);
                        i--;
                        continue;
                    }
                    else if (res[i - 1].istEntlassdatum())
                    {
                        res.RemoveAt(i - 1);
                        i--;
                        if (i > 0)
                        {
                            res.RemoveAt(i - 1);
                            i--;
                        }
                        continue;
                    }
                    // Otherwise a blank entry is inserted in front of the section start. i++
                    // together with the loop step moves past both the blank and the date.
                    var leer = new FeldDefinition()
                    {
                        feldLeer = true
                    };
                    res.Insert(i, leer);
                    i++;
                }
            }
            if (res.Count > 0)
            {
                if (res[res.Count - 1].feldLeer == true)
                {
                    res.RemoveAt(res.Count - 1);
                }
            }
            return res;
        }

        public void fuegeDefinitionenHinzu(int position, List<FeldDefinition> listeFelder)
        {
            // pos advances for every element, skipped duplicates included, so each new element
            // keeps its offset from position. Math.Min turns positions past the end into appends.
            // Contains uses Equals, so items already present, or added earlier in this call, are
            // skipped.
            var pos = position;
            listeFelder.ForEach(x =>
            {
                if (!Contains(x))
                {
                    Insert(Math.Min(pos, Count), x);
                }
                pos++;
            });
        }

        public void fuegeDefinitionenHintenAn(List<FeldDefinition> listeFelder)
        {
            listeFelder.ForEach(x =>
            {
                if (!Contains(x))
                {
                    Add(x);
                }
            });
        }

        public void wandleFeldDefinitionenUm(Stamm stamm, bool terminAggregiert)
        {
            var alleDefinitionenOK = true;
            var definition = string.Empty;
            var objekte = new List<object>();
            foreach (FeldDefinition feldDefinition in this)
            {
                try
                {
                    definition = AuswahlOption.holeAuswahlOptionLang(feldDefinition);
                    if (!feldDefinition.klasse.Equals(string.Empty))
                    {
                        var klasse = feldDefinition.klasse;
                        // Without an assembly-qualified name, Type.GetType searches only the
                        // calling assembly and the core library. An unknown name yields null,
                        // which makes CreateInstance throw into the catch.
                        var type = Type.GetType("QuaroVio.Daten.Datenstrukturen.Patientendaten." + klasse);
                        // One instance per class is created and reused for every later definition
                        // naming that class, so any state it keeps is shared between those calls.
                        var obj = objekte.Where(x => x.GetType() == type).FirstOrDefault();
                        if (obj == null)
                        {
                            obj = Activator.CreateInstance(type);
                            objekte.Add(obj);
                        }
                        var methode = type.GetMethod(feldDefinition.methode);
                        var parameter = methode.GetParameters();
                        object[] methodenParameter = null;
                        // Arguments depend on the parameter count. 1 gives the trimmed wert. 2
                        // gives wert plus stamm if the second parameter is Stamm, otherwise the
                        // converted date. 3 gives wert, date and stamm. 4 adds terminAggregiert.
                        // Any other count leaves the arguments null.
                        if (parameter.Length == 1)
                        {
                            methodenParameter = new object[]
                            {
                                feldDefinition.wert.Trim()
                            };
                        }
                        if (parameter.Length == 2)
                        {
                            if (parameter[1].ParameterType == typeof(Stamm))
                            {
                                methodenParameter = new object[]
                                {
                                    feldDefinition.wert.Trim(),
                                    stamm
                                };
                            }
                            else
                            {
                                methodenParameter = new object[]
                                {
                                    feldDefinition.wert.Trim(),
                                    Umrechner.datetimeNullableToDatetime(feldDefinition.datum)
                                };
                            }
                        }
                        if (parameter.Length == 3)
                        {
                            methodenParameter = new object[]
                            {
                                feldDefinition.wert.Trim(),
                                Umrechner.datetimeNullableToDatetime(feldDefinition.datum),
                                stamm
                            };
                        }
                        if (parameter.Length == 4)
                        {
                            methodenParameter = new object[]
                            {
                                feldDefinition.wert.Trim(),
                                Umrechner.datetimeNullableToDatetime(feldDefinition.datum),
                                stamm,
                                terminAggregiert
                            };
                        }

                        // The method is invoked only when it returns FeldDefinition; for any other
                        // return type nothing is called.
                        if (methode.ReturnType == typeof(FeldDefinition))
                        {
                            var zusatzFeldDefinition = (FeldDefinition)methode.Invoke(obj, methodenParameter);
                            feldDefinition.wert = zusatzFeldDefinition.wert;
                            feldDefinition.anzeigeEinheit = zusatzFeldDefinition.anzeigeEinheit;
                            feldDefinition.anzeigeReferenzBereich = zusatzFeldDefinition.anzeigeReferenzBereich;
                            feldDefinition.EinheitNichtAnzeigen = zusatzFeldDefinition.EinheitNichtAnzeigen;
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception, such as an unknown class or method, is logged with the current
                    // definition text and marks the run as failed without stopping the loop.
                    Fehlermeldungen.meldungNormal(e, "Definition: " + definition);
                    alleDefinitionenOK = false;
                }
            }
            if (!alleDefinitionenOK)
            {
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerArztbrieferstellung"));
            }
        }
    }
}
