/*
 * Base class for input records that validates entries, compares two records of the same type for
 * data matching, clears or copies user-editable properties, and builds display labels from
 * dictionary attributes. Most members find properties by reflection on the runtime type, filtered
 * by attributes such as VomBenutzerAenderbar, Required, KopierenNichtErlaubt, WertLeer,
 * ZahlNullMoeglich and IstMemo. The validierungErlaubt flag gates the range and comparison checks,
 * which show a message and return false on failure. abgleichDaten uses pruefeObEigenschaftBefuellt
 * to decide whether a value counts as filled and erstelleBeschriftung for its labels, and it can
 * write merged or replacement values into the object it compares against. The constructor caches
 * validation attributes and getters that the Error property reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using QuaroVio.Proxy;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten;

namespace QuaroVio.Daten.Datenstrukturen {
	/// <summary>
	/// Implements IDataErrorInfo, but only Error reports messages; the indexer returns an empty
	/// string for every property name.
	/// </summary>
	[DataContract]
	public class BasisEingabe : BasisDaten, IDataErrorInfo {
        /// <summary>
        /// Both caches are keyed by property name and built with the same filter, so each key in
        /// _validierer also exists here and Error can look up the getter for every validator entry.
        /// </summary>
        private readonly Dictionary<string, Func<BasisDaten, object>> _eigenschaftGetters;
        private readonly Dictionary<string, ValidationAttribute[]> _validierer;
        private bool _validierungErlaubt;

        /// <summary>
        /// Upper character count for KuerzeText; longer first lines are cut to this length and get
        /// " ..." appended.
        /// </summary>
        private const int MAXIMALELAENGETEXT = 40;

		/// <summary>
		/// When false, validierungVergleich, ueberpruefeBereich and both pruefeWert methods return
		/// true without showing a message; validierungPflichtfelder does not read this flag.
		/// </summary>
		public bool validierungErlaubt {
			get {
				return _validierungErlaubt;
			}
			set {
				_validierungErlaubt = value;
			}
		}

        /// <summary>
        /// Read-only label taken from the WoerterbucheintragAttribute of the runtime type,
        /// inherited attributes included; the marker keeps it out of kopiereAenderbareFelder.
        /// </summary>
        [KopierenNichtErlaubt()]
		public string bezeichnung {
			get {
				var zeichenkette = "";
				// With no attribute on the type or its bases, the label stays an empty string.
				var attribut = GetType().GetCustomAttribute<WoerterbucheintragAttribute>(true);
				if (attribut != null) {
                    zeichenkette = attribut.eintragWoerterbuch;
                }

				return zeichenkette;
			}
		}

        /// <summary>
        /// Reflects once per instance over all public properties and keeps only those with at least
        /// one ValidationAttribute, so Error does not repeat the attribute lookup; if the same name
        /// came back twice from GetProperties, ToDictionary would throw here.
        /// </summary>
        public BasisEingabe() {
            _validierer = GetType().GetProperties().Where(p => holeValidierungen(p).Length > 0).ToDictionary(p => p.Name, p => holeValidierungen(p));
            _eigenschaftGetters = GetType().GetProperties().Where(p => holeValidierungen(p).Length > 0).ToDictionary(p => p.Name, p => holeWertGetter(p));
        }

        /// <summary>
        /// Fails when the first value is strictly larger than the second, e.g. 5 and 3 show a stop
        /// message built from wbEintrag and parameterListe, while 3 and 3 pass.
        /// </summary>
        protected bool validierungVergleich(double wertKleiner, double wertGroesser, string wbEintrag, params string[] parameterListe) {
			if (!validierungErlaubt) {
				return true;
			}

			if (wertKleiner > wertGroesser) {
                MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbEintrag, parameterListe), MessageBoxButton.OK);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Both bounds are inclusive: with minimum 1 and maximum 10, the value 10 passes and 10.5
		/// shows the implausible-input warning.
		/// </summary>
		protected bool ueberpruefeBereich(double wert, double minimum, double maximum) {
			if (!validierungErlaubt) {
				return true;
			}

			// A value of 0 is accepted without a range check, so an empty numeric field never
			// triggers the warning.
			if (wert.Equals(0)) {
				return true;
			}

			if (wert >= minimum && wert <= maximum) {
				return true;
			}

            MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEingabeUnglaubhaft", wert.ToString()));
			return false;
		}

        /// <summary>
        /// Stops at the first Required property that is not filled, so one call shows at most one
        /// missing-input message.
        /// </summary>
        protected bool validierungPflichtfelder(bool ausgabeMeldung) {
            var eigenschaftenPflichtfeld = GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(RequiredAttribute))).ToList();
            foreach (var eigenschaft in eigenschaftenPflichtfeld) {
                if (!PruefePflichtfeldBefuellt(eigenschaft, ausgabeMeldung)) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Lazy options are first unwrapped to their stored value so that Datenpruefung judges the
        /// stored text rather than the wrapper object.
        /// </summary>
        protected bool PruefePflichtfeldBefuellt(PropertyInfo eigenschaft, bool ausgabeMeldung) {
            var pruefung = true;
            if (!Datenpruefung.pruefeObWertEingegeben(holeObjektFuerPruefung(eigenschaft))) {
                pruefung = false;
                // If no dictionary label can be built for the property, its raw property name
                // appears in the message instead.
                var zeichenkette = erstelleBeschriftung(eigenschaft);
                if (string.IsNullOrEmpty(zeichenkette)) {
                    zeichenkette = eigenschaft.Name;
                }
                if (ausgabeMeldung) {
                    MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEingabeFehlend", zeichenkette), SprachDateien.ladeZeichenKetten("wbEingabeFehlend"));
                }
            }
            return pruefung;
        }

		/// <summary>
		/// A value equal to the limit already fails: with max 100, the value 100 shows the
		/// too-large warning, where max and the localized unit are passed as separate arguments.
		/// </summary>
		protected bool pruefeWertZuGross(int wert, int max, string einheit) {
            if (!validierungErlaubt) {
                return true;
            }

            var pruefung = true;
            if (wert >= max) {
				MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWertZuGross", max, SprachDateien.ladeZeichenKetten(einheit)), SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch"));
				pruefung = false;
			}
			return pruefung;
		}

		/// <summary>
		/// Same rule as the int overload, applied to double values: wert &gt;= max fails.
		/// </summary>
		protected bool pruefeWertZuGross(double wert, double max, string einheit) {
            if (!validierungErlaubt) {
                return true;
            }

            var pruefung = true;
            if (wert >= max) {
				MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWertZuGross", max, SprachDateien.ladeZeichenKetten(einheit)), SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch"));
				pruefung = false;
			}
			return pruefung;
		}

		/// <summary>
		/// Unlike pruefeWertZuGross, a value equal to the limit passes and only a larger one fails;
		/// max and the localized unit are joined with a space into a single replacement argument.
		/// </summary>
		protected bool pruefeWertKleinerGleich(double wert, double max, string einheit) {
            if (!validierungErlaubt) {
                return true;
            }

            var pruefung = true;
            if (wert > max) {
				MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWertZuHoch", max + " " + SprachDateien.ladeZeichenKetten(einheit)), SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch"));
				pruefung = false;
			}
			return pruefung;
		}

        /// <summary>
        /// Returns the property value, or the stored value when it is an IFauleAuswahlOption, so
        /// required-field checks compare stored codes.
        /// </summary>
        private object holeObjektFuerPruefung(PropertyInfo eigenschaft) {
            var ergebnis = eigenschaft.GetValue(this, null);
            if (ergebnis is IFauleAuswahlOption) {
                ergebnis = (ergebnis as IFauleAuswahlOption).holeSpeicherwert();
            }
            return ergebnis;
        }

        /// <summary>
        /// Includes inherited validation attributes; a property without any yields an empty array,
        /// which the constructor uses to leave it out.
        /// </summary>
        private ValidationAttribute[] holeValidierungen(PropertyInfo property) {
            return (ValidationAttribute[])property.GetCustomAttributes(typeof(ValidationAttribute), true);
        }

        /// <summary>
        /// The closure captures the PropertyInfo, so each getter reads that one property from
        /// whatever object it is given.
        /// </summary>
        private Func<BasisDaten, object> holeWertGetter(PropertyInfo property) {
            return (viewmodel => property.GetValue(viewmodel, null));
        }

        /// <summary>
        /// Dates become short date text, so two DateTime values on the same day compare equal
        /// regardless of time; other values use their trimmed ToString. Callers pass only non-null
        /// values.
        /// </summary>
        private string HoleWertAlsString(object wertEigenschaft) {
            return wertEigenschaft is DateTime ? ((DateTime)wertEigenschaft).ToShortDateString() : wertEigenschaft.ToString().Trim();
        }

        /// <summary>
        /// Compares this object (the current values) with vergleichsobjekt (the original) property
        /// by property for every VomBenutzerAenderbar property and collects the differences as
        /// Datenabgleich entries: automatisch entries need no user decision, manuellEinzelwert and
        /// manuellMemo ones ask the user. Branches are tried in a fixed order: option, lazy option,
        /// FuzzyDatum, doctor, cost carrier, memo, then plain text.
        /// </summary>
        public DatenabgleichListe abgleichDaten(BasisEingabe vergleichsobjekt, Stamm patient, bool grosskleinIgnorieren) {
            var ergebnis = new DatenabgleichListe(GetType());

            // A null or differently typed comparison object yields an empty list rather than an
            // error.
            if (vergleichsobjekt == null) {
                return ergebnis;
            }

            if (GetType() != vergleichsobjekt.GetType()) {
                return ergebnis;
            }

            var properties = GetType().GetProperties().Where(eigenschaft => Attribute.IsDefined(eigenschaft, typeof(VomBenutzerAenderbarAttribute))).ToList();
            foreach (var property in properties) {
                var wertAktuell = property.GetValue(this);
                var wertAktuellOriginal = property.GetValue(vergleichsobjekt);

                // Properties that are null in the original are skipped entirely, so nothing in the
                // current object can be offered for them.
                if (wertAktuellOriginal == null) {
                    continue;
                }

                // A null current value against a non-null original is listed as automatic with
                // empty texts on both sides.
                if (wertAktuell == null) {
                    ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), "", "", artAbgleichNachfrageBenutzer.automatisch));
                }
                else {
                    var zeichenketteAktuiell = HoleWertAlsString(wertAktuell);
                    var zeichenketteOriginal = HoleWertAlsString(wertAktuellOriginal);

                    // Lower-casing affects only the plain text comparisons in the last branch; the
                    // option, lazy option, date, doctor and cost carrier branches compare their
                    // values unchanged, and the texts stored in entries keep their case.
                    var zeichenkettenVergleichAktuell = grosskleinIgnorieren ? zeichenketteAktuiell.ToLower() : zeichenketteAktuiell;
                    var zeichenkettenVergleichAktuellOriginal = grosskleinIgnorieren ? zeichenketteOriginal.ToLower() : zeichenketteOriginal;

                    // The type test matches AuswahlOption itself, any subclass, and any type
                    // AuswahlOption derives from.
                    if (property.PropertyType.IsSubclassOf(typeof(AuswahlOption)) || property.PropertyType.IsAssignableFrom(typeof(AuswahlOption))) {
                        var auswahloptionAktuell = (wertAktuell as AuswahlOption);
                        var auswahloptionAlt = (wertAktuellOriginal as AuswahlOption);
                        // An entry is added only when the original is filled, has a non-empty
                        // stored value, and that value differs from the current one.
                        if (vergleichsobjekt.pruefeObEigenschaftBefuellt(property)
                            // ein Überschreiben nur, wenn tatsächlcih was anderes angegeben wird
                            && !string.IsNullOrEmpty(auswahloptionAlt.speicherWert)
                            // und damit wird auch der Fall unbekannt abgedeckt, wenn eine Zeichenkette für unbekannt besteht
                            && !auswahloptionAktuell.speicherWert.Equals(auswahloptionAlt.speicherWert)) {
                            var auflAbgleichNachfrageBenutzer = artAbgleichNachfrageBenutzer.manuellEinzelwert;
                            // If the current option does not count as filled, the entry is
                            // automatic instead of a manual single-value choice.
                            if (!pruefeObEigenschaftBefuellt(property))
                                auflAbgleichNachfrageBenutzer = artAbgleichNachfrageBenutzer.automatisch;

                            ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), auswahloptionAlt.bezeichnungLang, auswahloptionAktuell.bezeichnungLang, auflAbgleichNachfrageBenutzer));

                        }
                    }
                    else if (property.PropertyType.GetInterfaces().Contains(typeof(IFauleAuswahlOption))) {
                        var faleOptionAktuell = (wertAktuell as IFauleAuswahlOption);
                        var faleOptionAlt = (wertAktuellOriginal as IFauleAuswahlOption);
                        // For lazy options the stored values are compared; an empty original
                        // stored value is never listed, and an empty or unfilled current value
                        // makes the entry automatic.
                        if (vergleichsobjekt.pruefeObEigenschaftBefuellt(property)) {
                            var auswahloptionAktuell = faleOptionAktuell.holeSpeicherwert();
                            var faleAuswahloptionAlt = faleOptionAlt.holeSpeicherwert();
                            if (!auswahloptionAktuell.Equals(faleAuswahloptionAlt) && !string.IsNullOrEmpty(faleAuswahloptionAlt)) {
                                var auflAbgleichNachfrageBenutzer = artAbgleichNachfrageBenutzer.manuellEinzelwert;
                                if (string.IsNullOrEmpty(auswahloptionAktuell) || !pruefeObEigenschaftBefuellt(property))
                                    auflAbgleichNachfrageBenutzer = artAbgleichNachfrageBenutzer.automatisch;
                                ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), faleOptionAlt.holeBezeichnungLang(), faleOptionAktuell.holeBezeichnungLang(), auflAbgleichNachfrageBenutzer));
                            }
                        }
                    }
                    else if (property.PropertyType.IsSubclassOf(typeof(FuzzyDatum)) || property.PropertyType.IsAssignableFrom(typeof(FuzzyDatum))) {
                        var viewmodelAkteull = (wertAktuell as FuzzyDatum);
                        var viewmodelOrginal = (wertAktuellOriginal as FuzzyDatum);
                        // Fuzzy dates are compared with Equals, so the texts shown come from
                        // textAusgabe only after a difference is found.
                        if (!viewmodelAkteull.Equals(viewmodelOrginal)) {
                            var auflAbgleichNachfrageBenutzer = artAbgleichNachfrageBenutzer.manuellEinzelwert;
                            if (!viewmodelAkteull.datum.HasValue || !viewmodelOrginal.datum.HasValue) {
                                // nicht bzw. nicht genau angegebenes Datum
                                auflAbgleichNachfrageBenutzer = artAbgleichNachfrageBenutzer.automatisch;
                                // When the original has no exact date, the current fuzzy value is
                                // written into vergleichsobjekt immediately, before the user sees
                                // the list.
                                if (!viewmodelOrginal.datum.HasValue) {
                                    // ungenaues Datum ersetzen
                                    property.SetValue(vergleichsobjekt, wertAktuell);
                                }
                            }
                            ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), viewmodelOrginal.textAusgabe, viewmodelAkteull.textAusgabe, auflAbgleichNachfrageBenutzer));
                        }
                    }
                    else if (wertAktuell is BetreuenderArzt && wertAktuellOriginal is BetreuenderArzt) {
                        var arztAktuell = (wertAktuell as BetreuenderArzt);
                        var arztOriginal = (wertAktuellOriginal as BetreuenderArzt);
                        // An original doctor with id 0 or the same comparison text produces no
                        // entry.
                        if (arztOriginal.idBetreuenderArzt == 0 || arztAktuell.ausgabeAbgleich.Equals(arztOriginal.ausgabeAbgleich)) {
                            continue;
                        }

                        var artAbgleich = artAbgleichNachfrageBenutzer.manuellEinzelwert;
                        // Since an original with id 0 was skipped above, the entry becomes
                        // automatic when the current doctor has id 0 or either comparison text is
                        // empty.
                        if (arztAktuell.idBetreuenderArzt == 0
                            || arztOriginal.idBetreuenderArzt == 0
                            || string.IsNullOrEmpty(arztAktuell.ausgabeAbgleich)
                            || string.IsNullOrEmpty(arztOriginal.ausgabeAbgleich)) {
                            artAbgleich = artAbgleichNachfrageBenutzer.automatisch;
                        }

                        ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), arztOriginal.ausgabeAbgleich, arztAktuell.ausgabeAbgleich, artAbgleich));
                    }
                    else if (wertAktuell is Kostentraeger && wertAktuellOriginal is Kostentraeger) {
                        var kassenAktuell = (wertAktuell as Kostentraeger);
                        var kassenOriginal = (wertAktuellOriginal as Kostentraeger);
                        // Same scheme as the doctor branch: an original with id 0 or equal
                        // comparison text is skipped.
                        if (kassenOriginal.kostentraegerId == 0 || kassenAktuell.ausgabeAbgleich.Equals(kassenOriginal.ausgabeAbgleich)) {
                            continue;
                        }

                        var artAbgleich = artAbgleichNachfrageBenutzer.manuellEinzelwert;
                        // A current cost carrier with id 0 makes the entry automatic.
                        if (kassenAktuell.kostentraegerId == 0 || kassenOriginal.kostentraegerId == 0) {
                            artAbgleich = artAbgleichNachfrageBenutzer.automatisch;
                        }
                        ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), kassenOriginal.ausgabeAbgleich, kassenAktuell.ausgabeAbgleich, artAbgleich));
                    }
                    else if (Attribute.IsDefined(property, typeof(IstMemoAttribute))) {
                        // Memo texts are merged by zeichenkettenAbgleich and the merged text is
                        // written into vergleichsobjekt; every non-null memo pair yields a
                        // manuellMemo entry, even when the texts match.
                        var zeichenketteZusammenhaengend = ZeichenkettenErsetzung.zeichenkettenAbgleich(zeichenketteOriginal, zeichenketteAktuiell);
                        property.SetValue(vergleichsobjekt, zeichenketteZusammenhaengend);
                        ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), zeichenketteZusammenhaengend, zeichenketteAktuiell, artAbgleichNachfrageBenutzer.manuellMemo));
                    }
                    else {
                        // An empty current text is listed as automatic, and this entry uses an
                        // empty label instead of calling erstelleBeschriftungAbgleich.
                        if (string.IsNullOrEmpty(zeichenkettenVergleichAktuell)) {
                            // diese Zeile nur einbauen, wenn auch gefragt werden soll, wenn eine Variable praktisch gelöscht werden soll
                            // also nicht ausgefüllt werden würde
                            ergebnis.Add(new Datenabgleich(property, string.Empty, zeichenketteOriginal, zeichenketteAktuiell, artAbgleichNachfrageBenutzer.automatisch));
                        }
                        else {
                            if (Attribute.IsDefined(property, typeof(ZahlNullMoeglichAttribute))) {
                                // For properties where zero is a real value, a differing non-empty
                                // import is listed as manuellEinzelwert even when the current value is
                                // "0", which the last branch below would otherwise skip.
                                if (!zeichenkettenVergleichAktuell.Equals(zeichenkettenVergleichAktuellOriginal) && !string.IsNullOrEmpty(zeichenkettenVergleichAktuellOriginal)) {     // Änderung
                                    ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), zeichenketteOriginal, zeichenketteAktuiell, artAbgleichNachfrageBenutzer.manuellEinzelwert));
                                }
                            }
                            else if (!pruefeObEigenschaftBefuellt(this, property)) {
                                ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), zeichenketteOriginal, zeichenketteAktuiell, artAbgleichNachfrageBenutzer.automatisch));
                            }
                            else if (!zeichenkettenVergleichAktuell.Equals(zeichenkettenVergleichAktuellOriginal)
                                && vergleichsobjekt.pruefeObEigenschaftBefuellt(property) /* sonst Fläche im Fenster, dass letztendlich null angehakt ist */
                                && zeichenkettenVergleichAktuellOriginal != "0") {
                                ergebnis.Add(new Datenabgleich(property, erstelleBeschriftungAbgleich(property, patient), zeichenketteOriginal, zeichenketteAktuiell, artAbgleichNachfrageBenutzer.manuellEinzelwert));
                            }
                        }
                    }
                }
            }

            return ergebnis;
        }

        /// <summary>
        /// For insulin therapy records the short label of ernaehrungseinheit is passed on as the
        /// extra text, which only the bisherempfohlenEinheit and medikationWeitere label styles
        /// use.
        /// </summary>
        private string erstelleBeschriftungAbgleich(PropertyInfo eigenschaftFuerBeschriftung, Stamm patient) {
            var basisInsulinTherapie = this as BasisInsulinTherapie;
            if (basisInsulinTherapie != null) {
                return erstelleBeschriftung(eigenschaftFuerBeschriftung, patient, AuswahlOption.holeAuswahlOptionKurz(basisInsulinTherapie.ernaehrungseinheit));
            }

            return erstelleBeschriftung(eigenschaftFuerBeschriftung, patient);
        }

        /// <summary>
        /// True as soon as any user-editable property of this object counts as filled.
        /// </summary>
        public virtual bool pruefeObDatenEingetragen() {
            return pruefeObDatenEingetragen(this);
        }

        /// <summary>
        /// Reflects over the runtime type of tmpBasisEingabe, not of this, and returns on the first
        /// filled VomBenutzerAenderbar property; with none filled it returns false.
        /// </summary>
        public virtual bool pruefeObDatenEingetragen(BasisEingabe tmpBasisEingabe) {
            var eigenschaften = tmpBasisEingabe.GetType().GetProperties().Where(eigenschaft => Attribute.IsDefined(eigenschaft, typeof(VomBenutzerAenderbarAttribute))).ToList();
            foreach (var eigenschaft in eigenschaften) {
                if (pruefeObEigenschaftBefuellt(tmpBasisEingabe, eigenschaft)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check as pruefeObDatenEingetragen, but properties contained in lstAusnahmen are
        /// ignored.
        /// </summary>
        public virtual bool PruefeObDatenEingetragen(BasisEingabe tmpBasisEingabe, List<PropertyInfo> lstAusnahmen) {
            var eigenschaften = tmpBasisEingabe.GetType().GetProperties().Where(eigenschaft => Attribute.IsDefined(eigenschaft, typeof(VomBenutzerAenderbarAttribute)) && !lstAusnahmen.Contains(eigenschaft)).ToList();
            foreach (var eigenschaft in eigenschaften) {
                if (pruefeObEigenschaftBefuellt(tmpBasisEingabe, eigenschaft)) {
                    return true;
                }
            }
            return false;
        }

        public virtual bool pruefeObEigenschaftBefuellt(PropertyInfo eigenschaft) {
            return pruefeObEigenschaftBefuellt(this, eigenschaft);
        }

        /// <summary>
        /// A WertLeer attribute either marks the property as never filled (keinWert) or supplies
        /// the text that counts as empty; without it the empty text is string.Empty.
        /// </summary>
        public virtual bool pruefeObEigenschaftBefuellt(BasisEingabe tmpBasisEingabe, PropertyInfo eigenschaft) {
            var wertLeer = string.Empty;
            var wertLeerCustomAttribute = eigenschaft.GetCustomAttribute<WertLeerAttribute>(true);
            if (wertLeerCustomAttribute != null) {
                if (wertLeerCustomAttribute.keinWert) {
                    return false;
                }
                wertLeer = wertLeerCustomAttribute.wertLeer;
            }

            var wertEigenschaft = eigenschaft.GetValue(tmpBasisEingabe);
            return pruefeObEigenschaftBefuellt(wertEigenschaft, wertLeer, eigenschaft.PropertyType);
        }

        /// <summary>
        /// The checks run in order and the first matching type decides: options compare their
        /// stored value with wertLeer, bool counts when true, int and double when not zero,
        /// DateTime when not MinValue, and everything else by its trimmed text.
        /// </summary>
        public bool pruefeObEigenschaftBefuellt(object wertEigenschaft, string wertLeer, Type typ) {
            if (wertEigenschaft == null) {
                return false;
            }

            // With the default empty wertLeer, an option whose stored value is an empty string
            // counts as not filled.
            if (typ.IsSubclassOf(typeof(AuswahlOption)) || typ.IsAssignableFrom(typeof(AuswahlOption))) {
                return (wertEigenschaft as AuswahlOption).speicherWert != wertLeer;
            }

            if (typ.GetInterfaces().Contains(typeof(IFauleAuswahlOption))) {
                return (wertEigenschaft as IFauleAuswahlOption).holeSpeicherwert() != wertLeer;
            }

            if (wertEigenschaft is bool) {
                var b = (bool)wertEigenschaft;
                return b;
            }
            if (wertEigenschaft is int) {
                var i = (int)wertEigenschaft;
                return System.Math.Abs(i) > 0;
            }
            if (wertEigenschaft is double) {
                var d = (double)wertEigenschaft;
                return System.Math.Abs(d) > 0;
            }
            if (wertEigenschaft is DateTime) {
                var dt = (DateTime)wertEigenschaft;
                return !DateTime.Equals(DateTime.MinValue, dt);
            }

            // A FuzzyDatum without its own empty marker falls through to the text test with
            // "null_nichtAngegeben" as the empty text.
            if (wertEigenschaft is FuzzyDatum) {
                if (string.IsNullOrEmpty(wertLeer)) {
                    wertLeer = "null_nichtAngegeben";
                }
            }

            /* ab hier Zeichenkette */

            if (wertEigenschaft.ToString().Trim() != wertLeer) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets every user-editable property to null with validation switched off, so setters do
        /// not show messages while clearing, and restores the previous flag afterwards.
        /// </summary>
        public void leereAenderbareFelder() {
            var validierungErlaubtFrueher = validierungErlaubt;
            validierungErlaubt = false;
            var eigenschaftenImportieren = GetType().GetProperties().Where(eigenschaft => Attribute.IsDefined(eigenschaft, typeof(VomBenutzerAenderbarAttribute))).ToList();
            foreach (var property in eigenschaftenImportieren) {
                try {
                    property.SetValue(this, null, null);
                }
                catch (ArgumentException fehler) {
                    Fehlermeldungen.meldungNormal(fehler);
                }
            }
            validierungErlaubt = validierungErlaubtFrueher;
        }

        /// <summary>
        /// Keeps only the first line of text and shortens it, e.g. a 50-character first line
        /// becomes its first 40 characters plus " ...", 44 characters in all; null or empty text is
        /// returned unchanged.
        /// </summary>
        protected string KuerzeText(string text) {
            if (string.IsNullOrEmpty(text)) {
                return text;
            }

            text = ZeichenkettenFunktionen.SplitteTextZeilenumbruch(text)[0];
            if (text.Length > MAXIMALELAENGETEXT) {
                text = text.Substring(0, MAXIMALELAENGETEXT) + " ...";
            }

            return text;
        }

        /// <summary>
        /// Lists the public properties of the runtime type that carry the given attribute.
        /// </summary>
        protected List<PropertyInfo> HoleEigenschaftenAttribut(Type typAttribut) {
            return GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typAttribut)).ToList();
        }

        /// <summary>
        /// Only patient and relative records get a phrase; any other artStammdaten value returns an
        /// empty string.
        /// </summary>
        protected static string holeZeichenkettePatientGeschlechtsabhaengig(geschlecht geschl, artStammdaten artStamm) {
            var zeichenkettePatient = "";
            switch (artStamm) {
                case artStammdaten.patient:
                    zeichenkettePatient = holeZeichenkettePatientGeschlechtsabhaengigStamm(geschl);
                    break;
                case artStammdaten.verwandte:
                    zeichenkettePatient = holeZeichenkettePatientGeschlechtsabhaengigVerwandt(geschl);
                    break;
            }
            return zeichenkettePatient;
        }

        /// <summary>
        /// Female patients get wbPatientinDieMinuskel; every other gender value falls back to
        /// wbPatientDerMinuskel.
        /// </summary>
        protected static string holeZeichenkettePatientGeschlechtsabhaengigStamm(geschlecht geschl) {
            var wb = "wbPatientDerMinuskel";
            if (geschl == geschlecht.weiblich)
                wb = "wbPatientinDieMinuskel";

            return SprachDateien.ladeZeichenKetten(wb);
        }

        /// <summary>
        /// Builds the localized article, a space and the singular word for a relative, with wbDie
        /// for female and wbDer for every other value.
        /// </summary>
        protected static string holeZeichenkettePatientGeschlechtsabhaengigVerwandt(geschlecht geschl) {
            var wb = "wbDer";
            if (geschl == geschlecht.weiblich) {
                wb = "wbDie";
            }

            return SprachDateien.ladeZeichenKetten(wb) + " " + SprachDateien.ladeZeichenKetten("wbVerwandteSingular");
        }

        /// <summary>
        /// The overloads fill missing arguments with null or string.Empty and end in the
        /// attribute-based version below.
        /// </summary>
        public static string erstelleBeschriftung(PropertyInfo eigenschaftFuerBeschriftung) {
            return erstelleBeschriftung(eigenschaftFuerBeschriftung, null, string.Empty);
        }

        public static string erstelleBeschriftung(PropertyInfo eigenschaftFuerBeschriftung, Stamm patient) {
            return erstelleBeschriftung(eigenschaftFuerBeschriftung, patient, string.Empty);
        }

        public static string erstelleBeschriftung(PropertyInfo eigenschaftFuerBeschriftung, string weitereZeichenkette) {
            return erstelleBeschriftung(eigenschaftFuerBeschriftung, null, weitereZeichenkette);
        }

        public static string erstelleBeschriftung(PropertyInfo eigenschaftFuerBeschriftung, Stamm patient, string weitereZeichenkette) {
            return erstelleBeschriftung(eigenschaftFuerBeschriftung, patient, weitereZeichenkette, null);
        }

        public static string erstelleBeschriftung(PropertyInfo eigenschaftFuerBeschriftung, Stamm stamm, string weitereZeichenkette, DateTime? datum) {
            // The dictionary attribute of the property is looked up through SprachDateien and may
            // be null, which leads to an empty label.
            var attribut = SprachDateien.holeAttributWoerterbucheintrag(eigenschaftFuerBeschriftung);
            return erstelleBeschriftung(attribut, stamm, weitereZeichenkette, datum);
        }

        /// <summary>
        /// Chooses one of four handler shapes from artErsetzung: attribute only, attribute with
        /// extra text, attribute with Stamm, or attribute with Stamm and date. Only one handler is
        /// set per case, so the checks after the switch return from at most one; a null attribute
        /// or an unlisted artErsetzung returns an empty string.
        /// </summary>
        public static string erstelleBeschriftung(WoerterbucheintragAttribute attribut, Stamm stamm, string weitereZeichenkette, DateTime? datum) {
            var erg = string.Empty;
            if (attribut != null) {
                WoerterbucheintragHandler woerterbucheintragHandler = null;
                WoerterbucheintragStammHandler woerterbucheintragStammHandler = null;
                WoerterbucheintragErnaehrungHandler woerterbucheintragErnaehrungHandler = null;
                WoerterbucheintragDatumHandler woerterbucheintragDatumHandler = null;

                switch (attribut.artErsetzung) {
                    case artWoerterbuchErsetzung.keine:
                        woerterbucheintragHandler = erstelleBeschriftungKeine;
                        break;
                    case artWoerterbuchErsetzung.medikation:
                        woerterbucheintragHandler = erstelleBeschriftungMedikation;
                        break;
                    case artWoerterbuchErsetzung.bisherempfohlen:
                        woerterbucheintragHandler = erstelleBeschriftungBisherempfohlen;
                        break;
                    case artWoerterbuchErsetzung.rechtsLinks:
                        woerterbucheintragHandler = erstelleBeschriftungRechtsLinks;
                        break;
                    case artWoerterbuchErsetzung.zusammenhaengen:
                        woerterbucheintragHandler = erstelleBeschriftungZusammenhaengen;
                        break;
                    case artWoerterbuchErsetzung.merkzeichen:
                        woerterbucheintragHandler = erstelleBeschriftungMerkzeichen;
                        break;
                    case artWoerterbuchErsetzung.ersetzung:
                        woerterbucheintragHandler = erstelleBeschriftungErsetzung;
                        break;
                    case artWoerterbuchErsetzung.geburtsland:
                        woerterbucheintragHandler = erstelleBeschriftungGeburtsland;
                        break;
                    case artWoerterbuchErsetzung.urinzuckerketon:
                        woerterbucheintragStammHandler = erstelleBeschriftungUrinzuckerKeton;
                        break;
                    case artWoerterbuchErsetzung.tannerbrustgenital:
                        woerterbucheintragStammHandler = erstelleBeschriftungTannerbrustgenital;
                        break;
                    case artWoerterbuchErsetzung.vereinssport:
                        woerterbucheintragDatumHandler = erstelleBeschriftungVereinssport;
                        break;
                    case artWoerterbuchErsetzung.bisherempfohlenEinheit:
                        woerterbucheintragErnaehrungHandler = erstelleBeschriftungBisherempfohlenEinheit;
                        break;
                    case artWoerterbuchErsetzung.medikationWeitere:
                        woerterbucheintragErnaehrungHandler = erstelleBeschriftungMedikationWeitere;
                        break;
                }
                if (woerterbucheintragHandler != null) {
                    return woerterbucheintragHandler(attribut);
                }
                if (woerterbucheintragErnaehrungHandler != null) {
                    return woerterbucheintragErnaehrungHandler(attribut, weitereZeichenkette);
                }
                if (woerterbucheintragStammHandler != null) {
                    return woerterbucheintragStammHandler(attribut, stamm);
                }
                if (woerterbucheintragDatumHandler != null) {
                    return woerterbucheintragDatumHandler(attribut, stamm, datum);
                }
            }

            return erg;
        }

        /// <summary>
        /// The alternative entry replaces the main entry whenever it is not empty.
        /// </summary>
        private static string erstelleBeschriftungKeine(WoerterbucheintragAttribute attribut) {
            var zeichenkette = attribut.eintragWoerterbuch;
            if (!string.IsNullOrEmpty(attribut.eintragWoerterbuchAlternativ)) {
                zeichenkette = attribut.eintragWoerterbuchAlternativ;
            }
            return zeichenkette;
        }

        /// <summary>
        /// With entry "A", alternative "B" and supplement "C" the label is "A: B (C)"; without a
        /// supplement it is "A: B".
        /// </summary>
        private static string erstelleBeschriftungMedikation(WoerterbucheintragAttribute attribut) {
            string zeichenkette = attribut.eintragWoerterbuch + ": " + attribut.eintragWoerterbuchAlternativ;
            if (!string.IsNullOrEmpty(attribut.eintragWoerterbuchErgaenzung)) {
                zeichenkette += " (" + attribut.eintragWoerterbuchErgaenzung + ")";
            }
            return zeichenkette;
        }

        /// <summary>
        /// With entry "A", alternative "B" and supplement "C" the label is "A (C): B"; without a
        /// supplement it is "A: B".
        /// </summary>
        private static string erstelleBeschriftungBisherempfohlen(WoerterbucheintragAttribute attribut) {
            var zeichenkette = attribut.eintragWoerterbuch;
            if (!string.IsNullOrEmpty(attribut.eintragWoerterbuchErgaenzung)) {
                zeichenkette += " (" + attribut.eintragWoerterbuchErgaenzung + "): ";
            }
            else {
                zeichenkette += ": ";
            }
            zeichenkette += attribut.eintragWoerterbuchAlternativ;
            return zeichenkette;
        }

        /// <summary>
        /// Entry "A" and alternative "B" give "A (B)".
        /// </summary>
        private static string erstelleBeschriftungRechtsLinks(WoerterbucheintragAttribute attribut) {
            return attribut.eintragWoerterbuch + " (" + attribut.eintragWoerterbuchAlternativ + ")";
        }

        /// <summary>
        /// Joins both entries with the attribute's Trennzeichen, or a single space when none is
        /// set, e.g. "A B".
        /// </summary>
        private static string erstelleBeschriftungZusammenhaengen(WoerterbucheintragAttribute attribut) {
            string zeichenkette = " ";
            if (!string.IsNullOrEmpty(attribut.Trennzeichen)) {
                zeichenkette = attribut.Trennzeichen;
            }
            return attribut.eintragWoerterbuch + zeichenkette + attribut.eintragWoerterbuchAlternativ;
        }

        /// <summary>
        /// Prefixes the localized wbMerkzeichen text, giving "&lt;prefix&gt; A - B" for entries "A"
        /// and "B".
        /// </summary>
        private static string erstelleBeschriftungMerkzeichen(WoerterbucheintragAttribute attribut) {
            return SprachDateien.ladeZeichenKetten("wbMerkzeichen") + " " + attribut.eintragWoerterbuch + " - " + attribut.eintragWoerterbuchAlternativ;
        }

        /// <summary>
        /// Passes the main entry and the alternative entry to ersetzeZeichenkette.
        /// </summary>
        private static string erstelleBeschriftungErsetzung(WoerterbucheintragAttribute attribut) {
            return ZeichenkettenErsetzung.ersetzeZeichenkette(attribut.eintragWoerterbuch, attribut.eintragWoerterbuchAlternativ);
        }

        /// <summary>
        /// Reads the facility country from Application.Current.Properties and passes its stored
        /// value together with the alternative entry into the main entry's replacement.
        /// </summary>
        private static string erstelleBeschriftungGeburtsland(WoerterbucheintragAttribute attribut) {
            return ZeichenkettenErsetzung.ersetzeZeichenkette(attribut.eintragWoerterbuch, AuswahlOption.holeAuswahlSpeicherWert((Land)Application.Current.Properties[eigenschaftenApplication.landEinrichtung]), attribut.eintragWoerterbuchAlternativ);
        }

        private static string erstelleBeschriftungKeine(WoerterbucheintragAttribute attribut, Stamm patient) {
            var zeichenkette = attribut.eintragWoerterbuch;
            if (!string.IsNullOrEmpty(attribut.eintragWoerterbuchAlternativ)) {
                zeichenkette = attribut.eintragWoerterbuchAlternativ;
            }
            return zeichenkette;
        }

        /// <summary>
        /// Without a patient both variants are shown as "alternative / main"; type 1 diabetes
        /// selects the main entry and every other case the alternative.
        /// </summary>
        private static string erstelleBeschriftungUrinzuckerKeton(WoerterbucheintragAttribute attribut, Stamm patient) {
            string zeichenkette;
            if (patient == null) {
                zeichenkette = attribut.eintragWoerterbuchAlternativ + " / " + attribut.eintragWoerterbuch;
            }
            else if (patient.diabetestypFaul.istTyp1()) {
                zeichenkette = attribut.eintragWoerterbuch;
            }
            else {
                zeichenkette = attribut.eintragWoerterbuchAlternativ;
            }
            return zeichenkette;
        }

        /// <summary>
        /// Without a patient both variants are shown as "alternative / main"; a biologically male
        /// patient gets the alternative entry and every other patient the main entry.
        /// </summary>
        private static string erstelleBeschriftungTannerbrustgenital(WoerterbucheintragAttribute attribut, Stamm patient) {
            string zeichenkette = "";
            if (patient == null) {
                zeichenkette = attribut.eintragWoerterbuchAlternativ + " / " + attribut.eintragWoerterbuch;
            }
            else if (patient.geschlechtFaul.istBiologischesGeschlechtMaennlich()) {
                zeichenkette = attribut.eintragWoerterbuchAlternativ;
            }
            else {
                zeichenkette = attribut.eintragWoerterbuch;
            }

            return zeichenkette;
        }

        /// <summary>
        /// Adds the extra text with a leading space to the bisherempfohlen label, e.g. "A: B" plus
        /// "X" gives "A: B X".
        /// </summary>
        private static string erstelleBeschriftungBisherempfohlenEinheit(WoerterbucheintragAttribute attribut, string weitereZeichenkette) {
            var zeichenkette = erstelleBeschriftungBisherempfohlen(attribut);
            if (!string.IsNullOrEmpty(weitereZeichenkette)) {
                zeichenkette += " " + weitereZeichenkette;
            }
            return zeichenkette;
        }

        /// <summary>
        /// Builds the medication label as in erstelleBeschriftungMedikation and adds the extra text
        /// with a leading space when it is not empty.
        /// </summary>
        private static string erstelleBeschriftungMedikationWeitere(WoerterbucheintragAttribute attribut, string weitereZeichenkette) {
            string zeichenkette = attribut.eintragWoerterbuch + ": " + attribut.eintragWoerterbuchAlternativ;
            if (!string.IsNullOrEmpty(attribut.eintragWoerterbuchErgaenzung)) {
                zeichenkette += " (" + attribut.eintragWoerterbuchErgaenzung + ")";
            }
            if (!string.IsNullOrEmpty(weitereZeichenkette)) {
                zeichenkette += " " + weitereZeichenkette;
            }
            return zeichenkette;
        }

        /// <summary>
        /// Without a date or a Stamm both entries are shown as "main / alternative". Otherwise the
        /// age decides: 7670 days give 7670 / 365.25 = 20.9993, below 21, so the main entry; 7671
        /// days give 21.0021, so the alternative.
        /// </summary>
        private static string erstelleBeschriftungVereinssport(WoerterbucheintragAttribute attribut, Stamm stamm, DateTime? datum) {
            string zeichenkette;
            if (datum == null || stamm == null) {
                zeichenkette = attribut.eintragWoerterbuch + " / " + attribut.eintragWoerterbuchAlternativ;
            }
            else {
                zeichenkette = berechneAlter(datum.Value, stamm.geburtsdatum) < 21 ? attribut.eintragWoerterbuch : attribut.eintragWoerterbuchAlternativ;
            }

            return zeichenkette;
        }

        /// <summary>
        /// Asks the server for a new id; if the call throws, the error is reported and -1 is
        /// returned.
        /// </summary>
        protected static int holeNeueID(string bezTabelle, string bezFeldMax, string bezFeldID) {
            var max = -1;
            try {
                max = ServerStatisch.funktionenClient.holeNeueID(bezTabelle, bezFeldMax, bezFeldID);
            }
            catch (Exception exc) {
                Fehlermeldungen.meldungNormal(exc);
            }
            return max;
        }

        /// <summary>
        /// Server errors are reported and not passed on to the caller.
        /// </summary>
        protected static void setzeIDZurueck(int ID, string bezFeldMax) {
            try{
                ServerStatisch.funktionenClient.setzeIDZurueck(ID, bezFeldMax);
            }
            catch (Exception exc){
                Fehlermeldungen.meldungNormal(exc);
            }
        }

        /// <summary>
        /// Returns 0 when the birth date is MinValue or no reference date is given; otherwise it
        /// delegates to the two-DateTime overload.
        /// </summary>
        public static double berechneAlter(DateTime? datumNullable, DateTime gebDat) {
            if (gebDat.Equals(DateTime.MinValue) || !datumNullable.HasValue) {
                return 0;
            }

            return berechneAlter(Umrechner.datetimeNullableToDatetime(datumNullable), gebDat);
        }

        /// <summary>
        /// Same as the overload above with the nullable argument in second position.
        /// </summary>
        protected static double berechneAlter(DateTime datum, DateTime? datumNullable) {
            if (datum.Equals(DateTime.MinValue) || !datumNullable.HasValue) {
                return 0;
            }

            return berechneAlter(datum, Umrechner.datetimeNullableToDatetime(datumNullable));
        }

        /// <summary>
        /// Age in years from whole days: 3653 days give 3653 / 365.25 = 10.0014; a MinValue on
        /// either side returns 0, and a second date after the first gives a negative result.
        /// </summary>
        protected static double berechneAlter(DateTime datum, DateTime datum2) {
            if (datum.Equals(DateTime.MinValue) || datum2.Equals(DateTime.MinValue)) {
                return 0;
            }
            return (datum - datum2).Days / 365.25;
        }

        /// <summary>
        /// Copies each property that is user-editable and not marked KopierenNichtErlaubt, chosen
        /// from the runtime type of objektOriginal, onto ergebnis. A null original returns
        /// default(T) without touching ergebnis; a property that fails is reported with its name
        /// and class and skipped.
        /// </summary>
        public static T kopiereAenderbareFelder<T>(BasisEingabe objektOriginal, BasisEingabe ergebnis) where T : BasisEingabe {
            if (objektOriginal == null) {
                return default(T);
            }

            var properties = objektOriginal
                .GetType()
                .GetProperties()
                .Where(eig => !Attribute.IsDefined(eig, typeof(KopierenNichtErlaubtAttribute)) && Attribute.IsDefined(eig, typeof(VomBenutzerAenderbarAttribute)))
                .ToList();
            foreach (var property in properties) {
                try {
                    property.SetValue(ergebnis, property.GetValue(objektOriginal, null), null);
                }
                catch (Exception fehler) {
                    Fehlermeldungen.meldungNormal(fehler, "Property: " + property + ", Class: " + ergebnis.GetType());
                }
            }

            // The cast throws InvalidCastException if ergebnis is not of type T.
            return (T)ergebnis;
        }

        /// <summary>
        /// Evaluates every cached validation attribute against the current property value and joins
        /// the messages of the failing ones with line breaks; an exception in a getter or validator
        /// makes the whole result an empty string.
        /// </summary>
        [KopierenNichtErlaubt()]
        public string Error {
            get
            {
                try
                {
                    IEnumerable<string> errors = from validierer in _validierer
                                                 from attribute in validierer.Value
                                                 where !attribute.IsValid(_eigenschaftGetters[validierer.Key].Invoke(this))
                                                 select attribute.ErrorMessage;
                    return string.Join(Environment.NewLine, errors.ToArray());
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Always returns string.Empty, so bindings that ask for per-property errors never see a
        /// message.
        /// </summary>
        [KopierenNichtErlaubt()]
        public string this[string propertyName] {
            get {
                return string.Empty;
            }
        }

	    /// <summary>
	    /// The four handler shapes that erstelleBeschriftung chooses from; each matches the extra
	    /// arguments a label style needs.
	    /// </summary>
	    private delegate string WoerterbucheintragDatumHandler(WoerterbucheintragAttribute attribut, Stamm stamm, DateTime? datum);
        private delegate string WoerterbucheintragErnaehrungHandler(WoerterbucheintragAttribute attribut, string weitereZeichenkette);
		private delegate string WoerterbucheintragHandler(WoerterbucheintragAttribute attribut);
        private delegate string WoerterbucheintragStammHandler(WoerterbucheintragAttribute attribut, Stamm patient);
    }
}
