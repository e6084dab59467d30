/*
 * Holds one structure-quality record of a care facility, keyed by a single record date. It covers
 * staff head counts and full-time equivalents split into inpatient and outpatient, yes/no training
 * answers with their durations, billing flags and recognition texts. DataMember names give the XML
 * element names, and JaNein answers travel as strings through paired ...Srl properties that assign
 * through the typed setters, so loading runs the same clearing of dependent fields and change
 * reporting as an edit. The static methods load a list or one record through DatenbehaelterDBF,
 * remember the loaded date in datumOriginal and use it as the key when an existing record is saved
 * or deleted. Dates set through datumStrukturqualitaetNullable are checked against the dates of
 * the loaded list, and UebernehmeWerteFruehererDatensatz copies every property marked
 * VomBenutzerAenderbar from an earlier record.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.DatumUndZeit;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Strukturqualitaet;
using QuaroVio.Daten.Datenzugriff;

#endregion

namespace QuaroVio.Daten.Datenstrukturen.SonstigeDaten.Strukturqualitaet
{
    /// <summary>
    ///     Struktur der Versorgung (vorher Struktur der Ärzte und Institute)
    ///     laut G-BA Vereinbarung in BM Richtlinie Anlage 8
    ///     Stand 2019
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    public class Strukturqualitaet : BasisEingabeDatum, IDatumAuswahlSonstige
    {
        #region Bezeichnung / Konstanten / Variable

        /// <summary>
        /// Table name handed to DatenbehaelterDBF by every load, save and delete call below;
        /// changing it points all of them at another table.
        /// </summary>
        public const string _bezeichnungTabelle = "struktur";
        /// <summary>
        /// Used both as the DataContract name of the class and as xmlDatenVertrag for the data
        /// container, so the element name the serializer writes and the one the container is told
        /// to expect stay equal as long as both refer to this constant.
        /// </summary>
        public const string BEZEICHNUNGXMLALIAS = "vfpstruktur";

        /// <summary>
        /// Nullable so an unset record date can be told apart from a set one;
        /// datumStrukturqualitaet turns null into DateTime.MinValue, while
        /// datumStrukturqualitaetNullable exposes the null.
        /// </summary>
        private DateTime? _datumStrukturqualitaet;
        /// <summary>
        /// Serialized with the record but never copied from an earlier record, because its property
        /// carries no VomBenutzerAenderbar.
        /// </summary>
        private Signatur _signatur;
        /// <summary>
        /// Head counts per profession, inpatient first and outpatient after; they are held as free
        /// strings, so nothing in this class parses them or checks that they are numeric or
        /// non-negative.
        /// </summary>
        private string _paediaterDdgStationaerAnzahl;
        private string _arztDiabeteserfahrungStationaerAnzahl;
        private string _diabetesberaterDdgStationaerAnzahl;
        private string _diabetesassistenDdgStationaerAnzahl;
        private string _diaetassistentDdgStationaerAnzahl;
        private string _psychologeDdgStationaerAnzahl;
        private string _psychologeOhneDiabetesFortbildungStationaerAnzahl;
        private string _sozialarbeiterStationaerAnzahl;
        private string _paediaterDdgAmbulantAnzahl;
        private string _arztDiabeteserfahrungAmbulantAnzahl;
        private string _diabetesberaterDdgAmbulantAnzahl;
        private string _diabetesassistenDdgAmbulantAnzahl;
        private string _diaetassistentDdgAmbulantAnzahl;
        private string _psychologeDdgAmbulantAnzahl;
        private string _psychologeOhneDiabetesFortbildungAmbulantAnzahl;
        private string _sozialarbeiterAmbulantAnzahl;
        /// <summary>
        /// Full-time equivalents per profession, inpatient first, then outpatient; like the head
        /// counts they are plain strings, so a fractional value is stored exactly as given.
        /// </summary>
        private string _paediaterDdgStationaerVollzeitaequivalent;
        private string _internistDiabetologeDDGStationaerVollzeitaequivalent;
        private string _arztDiabeteserfahrungStationaerVollzeitaequivalent;
        private string _diabetesberaterDdgStationaerVollzeitaequivalent;
        private string _diabetesassistenDdgStationaerVollzeitaequivalent;
        private string _diaetassistentDdgStationaerVollzeitaequivalent;
        private string _psychologeDdgStationaerVollzeitaequivalent;
        private string _psychologeOhneDiabetesFortbildungStationaerVollzeitaequivalent;
        private string _sozialarbeiterStationaerVollzeitaequivalent;
        private string _sozialpaedagogeStationaerVollzeitaequivalent;
        private string _podologeStationaerVollzeitaequivalent;
        private string _paediaterDdgAmbulantVollzeitaequivalent;
        private string _internistDdgAmbulantVollzeitaequivalent;
        private string _arztDiabeteserfahrungAmbulantVollzeitaequivalent;
        private string _diabetesberaterDdgAmbulantVollzeitaequivalent;
        private string _diabetesassistenDdgAmbulantVollzeitaequivalent;
        private string _diaetassistentDdgAmbulantVollzeitaequivalent;
        private string _psychologeDdgAmbulantVollzeitaequivalent;
        private string _psychologeOhneDiabetesFortbildungAmbulantVollzeitaequivalent;
        private string _sozialarbeiterAmbulantVollzeitaequivalent;
        private string _sozialpaedagogeAmbulantVollzeitaequivalent;
        private string _podologeAmbulantVollzeitaequivalent;
        /// <summary>
        /// Training answers for children, adolescents, parents and adults, first outpatient then
        /// inpatient. Each JaNein answer here is paired with a duration string that the answer's
        /// setter empties whenever the answer's option key is not 2.
        /// </summary>
        private JaNein _manifestationSchulungAmbulantKinder;
        private string _dauerSchulungAmbulantManifestationKinder;
        private JaNein _schulungAmbulantKinderIndividuell;
        private JaNein _schulungAmbulantKinderGruppe;
        private string _durchschnittDauerSchulungAmbulantKinderIndividuell;
        private string _durchschnittDauerSchulungAmbulantKinderGruppe;
        private JaNein _manifestationSchulungAmbulantJugendliche;
        private string _dauerSchulungAmbulantManifestationJugendliche;
        private JaNein _schulungAmbulantJugendlicheIndividuell;
        private JaNein _schulungAmbulantJugendlicheGruppe;
        private string _durchschnittDauerSchulungAmbulantJugendlicheIndividuell;
        private string _durchschnittDauerSchulungAmbulantJugendlicheGruppe;
        private JaNein _manifestationSchulungAmbulantEltern;
        private string _dauerSchulungAmbulantManifestationEltern;
        private JaNein _schulungAmbulantElternIndividuell;
        private string _durchschnittDauerSchulungAmbulantElternIndividuell;
        private JaNein _schulungAmbulantElternGruppe;
        private string _durchschnittDauerSchulungAmbulantElternGruppe;
        private JaNein _manifestationSchulungAmbulantErwachsene;
        private string _dauerSchulungAmbulantManifestationErwachsene;
        private JaNein _schulungAmbulantErwachseneIndividuell;
        private string _durchschnittDauerSchulungAmbulantErwachseneIndividuell;
        private JaNein _schulungAmbulantErwachseneGruppe;
        private string _durchschnittDauerSchulungAmbulantErwachseneGruppe;
        private JaNein _manifestationSchulungStationaerKinder;
        private string _dauerSchulungStationaerManifestationKinder;
        private JaNein _schulungStationaerKinderIndividuell;
        private JaNein _schulungStationaerKinderGruppe;
        private string _durchschnittDauerSchulungStationaerKinderIndividuell;
        private string _durchschnittDauerSchulungStationaerKinderGruppe;
        private JaNein _manifestationSchulungStationaerJugendliche;
        private string _dauerSchulungStationaerManifestationJugendliche;
        private JaNein _schulungStationaerJugendlicheIndividuell;
        private JaNein _schulungStationaerJugendlicheGruppe;
        private string _durchschnittDauerSchulungStationaerJugendlicheIndividuell;
        private string _durchschnittDauerSchulungStationaerJugendlicheGruppe;
        private JaNein _manifestationSchulungStationaerEltern;
        private string _dauerSchulungStationaerManifestationEltern;
        private JaNein _schulungStationaerElternIndividuell;
        private string _durchschnittDauerSchulungStationaerElternIndividuell;
        private JaNein _schulungStationaerElternGruppe;
        private string _durchschnittDauerSchulungStationaerElternGruppe;
        private JaNein _manifestationSchulungStationaerErwachsene;
        private string _dauerSchulungStationaerManifestationErwachsene;
        private JaNein _schulungStationaerErwachseneIndividuell;
        private string _durchschnittDauerSchulungStationaerErwachseneIndividuell;
        private JaNein _schulungStationaerErwachseneGruppe;
        private string _durchschnittDauerSchulungStationaerErwachseneGruppe;
        /// <summary>
        /// altersgrenzeAmbulant gates the free-text _altersgrenze in the same way: any answer other
        /// than option key 2 empties it.
        /// </summary>
        private JaNein _altersgrenzeAmbulant;
        private string _altersgrenze;
        private JaNein _telefonbereitschaft24Stunden;
        /// <summary>
        /// The selected legal basis decides whether _anerkennungSchwerpunktpraxisKv may stay set;
        /// only the option with key 6 keeps it.
        /// </summary>
        private RechtsgrundlageAmbulanteVersorgung _rechtsgrundlageAmbulanteVersorgung;
        private JaNein _anerkennungSchwerpunktpraxisKv;
        private JaNein _ambulanteGruppenschulungen;
        /// <summary>
        /// Billing checkboxes; among them only abrechnungSonstige has a dependent field,
        /// _abrechnungSonstigeArt, which is emptied when the box is cleared.
        /// </summary>
        private bool _abrechnungEinzelleistungsverguetungEbm;
        private bool _abrechnungFallkostenpauschaleDmp;
        private bool _abrechnungPoliklinikpauschale;
        private bool _abrechnungKostendeckungKostentraeger;
        private bool _abrechnungPrivatliquidation;
        private bool _abrechnungSonstige;
        private string _abrechnungSonstigeArt;
        /// <summary>
        /// Recognition, facility-type and participation texts; their properties store the value
        /// without calling HinweisEigenschaftGeaendert and carry no VomBenutzerAenderbar, unlike
        /// the count fields declared among them.
        /// </summary>
        private string _ambulanteBehandlungsmoeglichkeit;
        private string _anerkannteBehandlungseinrichtungTyp1Erwachsene;
        private string _anerkannteBehandlungseinrichtungTyp1Paediatrie;
        private string _anerkannteSchwerpunktpraxisDiabetes;
        private string _artDerEinrichtung;
        private string _diaetassistentDdgAnzahl;
        private string _internistDiabetologeDDGAmbulantAnzahl;
        private string _internistDiabetologeDDGStationaerAnzahl;
        private string _teilnahmeQZDiabetologie;
        private string _teilnahmeQZDiabetologiePaediatrisch;
        private string _sozialpaedagogeAmbulantAnzahl;
        private string _podologeAmbulantAnzahl;
        private string _sozialpaedagogeStationaerAnzahl;
        private string _podologeStationaerAnzahl;
        private string _ddgAnerkennungTyp2;
        private string _teilnahmeQzAKD;
        private string _teilnahmeQzFQSD;
        private string _teilnahmeDMPTyp1;
        private string _teilnahmeDMPTyp2;

        #endregion

        #region Einstiegsdatum

        /// <summary>
        /// The name auf_dat also appears as bezeichnungDatum in the private save method; the two
        /// strings are written independently, so a rename has to touch both.
        /// </summary>
        [DataMember(Name = "auf_dat")]
        public DateTime datumStrukturqualitaet
        {
            // An unset date reads as DateTime.MinValue, so callers that test this property for
            // emptiness must compare against MinValue rather than null.
            get => _datumStrukturqualitaet ?? DateTime.MinValue;
            // Unlike datumStrukturqualitaetNullable this setter runs no duplicate, emptiness or
            // future check; a DataContract serializer sets auf_dat through it, so stored dates
            // arrive unvalidated.
            set
            {
                _datumStrukturqualitaet = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Not a DataMember and the only date setter that validates: a new value is stored only if
        /// validiereDatum accepts it.
        /// </summary>
        public DateTime? datumStrukturqualitaetNullable
        {
            get => _datumStrukturqualitaet;
            set
            {
                // A rejected value is dropped here and the old date stays without any change
                // report; any message the user sees comes from inside validiereDatum, for example
                // the duplicate-date stop message.
                if (!validiereDatum(_datumStrukturqualitaet, value))
                {
                    return;
                }

                // Also reached when the value equals the current one, since validiereDatum accepts
                // an unchanged date at once; the change is then reported again.
                _datumStrukturqualitaet = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Not marked VomBenutzerAenderbar, so UebernehmeWerteFruehererDatensatz never copies a
        /// signature from an earlier record.
        /// </summary>
        [DataMember(Name = "signatur")]
        public Signatur signatur
        {
            get => _signatur;
            set
            {
                _signatur = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Dates used by pruefeDoppeltesDatum to reject duplicates; it reads this list without a
        /// null check, so the list has to be assigned before a new date is set through
        /// datumStrukturqualitaetNullable. In this class only ladeListeStrukturqualitaet assigns
        /// it, handing the same list instance to every loaded record.
        /// </summary>
        public List<DateTime> listeBestehendeTermine { get; set; }

        #endregion

        #region Mitarbeiter/Anzahl

        /// <summary>
        /// The count and full-time-equivalent properties share one pattern: the DataMember name
        /// ends in _s for the inpatient and _a for the outpatient variant, and VomBenutzerAenderbar
        /// makes each part of the take-over from an earlier record.
        /// </summary>
        [DataMember(Name = "paed_ddg_s")]
        [VomBenutzerAenderbar]
        public string paediaterDdgStationaerAnzahl
        {
            get => _paediaterDdgStationaerAnzahl;
            set
            {
                // No comparison with the old value: assigning the same string still calls
                // HinweisEigenschaftGeaendert, which holds for every setter in this class that
                // calls it.
                _paediaterDdgStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "arzt_dia_s")]
        [VomBenutzerAenderbar]
        public string arztDiabeteserfahrungStationaerAnzahl
        {
            get => _arztDiabeteserfahrungStationaerAnzahl;
            set
            {
                _arztDiabeteserfahrungStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "ber_ddg_s")]
        [VomBenutzerAenderbar]
        public string diabetesberaterDdgStationaerAnzahl
        {
            get => _diabetesberaterDdgStationaerAnzahl;
            set
            {
                _diabetesberaterDdgStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "diab_ass_s")]
        [VomBenutzerAenderbar]
        public string diabetesassistentDdgStationaerAnzahl
        {
            get => _diabetesassistenDdgStationaerAnzahl;
            set
            {
                _diabetesassistenDdgStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "diet_ass_s")]
        [VomBenutzerAenderbar]
        public string diaetassistentDdgStationaerAnzahl
        {
            get => _diaetassistentDdgStationaerAnzahl;
            set
            {
                _diaetassistentDdgStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "psy_ddg_s")]
        [VomBenutzerAenderbar]
        public string psychologeDdgStationaerAnzahl
        {
            get => _psychologeDdgStationaerAnzahl;
            set
            {
                _psychologeDdgStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// psych_s and psy_ddg_s above differ by only a few letters yet hold different professions,
        /// so the element names must not be swapped when edited.
        /// </summary>
        [DataMember(Name = "psych_s")]
        [VomBenutzerAenderbar]
        public string psychologeOhneDiabetesFortbildungStationaerAnzahl
        {
            get => _psychologeOhneDiabetesFortbildungStationaerAnzahl;
            set
            {
                _psychologeOhneDiabetesFortbildungStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "sozarb_s")]
        [VomBenutzerAenderbar]
        public string sozialarbeiterStationaerAnzahl
        {
            get => _sozialarbeiterStationaerAnzahl;
            set
            {
                _sozialarbeiterStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Outpatient head counts start here, in the same profession order as the inpatient block,
        /// each with the _a suffix.
        /// </summary>
        [DataMember(Name = "paed_ddg_a")]
        [VomBenutzerAenderbar]
        public string paediaterDdgAmbulantAnzahl
        {
            get => _paediaterDdgAmbulantAnzahl;
            set
            {
                _paediaterDdgAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "arzt_dia_a")]
        [VomBenutzerAenderbar]
        public string arztDiabeteserfahrungAmbulantAnzahl
        {
            get => _arztDiabeteserfahrungAmbulantAnzahl;
            set
            {
                _arztDiabeteserfahrungAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "ber_ddg_a")]
        [VomBenutzerAenderbar]
        public string diabetesberaterDdgAmbulantAnzahl
        {
            get => _diabetesberaterDdgAmbulantAnzahl;
            set
            {
                _diabetesberaterDdgAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "diab_ass_a")]
        [VomBenutzerAenderbar]
        public string diabetesassistentDdgAmbulantAnzahl
        {
            get => _diabetesassistenDdgAmbulantAnzahl;
            set
            {
                _diabetesassistenDdgAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "diet_ass_a")]
        [VomBenutzerAenderbar]
        public string diaetassistentDdgAmbulantAnzahl
        {
            get => _diaetassistentDdgAmbulantAnzahl;
            set
            {
                _diaetassistentDdgAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "psy_ddg_a")]
        [VomBenutzerAenderbar]
        public string psychologeDdgAmbulantAnzahl
        {
            get => _psychologeDdgAmbulantAnzahl;
            set
            {
                _psychologeDdgAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "psych_a")]
        [VomBenutzerAenderbar]
        public string psychologeOhneDiabetesFortbildungAmbulantAnzahl
        {
            get => _psychologeOhneDiabetesFortbildungAmbulantAnzahl;
            set
            {
                _psychologeOhneDiabetesFortbildungAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "sozarb_a")]
        [VomBenutzerAenderbar]
        public string sozialarbeiterAmbulantAnzahl
        {
            get => _sozialarbeiterAmbulantAnzahl;
            set
            {
                _sozialarbeiterAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Full-time equivalents use element names starting with vza, again ending in _s for
        /// inpatient and _a for outpatient.
        /// </summary>
        [DataMember(Name = "vzapae_s")]
        [VomBenutzerAenderbar]
        public string paediaterDdgStationaerVollzeitaequivalent
        {
            get => _paediaterDdgStationaerVollzeitaequivalent;
            set
            {
                _paediaterDdgStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Pairs with internistDdgAmbulantVollzeitaequivalent on the outpatient side; the property
        /// names differ in form, but the element names vzaint_s and vzaint_a show the pairing.
        /// </summary>
        [DataMember(Name = "vzaint_s")]
        [VomBenutzerAenderbar]
        public string internistDiabetologeDDGStationaerVollzeitaequivalent
        {
            get => _internistDiabetologeDDGStationaerVollzeitaequivalent;
            set
            {
                _internistDiabetologeDDGStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzaarz_s")]
        [VomBenutzerAenderbar]
        public string arztDiabeteserfahrungStationaerVollzeitaequivalent
        {
            get => _arztDiabeteserfahrungStationaerVollzeitaequivalent;
            set
            {
                _arztDiabeteserfahrungStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzaber_s")]
        [VomBenutzerAenderbar]
        public string diabetesberaterDdgStationaerVollzeitaequivalent
        {
            get => _diabetesberaterDdgStationaerVollzeitaequivalent;
            set
            {
                _diabetesberaterDdgStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzadia_s")]
        [VomBenutzerAenderbar]
        public string diabetesassistentDdgStationaerVollzeitaequivalent
        {
            get => _diabetesassistenDdgStationaerVollzeitaequivalent;
            set
            {
                _diabetesassistenDdgStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzadie_s")]
        [VomBenutzerAenderbar]
        public string diaetassistentDdgStationaerVollzeitaequivalent
        {
            get => _diaetassistentDdgStationaerVollzeitaequivalent;
            set
            {
                _diaetassistentDdgStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzapsd_s")]
        [VomBenutzerAenderbar]
        public string psychologeDdgStationaerVollzeitaequivalent
        {
            get => _psychologeDdgStationaerVollzeitaequivalent;
            set
            {
                _psychologeDdgStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzapsy_s")]
        [VomBenutzerAenderbar]
        public string psychologeOhneDiabetesFortbildungStationaerVollzeitaequivalent
        {
            get => _psychologeOhneDiabetesFortbildungStationaerVollzeitaequivalent;
            set
            {
                _psychologeOhneDiabetesFortbildungStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzasoz_s")]
        [VomBenutzerAenderbar]
        public string sozialarbeiterStationaerVollzeitaequivalent
        {
            get => _sozialarbeiterStationaerVollzeitaequivalent;
            set
            {
                _sozialarbeiterStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Social pedagogue and podiatrist equivalents sit in this region, while their head counts
        /// are declared further down as sozpaed_s, sozpaed_a, podo_s and podo_a.
        /// </summary>
        [DataMember(Name = "vzaspa_s")]
        [VomBenutzerAenderbar]
        public string sozialpaedagogeStationaerVollzeitaequivalent
        {
            get => _sozialpaedagogeStationaerVollzeitaequivalent;
            set
            {
                _sozialpaedagogeStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzapod_s")]
        [VomBenutzerAenderbar]
        public string podologeStationaerVollzeitaequivalent
        {
            get => _podologeStationaerVollzeitaequivalent;
            set
            {
                _podologeStationaerVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Outpatient full-time equivalents, same order as the inpatient ones above.
        /// </summary>
        [DataMember(Name = "vzapae_a")]
        [VomBenutzerAenderbar]
        public string paediaterDdgAmbulantVollzeitaequivalent
        {
            get => _paediaterDdgAmbulantVollzeitaequivalent;
            set
            {
                _paediaterDdgAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzaint_a")]
        [VomBenutzerAenderbar]
        public string internistDdgAmbulantVollzeitaequivalent
        {
            get => _internistDdgAmbulantVollzeitaequivalent;
            set
            {
                _internistDdgAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzaarz_a")]
        [VomBenutzerAenderbar]
        public string arztDiabeteserfahrungAmbulantVollzeitaequivalent
        {
            get => _arztDiabeteserfahrungAmbulantVollzeitaequivalent;
            set
            {
                _arztDiabeteserfahrungAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzaber_a")]
        [VomBenutzerAenderbar]
        public string diabetesberaterDdgAmbulantVollzeitaequivalent
        {
            get => _diabetesberaterDdgAmbulantVollzeitaequivalent;
            set
            {
                _diabetesberaterDdgAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzadia_a")]
        [VomBenutzerAenderbar]
        public string diabetesassistentDdgAmbulantVollzeitaequivalent
        {
            get => _diabetesassistenDdgAmbulantVollzeitaequivalent;
            set
            {
                _diabetesassistenDdgAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzadie_a")]
        [VomBenutzerAenderbar]
        public string diaetassistentDdgAmbulantVollzeitaequivalent
        {
            get => _diaetassistentDdgAmbulantVollzeitaequivalent;
            set
            {
                _diaetassistentDdgAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzapsd_a")]
        [VomBenutzerAenderbar]
        public string psychologeDdgAmbulantVollzeitaequivalent
        {
            get => _psychologeDdgAmbulantVollzeitaequivalent;
            set
            {
                _psychologeDdgAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzapsy_a")]
        [VomBenutzerAenderbar]
        public string psychologeOhneDiabetesFortbildungAmbulantVollzeitaequivalent
        {
            get => _psychologeOhneDiabetesFortbildungAmbulantVollzeitaequivalent;
            set
            {
                _psychologeOhneDiabetesFortbildungAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzasoz_a")]
        [VomBenutzerAenderbar]
        public string sozialarbeiterAmbulantVollzeitaequivalent
        {
            get => _sozialarbeiterAmbulantVollzeitaequivalent;
            set
            {
                _sozialarbeiterAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzaspa_a")]
        [VomBenutzerAenderbar]
        public string sozialpaedagogeAmbulantVollzeitaequivalent
        {
            get => _sozialpaedagogeAmbulantVollzeitaequivalent;
            set
            {
                _sozialpaedagogeAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "vzapod_a")]
        [VomBenutzerAenderbar]
        public string podologeAmbulantVollzeitaequivalent
        {
            get => _podologeAmbulantVollzeitaequivalent;
            set
            {
                _podologeAmbulantVollzeitaequivalent = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion

        #region Schulung Kinder

        /// <summary>
        /// Serialized form of the JaNein answer: the getter turns the option into its stored value
        /// through AuswahlOption.holeAuswahlSpeicherWert, and the setter maps a stored string back
        /// with JaNein.holeOption.
        /// </summary>
        [DataMember(Name = "schmanak")]
        public string manifestationSchulungAmbulantKinderSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(manifestationSchulungAmbulantKinder);
            // Assigning through manifestationSchulungAmbulantKinder rather than the field makes a
            // loaded value empty the dependent duration and report the change, exactly as an edit
            // would.
            set => manifestationSchulungAmbulantKinder = JaNein.holeOption(value);
        }

        /// <summary>
        /// Carries VomBenutzerAenderbar while its Srl twin does not, so
        /// UebernehmeWerteFruehererDatensatz copies the answer once, as a JaNein, and this setter's
        /// clearing runs during the copy.
        /// </summary>
        [VomBenutzerAenderbar]
        public JaNein manifestationSchulungAmbulantKinder
        {
            get => _manifestationSchulungAmbulantKinder;
            set
            {
                _manifestationSchulungAmbulantKinder = value;

                // Runs before HinweisEigenschaftGeaendert, so by the time the change is reported
                // the duration already matches the answer. Callers must set the answer before its
                // duration: with the duration '30' set first and then an answer with a key other
                // than 2, the duration ends up as an empty string; answer key 2 first and duration
                // '30' afterwards keeps '30'.
                leereFeldJaNein(value, "dauerSchulungAmbulantManifestationKinder");

                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// The duration is emptied to string.Empty, not null, whenever the answer above is assigned
        /// with a key other than 2.
        /// </summary>
        [DataMember(Name = "d_smanak")]
        [VomBenutzerAenderbar]
        public string dauerSchulungAmbulantManifestationKinder
        {
            get => _dauerSchulungAmbulantManifestationKinder;
            set
            {
                _dauerSchulungAmbulantManifestationKinder = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Same string round trip as manifestationSchulungAmbulantKinderSrl; the individual and
        /// group answers each gate their own average duration.
        /// </summary>
        [DataMember(Name = "schul_ek_a")]
        public string schulungAmbulantKinderIndividuellSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungAmbulantKinderIndividuell);
            set => schulungAmbulantKinderIndividuell = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungAmbulantKinderIndividuell
        {
            get => _schulungAmbulantKinderIndividuell;
            set
            {
                _schulungAmbulantKinderIndividuell = value;

                // Clears only the individual average duration; the group duration depends on
                // schulungAmbulantKinderGruppe alone.
                leereFeldJaNein(value, "durchschnittDauerSchulungAmbulantKinderIndividuell");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_gk_a")]
        public string schulungAmbulantKinderGruppeSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungAmbulantKinderGruppe);
            set => schulungAmbulantKinderGruppe = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungAmbulantKinderGruppe
        {
            get => _schulungAmbulantKinderGruppe;
            set
            {
                _schulungAmbulantKinderGruppe = value;

                // Same rule for the group answer: any option key other than 2 empties
                // durchschnittDauerSchulungAmbulantKinderGruppe.
                leereFeldJaNein(value, "durchschnittDauerSchulungAmbulantKinderGruppe");

                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Its setter does not look at the answer that gates it, so a value written here stays even
        /// while that answer is not key 2, until the answer is next assigned.
        /// </summary>
        [DataMember(Name = "d_schaki")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungAmbulantKinderIndividuell
        {
            get => _durchschnittDauerSchulungAmbulantKinderIndividuell;
            set
            {
                _durchschnittDauerSchulungAmbulantKinderIndividuell = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schakg")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungAmbulantKinderGruppe
        {
            get => _durchschnittDauerSchulungAmbulantKinderGruppe;
            set
            {
                _durchschnittDauerSchulungAmbulantKinderGruppe = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion

        #region Schulung Jugendliche

        /// <summary>
        /// The adolescent block repeats the children's pattern with element names ending in j; each
        /// answer empties only the duration named in its own leereFeldJaNein call.
        /// </summary>
        [DataMember(Name = "schmanaj")]
        public string manifestationSchulungAmbulantJugendlicheSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(manifestationSchulungAmbulantJugendliche);
            set => manifestationSchulungAmbulantJugendliche = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein manifestationSchulungAmbulantJugendliche
        {
            get => _manifestationSchulungAmbulantJugendliche;
            set
            {
                _manifestationSchulungAmbulantJugendliche = value;

                // The string must match the property name
                // dauerSchulungAmbulantManifestationJugendliche exactly; after a rename
                // GetProperty finds nothing and the clearing stops without any error.
                leereFeldJaNein(value, "dauerSchulungAmbulantManifestationJugendliche");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_smanj")]
        [VomBenutzerAenderbar]
        public string dauerSchulungAmbulantManifestationJugendliche
        {
            get => _dauerSchulungAmbulantManifestationJugendliche;
            set
            {
                _dauerSchulungAmbulantManifestationJugendliche = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_ej_a")]
        public string schulungAmbulantJugendlicheIndividuellSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungAmbulantJugendlicheIndividuell);
            set => schulungAmbulantJugendlicheIndividuell = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungAmbulantJugendlicheIndividuell
        {
            get => _schulungAmbulantJugendlicheIndividuell;
            set
            {
                _schulungAmbulantJugendlicheIndividuell = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungAmbulantJugendlicheIndividuell");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_gj_a")]
        public string schulungAmbulantJugendlicheGruppeSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungAmbulantJugendlicheGruppe);
            set => schulungAmbulantJugendlicheGruppe = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungAmbulantJugendlicheGruppe
        {
            get => _schulungAmbulantJugendlicheGruppe;
            set
            {
                _schulungAmbulantJugendlicheGruppe = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungAmbulantJugendlicheGruppe");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schaji")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungAmbulantJugendlicheIndividuell
        {
            get => _durchschnittDauerSchulungAmbulantJugendlicheIndividuell;
            set
            {
                _durchschnittDauerSchulungAmbulantJugendlicheIndividuell = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schajg")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungAmbulantJugendlicheGruppe
        {
            get => _durchschnittDauerSchulungAmbulantJugendlicheGruppe;
            set
            {
                _durchschnittDauerSchulungAmbulantJugendlicheGruppe = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion

        #region Schulung Eltern

        /// <summary>
        /// Parents: the individual answer and its duration are declared before the group pair here,
        /// which changes nothing at run time since each setter names its own dependent field.
        /// </summary>
        [DataMember(Name = "schmanae")]
        public string manifestationSchulungAmbulantElternSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(manifestationSchulungAmbulantEltern);
            set => manifestationSchulungAmbulantEltern = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein manifestationSchulungAmbulantEltern
        {
            get => _manifestationSchulungAmbulantEltern;
            set
            {
                _manifestationSchulungAmbulantEltern = value;

                leereFeldJaNein(value, "dauerSchulungAmbulantManifestationEltern");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_smane")]
        [VomBenutzerAenderbar]
        public string dauerSchulungAmbulantManifestationEltern
        {
            get => _dauerSchulungAmbulantManifestationEltern;
            set
            {
                _dauerSchulungAmbulantManifestationEltern = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_ea_a")]
        public string schulungAmbulantElternIndividuellSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungAmbulantElternIndividuell);
            set => schulungAmbulantElternIndividuell = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungAmbulantElternIndividuell
        {
            get => _schulungAmbulantElternIndividuell;
            set
            {
                _schulungAmbulantElternIndividuell = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungAmbulantElternIndividuell");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schaei")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungAmbulantElternIndividuell
        {
            get => _durchschnittDauerSchulungAmbulantElternIndividuell;
            set
            {
                _durchschnittDauerSchulungAmbulantElternIndividuell = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_ga_a")]
        public string schulungAmbulantElternGruppeSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungAmbulantElternGruppe);
            set => schulungAmbulantElternGruppe = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungAmbulantElternGruppe
        {
            get => _schulungAmbulantElternGruppe;
            set
            {
                _schulungAmbulantElternGruppe = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungAmbulantElternGruppe");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schaeg")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungAmbulantElternGruppe
        {
            get => _durchschnittDauerSchulungAmbulantElternGruppe;
            set
            {
                _durchschnittDauerSchulungAmbulantElternGruppe = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion

        #region Schulung Erwachsene

        /// <summary>
        /// Adult outpatient training, laid out like the parents' block.
        /// </summary>
        [DataMember(Name = "schmanai")]
        public string manifestationSchulungAmbulantErwachseneSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(manifestationSchulungAmbulantErwachsene);
            set => manifestationSchulungAmbulantErwachsene = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein manifestationSchulungAmbulantErwachsene
        {
            get => _manifestationSchulungAmbulantErwachsene;
            set
            {
                _manifestationSchulungAmbulantErwachsene = value;

                leereFeldJaNein(value, "dauerSchulungAmbulantManifestationErwachsene");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_smani")]
        [VomBenutzerAenderbar]
        public string dauerSchulungAmbulantManifestationErwachsene
        {
            get => _dauerSchulungAmbulantManifestationErwachsene;
            set
            {
                _dauerSchulungAmbulantManifestationErwachsene = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_ei_a")]
        public string schulungAmbulantErwachseneIndividuellSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungAmbulantErwachseneIndividuell);
            set => schulungAmbulantErwachseneIndividuell = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungAmbulantErwachseneIndividuell
        {
            get => _schulungAmbulantErwachseneIndividuell;
            set
            {
                _schulungAmbulantErwachseneIndividuell = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungAmbulantErwachseneIndividuell");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schaii")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungAmbulantErwachseneIndividuell
        {
            get => _durchschnittDauerSchulungAmbulantErwachseneIndividuell;
            set
            {
                _durchschnittDauerSchulungAmbulantErwachseneIndividuell = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_gi_a")]
        public string schulungAmbulantErwachseneGruppeSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungAmbulantErwachseneGruppe);
            set => schulungAmbulantErwachseneGruppe = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungAmbulantErwachseneGruppe
        {
            get => _schulungAmbulantErwachseneGruppe;
            set
            {
                _schulungAmbulantErwachseneGruppe = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungAmbulantErwachseneGruppe");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schaig")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungAmbulantErwachseneGruppe
        {
            get => _durchschnittDauerSchulungAmbulantErwachseneGruppe;
            set
            {
                _durchschnittDauerSchulungAmbulantErwachseneGruppe = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion

        #region Schulung stationär Kinder

        /// <summary>
        /// Inpatient training starts here; element names use the schman_ and _s forms instead of
        /// the outpatient forms, while the clearing rule stays the same.
        /// </summary>
        [DataMember(Name = "schman_k")]
        public string manifestationSchulungStationaerKinderSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(manifestationSchulungStationaerKinder);
            set => manifestationSchulungStationaerKinder = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein manifestationSchulungStationaerKinder
        {
            get => _manifestationSchulungStationaerKinder;
            set
            {
                _manifestationSchulungStationaerKinder = value;

                // Empties the inpatient manifestation duration only; the outpatient duration for
                // the same age group is unaffected.
                leereFeldJaNein(value, "dauerSchulungStationaerManifestationKinder");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schmak")]
        [VomBenutzerAenderbar]
        public string dauerSchulungStationaerManifestationKinder
        {
            get => _dauerSchulungStationaerManifestationKinder;
            set
            {
                _dauerSchulungStationaerManifestationKinder = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_ek_s")]
        public string schulungStationaerKinderIndividuellSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungStationaerKinderIndividuell);
            set => schulungStationaerKinderIndividuell = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungStationaerKinderIndividuell
        {
            get => _schulungStationaerKinderIndividuell;
            set
            {
                _schulungStationaerKinderIndividuell = value;

                // Clears the inpatient individual average for children; the outpatient one is tied
                // to schulungAmbulantKinderIndividuell instead.
                leereFeldJaNein(value, "durchschnittDauerSchulungStationaerKinderIndividuell");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_gk_s")]
        public string schulungStationaerKinderGruppeSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungStationaerKinderGruppe);
            set => schulungStationaerKinderGruppe = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungStationaerKinderGruppe
        {
            get => _schulungStationaerKinderGruppe;
            set
            {
                _schulungStationaerKinderGruppe = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungStationaerKinderGruppe");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schki")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungStationaerKinderIndividuell
        {
            get => _durchschnittDauerSchulungStationaerKinderIndividuell;
            set
            {
                _durchschnittDauerSchulungStationaerKinderIndividuell = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schkg")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungStationaerKinderGruppe
        {
            get => _durchschnittDauerSchulungStationaerKinderGruppe;
            set
            {
                _durchschnittDauerSchulungStationaerKinderGruppe = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion

        #region Schulung stationär Jugendliche

        /// <summary>
        /// Inpatient adolescents, mirroring the outpatient adolescent block with _s element names.
        /// </summary>
        [DataMember(Name = "schman_j")]
        public string manifestationSchulungStationaerJugendlicheSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(manifestationSchulungStationaerJugendliche);
            set => manifestationSchulungStationaerJugendliche = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein manifestationSchulungStationaerJugendliche
        {
            get => _manifestationSchulungStationaerJugendliche;
            set
            {
                _manifestationSchulungStationaerJugendliche = value;

                leereFeldJaNein(value, "dauerSchulungStationaerManifestationJugendliche");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schmaj")]
        [VomBenutzerAenderbar]
        public string dauerSchulungStationaerManifestationJugendliche
        {
            get => _dauerSchulungStationaerManifestationJugendliche;
            set
            {
                _dauerSchulungStationaerManifestationJugendliche = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_ej_s")]
        public string schulungStationaerJugendlicheIndividuellSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungStationaerJugendlicheIndividuell);
            set => schulungStationaerJugendlicheIndividuell = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungStationaerJugendlicheIndividuell
        {
            get => _schulungStationaerJugendlicheIndividuell;
            set
            {
                _schulungStationaerJugendlicheIndividuell = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungStationaerJugendlicheIndividuell");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_gj_s")]
        public string schulungStationaerJugendlicheGruppeSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungStationaerJugendlicheGruppe);
            set => schulungStationaerJugendlicheGruppe = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungStationaerJugendlicheGruppe
        {
            get => _schulungStationaerJugendlicheGruppe;
            set
            {
                _schulungStationaerJugendlicheGruppe = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungStationaerJugendlicheGruppe");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schji")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungStationaerJugendlicheIndividuell
        {
            get => _durchschnittDauerSchulungStationaerJugendlicheIndividuell;
            set
            {
                _durchschnittDauerSchulungStationaerJugendlicheIndividuell = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schjg")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungStationaerJugendlicheGruppe
        {
            get => _durchschnittDauerSchulungStationaerJugendlicheGruppe;
            set
            {
                _durchschnittDauerSchulungStationaerJugendlicheGruppe = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion

        #region Schulung stationär Eltern

        /// <summary>
        /// Inpatient parents, with the individual pair declared before the group pair as in the
        /// outpatient parents' block.
        /// </summary>
        [DataMember(Name = "schman_e")]
        public string manifestationSchulungStationaerElternSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(manifestationSchulungStationaerEltern);
            set => manifestationSchulungStationaerEltern = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein manifestationSchulungStationaerEltern
        {
            get => _manifestationSchulungStationaerEltern;
            set
            {
                _manifestationSchulungStationaerEltern = value;

                leereFeldJaNein(value, "dauerSchulungStationaerManifestationEltern");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schmae")]
        [VomBenutzerAenderbar]
        public string dauerSchulungStationaerManifestationEltern
        {
            get => _dauerSchulungStationaerManifestationEltern;
            set
            {
                _dauerSchulungStationaerManifestationEltern = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_ea_s")]
        public string schulungStationaerElternIndividuellSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungStationaerElternIndividuell);
            set => schulungStationaerElternIndividuell = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungStationaerElternIndividuell
        {
            get => _schulungStationaerElternIndividuell;
            set
            {
                _schulungStationaerElternIndividuell = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungStationaerElternIndividuell");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schei")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungStationaerElternIndividuell
        {
            get => _durchschnittDauerSchulungStationaerElternIndividuell;
            set
            {
                _durchschnittDauerSchulungStationaerElternIndividuell = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_ga_s")]
        public string schulungStationaerElternGruppeSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungStationaerElternGruppe);
            set => schulungStationaerElternGruppe = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungStationaerElternGruppe
        {
            get => _schulungStationaerElternGruppe;
            set
            {
                _schulungStationaerElternGruppe = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungStationaerElternGruppe");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_scheg")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungStationaerElternGruppe
        {
            get => _durchschnittDauerSchulungStationaerElternGruppe;
            set
            {
                _durchschnittDauerSchulungStationaerElternGruppe = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion

        #region Schulung stationär Erwachsene

        /// <summary>
        /// Inpatient adults; the last age group covered by the training clearing rule.
        /// </summary>
        [DataMember(Name = "schman_i")]
        public string manifestationSchulungStationaerErwachseneSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(manifestationSchulungStationaerErwachsene);
            set => manifestationSchulungStationaerErwachsene = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein manifestationSchulungStationaerErwachsene
        {
            get => _manifestationSchulungStationaerErwachsene;
            set
            {
                _manifestationSchulungStationaerErwachsene = value;

                leereFeldJaNein(value, "dauerSchulungStationaerManifestationErwachsene");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schmai")]
        [VomBenutzerAenderbar]
        public string dauerSchulungStationaerManifestationErwachsene
        {
            get => _dauerSchulungStationaerManifestationErwachsene;
            set
            {
                _dauerSchulungStationaerManifestationErwachsene = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_ei_s")]
        public string schulungStationaerErwachseneIndividuellSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungStationaerErwachseneIndividuell);
            set => schulungStationaerErwachseneIndividuell = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungStationaerErwachseneIndividuell
        {
            get => _schulungStationaerErwachseneIndividuell;
            set
            {
                _schulungStationaerErwachseneIndividuell = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungStationaerErwachseneIndividuell");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schii")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungStationaerErwachseneIndividuell
        {
            get => _durchschnittDauerSchulungStationaerErwachseneIndividuell;
            set
            {
                _durchschnittDauerSchulungStationaerErwachseneIndividuell = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "schul_gi_s")]
        public string schulungStationaerErwachseneGruppeSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(schulungStationaerErwachseneGruppe);
            set => schulungStationaerErwachseneGruppe = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein schulungStationaerErwachseneGruppe
        {
            get => _schulungStationaerErwachseneGruppe;
            set
            {
                _schulungStationaerErwachseneGruppe = value;

                leereFeldJaNein(value, "durchschnittDauerSchulungStationaerErwachseneGruppe");

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "d_schig")]
        [VomBenutzerAenderbar]
        public string durchschnittDauerSchulungStationaerErwachseneGruppe
        {
            get => _durchschnittDauerSchulungStationaerErwachseneGruppe;
            set
            {
                _durchschnittDauerSchulungStationaerErwachseneGruppe = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion

        /// <summary>
        ///     Grenze zwischen pädiatrischer und internistischer Betreuung durch anbietende ambulante Einrichtung
        /// </summary>
        [DataMember(Name = "ag_betr")]
        public string altersgrenzeAmbulantSrl
        {
            // Stored as ag_betr and converted like the training answers; the typed answer gates
            // the value stored as alt_ag.
            get => AuswahlOption.holeAuswahlSpeicherWert(altersgrenzeAmbulant);
            set => altersgrenzeAmbulant = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein altersgrenzeAmbulant
        {
            get => _altersgrenzeAmbulant;
            set
            {
                _altersgrenzeAmbulant = value;

                // Any answer other than option key 2 empties altersgrenze, so a stored age limit
                // survives only together with that answer.
                leereFeldJaNein(value, "altersgrenze");

                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        ///     Wert normalerweise eine Zahl, die eine Altersangabe darstellt. Es ist aber auch ein nicht bestimmbares Alter
        ///     möglich.
        /// </summary>
        [DataMember(Name = "alt_ag")]
        [VomBenutzerAenderbar]
        public string altersgrenze
        {
            // Kept as a string, so a non-numeric entry is stored unchanged; apart from direct
            // assignment, only the altersgrenzeAmbulant setter changes it.
            get => _altersgrenze;
            set
            {
                _altersgrenze = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        ///     Wird der Benutzer auch außerhalb der regulären Öffnungszeiten bzw. Bürozeiten, mindestens aber zu
        ///     den üblichen Öffnungs-/Bürozeiten, z.B. telefonisch erreicht?
        /// </summary>
        [DataMember(Name = "tel24")]
        public string telefonbereitschaft24StundenSrl
        {
            // Same round trip as the other JaNein answers; this answer has no dependent field.
            get => AuswahlOption.holeAuswahlSpeicherWert(telefonbereitschaft24Stunden);
            set => telefonbereitschaft24Stunden = JaNein.holeOption(value);
        }

        /// <summary>
        /// The setter only stores and reports; no other field is cleared.
        /// </summary>
        [VomBenutzerAenderbar]
        public JaNein telefonbereitschaft24Stunden
        {
            get => _telefonbereitschaft24Stunden;
            set
            {
                _telefonbereitschaft24Stunden = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        ///     Bei medizinisch-pflegerischen Einrichtungen: Rechtsgrundlage für ambulante vertragsärztliche Versorgung
        /// </summary>
        [DataMember(Name = "rechtgrdl")]
        public int rechtsgrundlageAmbulanteVersorgungSrl
        {
            // ReSharper disable once PossibleInvalidOperationException
            get => RechtsgrundlageAmbulanteVersorgung.HoleAuswahlOptionSpeicherwertNumerisch(
                rechtsgrundlageAmbulanteVersorgung);
            // The stored int is turned into its decimal string before the option lookup, so
            // holeOption receives for example "6" for 6.
            set => rechtsgrundlageAmbulanteVersorgung = RechtsgrundlageAmbulanteVersorgung.holeOption(value.ToString());
        }

        [VomBenutzerAenderbar]
        public RechtsgrundlageAmbulanteVersorgung rechtsgrundlageAmbulanteVersorgung
        {
            get => _rechtsgrundlageAmbulanteVersorgung;
            set
            {
                _rechtsgrundlageAmbulanteVersorgung = value;

                // Any legal basis whose option key is not 6 sets anerkennungSchwerpunktpraxisKv to
                // null through its property, which reports that change too; with key 6 an existing
                // answer is kept. When both are filled, set the legal basis first and
                // anerkennungSchwerpunktpraxisKv second, or a later non-6 basis wipes the answer.
                if (AuswahlOption.holeAuswahlOptionSchluessel(value) != 6)
                {
                    anerkennungSchwerpunktpraxisKv = null;
                }

                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "sp_kv")]
        public string anerkennungSchwerpunktpraxisKvSrl
        {
            // Reads the backing field directly, which yields the same value as the property
            // getter, since that getter returns the field unchanged.
            get => AuswahlOption.holeAuswahlSpeicherWert(_anerkennungSchwerpunktpraxisKv);
            set => anerkennungSchwerpunktpraxisKv = JaNein.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public JaNein anerkennungSchwerpunktpraxisKv
        {
            get => _anerkennungSchwerpunktpraxisKv;
            set
            {
                _anerkennungSchwerpunktpraxisKv = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Same round trip as the other answers, stored as s_ambstr.
        /// </summary>
        [DataMember(Name = "s_ambstr")]
        public string ambulanteGruppenschulungenSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(ambulanteGruppenschulungen);
            set => ambulanteGruppenschulungen = JaNein.holeOption(value);
        }

        /// <summary>
        /// The only JaNein property in the class without VomBenutzerAenderbar, so this answer is
        /// not copied from an earlier record.
        /// </summary>
        public JaNein ambulanteGruppenschulungen
        {
            get => _ambulanteGruppenschulungen;
            set
            {
                _ambulanteGruppenschulungen = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Billing checkboxes are plain bools serialized directly, without a Srl twin; several may
        /// be true at once, since nothing here makes them exclusive.
        /// </summary>
        [DataMember(Name = "abr_ebm")]
        [VomBenutzerAenderbar]
        public bool abrechnungEinzelleistungsverguetungEbm
        {
            get => _abrechnungEinzelleistungsverguetungEbm;
            set
            {
                _abrechnungEinzelleistungsverguetungEbm = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "abr_dmp")]
        [VomBenutzerAenderbar]
        public bool abrechnungFallkostenpauschaleDmp
        {
            get => _abrechnungFallkostenpauschaleDmp;
            set
            {
                _abrechnungFallkostenpauschaleDmp = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "abr_pol")]
        [VomBenutzerAenderbar]
        public bool abrechnungPoliklinikpauschale
        {
            get => _abrechnungPoliklinikpauschale;
            set
            {
                _abrechnungPoliklinikpauschale = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "abr_kos")]
        [VomBenutzerAenderbar]
        public bool abrechnungKostendeckungKostentraeger
        {
            get => _abrechnungKostendeckungKostentraeger;
            set
            {
                _abrechnungKostendeckungKostentraeger = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "abr_pri")]
        [VomBenutzerAenderbar]
        public bool abrechnungPrivatliquidation
        {
            get => _abrechnungPrivatliquidation;
            set
            {
                _abrechnungPrivatliquidation = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "abr_son")]
        [VomBenutzerAenderbar]
        public bool abrechnungSonstige
        {
            get => _abrechnungSonstige;
            set
            {
                _abrechnungSonstige = value;

                // Clearing the box empties abrechnungSonstigeArt through its property, which
                // reports its own change before this setter reports the box; setting the box to
                // true leaves any existing text in place.
                if (!value)
                {
                    abrechnungSonstigeArt = string.Empty;
                }

                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Set this after abrechnungSonstige when both are filled, since switching the box to false
        /// afterwards empties the text.
        /// </summary>
        [DataMember(Name = "abr_sona")]
        [VomBenutzerAenderbar]
        public string abrechnungSonstigeArt
        {
            get => _abrechnungSonstigeArt;
            set
            {
                _abrechnungSonstigeArt = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        ///     Umfang des ambulanten Behandlungsangebots der Einrichtung bzw. Praxis
        /// </summary>
        [DataMember(Name = "ambulant")]
        public string ambulanteBehandlungsmoeglichkeit
        {
            // Stores without calling HinweisEigenschaftGeaendert and carries no
            // VomBenutzerAenderbar, like the other description texts below, so changing it is not
            // reported and it is not taken over.
            get => _ambulanteBehandlungsmoeglichkeit;
            set => _ambulanteBehandlungsmoeglichkeit = value;
        }

        /// <summary>
        ///     Anerkennung als Behandlungseinrichtung Typ 1 nach AK Typ1 e.V.: Erwachsene
        /// </summary>
        [DataMember(Name = "anerk_erw")]
        public string anerkannteBehandlungseinrichtungTyp1Erwachsene
        {
            get => _anerkannteBehandlungseinrichtungTyp1Erwachsene;
            set => _anerkannteBehandlungseinrichtungTyp1Erwachsene = value;
        }

        /// <summary>
        ///     Anerkennung als Behandlungseinrichtung Typ 1 nach AK Typ1 e.V.: Pädiatrie
        /// </summary>
        [DataMember(Name = "anerk_paed")]
        public string anerkannteBehandlungseinrichtungTyp1Paediatrie
        {
            get => _anerkannteBehandlungseinrichtungTyp1Paediatrie;
            set => _anerkannteBehandlungseinrichtungTyp1Paediatrie = value;
        }

        /// <summary>
        ///     Anerkannte Schwerpunktpraxis Diabetes
        /// </summary>
        [DataMember(Name = "anerk_spp")]
        public string anerkannteSchwerpunktpraxisDiabetes
        {
            get => _anerkannteSchwerpunktpraxisDiabetes;
            set => _anerkannteSchwerpunktpraxisDiabetes = value;
        }

        /// <summary>
        ///     Art der Einrichtung
        /// </summary>
        [DataMember(Name = "institut")]
        public string artDerEinrichtung
        {
            get => _artDerEinrichtung;
            set => _artDerEinrichtung = value;
        }

        /// <summary>
        /// Internist head counts are declared here rather than in the counts region, but follow the
        /// same reported pattern and are taken over from earlier records.
        /// </summary>
        [DataMember(Name = "int_ddg_a")]
        [VomBenutzerAenderbar]
        public string internistDiabetologeDDGAmbulantAnzahl
        {
            get => _internistDiabetologeDDGAmbulantAnzahl;
            set
            {
                _internistDiabetologeDDGAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "int_ddg_s")]
        [VomBenutzerAenderbar]
        public string internistDiabetologeDDGStationaerAnzahl
        {
            get => _internistDiabetologeDDGStationaerAnzahl;
            set
            {
                _internistDiabetologeDDGStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        ///     Qualitätszirkel: Teilnahme Diabetologie inklusive DMP
        /// </summary>
        [DataMember(Name = "qz_diab")]
        public string teilnahmeQZDiabetologie
        {
            // Participation texts are stored as given; no JaNein conversion applies to them.
            get => _teilnahmeQZDiabetologie;
            set => _teilnahmeQZDiabetologie = value;
        }

        /// <summary>
        ///     Qualitätszirkel: Teilnahme pädiatrische Diabetologie inklusive DMP
        /// </summary>
        [DataMember(Name = "qz_paed")]
        public string teilnahmeQZDiabetologiePaediatrisch
        {
            get => _teilnahmeQZDiabetologiePaediatrisch;
            set => _teilnahmeQZDiabetologiePaediatrisch = value;
        }

        /// <summary>
        /// Social pedagogue and podiatrist head counts, outpatient and inpatient, with the usual
        /// change report and take-over marking.
        /// </summary>
        [DataMember(Name = "sozpaed_a")]
        [VomBenutzerAenderbar]
        public string sozialpaedagogeAmbulantAnzahl
        {
            get => _sozialpaedagogeAmbulantAnzahl;
            set
            {
                _sozialpaedagogeAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "podo_a")]
        [VomBenutzerAenderbar]
        public string podologeAmbulantAnzahl
        {
            get => _podologeAmbulantAnzahl;
            set
            {
                _podologeAmbulantAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "sozpaed_s")]
        [VomBenutzerAenderbar]
        public string sozialpaedagogeStationaerAnzahl
        {
            get => _sozialpaedagogeStationaerAnzahl;
            set
            {
                _sozialpaedagogeStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "podo_s")]
        [VomBenutzerAenderbar]
        public string podologeStationaerAnzahl
        {
            get => _podologeStationaerAnzahl;
            set
            {
                _podologeStationaerAnzahl = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        ///     Anerkennung als Behandlungseinrichtung Typ 2 nach DDG
        /// </summary>
        [DataMember(Name = "anerk_typ2")]
        public string ddgAnerkennungTyp2
        {
            get => _ddgAnerkennungTyp2;
            set => _ddgAnerkennungTyp2 = value;
        }

        /// <summary>
        ///     Alle Mitarbeiter nehmen an Qualitätszirkeln Respekt teil.
        /// </summary>
        [DataMember(Name = "qz_akd")]
        public string teilnahmeQzAKD
        {
            get => _teilnahmeQzAKD;
            set => _teilnahmeQzAKD = value;
        }

        /// <summary>
        ///     Alle Mitarbeiter nehmen an Qualitätszirkeln FQSD teil.
        /// </summary>
        [DataMember(Name = "qz_fqsd")]
        public string teilnahmeQzFQSD
        {
            get => _teilnahmeQzFQSD;
            set => _teilnahmeQzFQSD = value;
        }

        /// <summary>
        /// DMP participation texts follow the plain-storage pattern: serialized, not reported, not
        /// taken over.
        /// </summary>
        [DataMember(Name = "teil_dmp1")]
        public string teilnahmeDMPTyp1
        {
            get => _teilnahmeDMPTyp1;
            set => _teilnahmeDMPTyp1 = value;
        }

        [DataMember(Name = "teil_dmp2")]
        public string teilnahmeDMPTyp2
        {
            get => _teilnahmeDMPTyp2;
            set => _teilnahmeDMPTyp2 = value;
        }

        #region Prüfungen und Funktionen

        /// <summary>
        /// Empties the string property named nameFeld unless the answer's option key is 2. The
        /// target is found by reflection on the runtime type through its public property name and
        /// assigned through its setter, which reports that change as well. If no property of that
        /// name exists, the null-conditional call does nothing and no error appears.
        /// </summary>
        private void leereFeldJaNein(JaNein jaNeinAuswahl, string nameFeld)
        {
            // Option key 2 is the only one that keeps the dependent value.
            if (AuswahlOption.holeAuswahlOptionSchluessel(jaNeinAuswahl) == 2)
            {
                return;
            }

            // SetValue with string.Empty needs the target to be a string property; pointing
            // nameFeld at a property of another type would make reflection throw an
            // ArgumentException.
            GetType().GetProperty(nameFeld)?.SetValue(this, string.Empty);
        }

        /// <summary>
        /// Decides whether datumStrukturqualitaetNullable may take datumEingabe. The checks run in
        /// order and the first decisive one wins: an unchanged date passes, an empty one fails, a
        /// date found in listeBestehendeTermine fails with a stop message, and otherwise the future
        /// check of the base class decides.
        /// </summary>
        private bool validiereDatum(DateTime? datumBisher, DateTime? datumEingabe)
        {
            // Nullable Equals compares presence and value, so null against null, or the same date
            // again, passes without the later checks and without a message.
            if (datumBisher.Equals(datumEingabe))
            {
                return true;
            }

            // An empty input is refused, so a date cannot be cleared through
            // datumStrukturqualitaetNullable once set; no message is raised here.
            if (BasisUntersuchungsdaten.istDatumLeer(datumEingabe))
            {
                return false;
            }

            // A duplicate fails here before validierungDatumZukunft is reached, so only the
            // duplicate message is shown for it.
            if (!pruefeDoppeltesDatum(datumEingabe))
            {
                return false;
            }

            // The final answer comes from validierungDatumZukunft, which receives the text loaded
            // for wbDatum.
            return validierungDatumZukunft(datumEingabe, SprachDateien.ladeZeichenKetten("wbDatum"));
        }

        /// <summary>
        /// Returns false and shows a stop message when datumEingabe is already in
        /// listeBestehendeTermine. List.Contains compares the full DateTime including the time of
        /// day, so the same day with different times does not count as a duplicate.
        /// </summary>
        private bool pruefeDoppeltesDatum(DateTime? datumEingabe)
        {
            // A null input counts as no duplicate; a null listeBestehendeTermine would throw here,
            // so the list must be assigned first.
            if (datumEingabe == null || !listeBestehendeTermine.Contains(datumEingabe.Value))
            {
                return true;
            }

            // The text is built from the wbMeldungStrukturqualitaetDatumDoppelt entry with the
            // date inserted in short date format, which follows the current culture; the title
            // comes from wbMeldungDatumFalsch.
            MeldungStop.meldung(
                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungStrukturqualitaetDatumDoppelt",
                    datumEingabe.Value.ToShortDateString()),
                SprachDateien.ladeZeichenKetten("wbMeldungDatumFalsch"));

            return false;
        }

        /// <summary>
        ///     Datenübernahme des Feldes datumStrukturqualitaet verboten, da eine Übernahme der Termine zu Doppeleinträgen führt.
        /// </summary>
        [KopierenNichtErlaubt]
        public DateTime datumAuswahl => datumStrukturqualitaet;

        /// <summary>
        /// Takes over the editable answers of an earlier record into this one. Only public
        /// properties marked VomBenutzerAenderbar are copied, so the date, signature, Srl twins,
        /// ambulanteGruppenschulungen and the plain description texts keep their current values.
        /// Each value goes through the normal setter, so dependent fields are cleared and changes
        /// reported during the copy.
        /// </summary>
        public void UebernehmeWerteFruehererDatensatz(Strukturqualitaet datenUebernahme)
        {
            try
            {
                // GetProperties gives no fixed order, but the result does not depend on it as long
                // as the source already satisfies the clearing rules: a duration copied before or
                // after its answer ends up the same, and so does anerkennungSchwerpunktpraxisKv
                // relative to the legal basis.
                foreach (var eig in datenUebernahme.GetType().GetProperties()
                    .Where(eig =>
                        Attribute.IsDefined(eig, typeof(VomBenutzerAenderbarAttribute))))
                {
                    // Reads from the source and writes to this instance with the same
                    // PropertyInfo, taken from the source's runtime type.
                    eig.SetValue(this, eig.GetValue(datenUebernahme, null), null);
                }
            }
            catch (Exception fehler)
            {
                // A failure stops the loop where it happened, and properties copied before it keep
                // their new values. The exception goes to Fehlermeldungen.meldungNormal, then
                // BenachrichtigungFehler reports the wbMeldungFehlerUebernahme entry.
                Fehlermeldungen.meldungNormal(fehler);
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerUebernahme");
            }
        }

        #endregion

        #region XML/DB

        /// <summary>
        /// Loads the records returned by ladeListe and prepares each for editing: datumOriginal
        /// receives the loaded date so later saves and deletes find the stored row, and
        /// listeBestehendeTermine receives the list built by erstelleListeVorhandeneDatensaetze for
        /// the duplicate check.
        /// </summary>
        public static StrukturqualitaetListe ladeListeStrukturqualitaet()
        {
            // datenzugriff is the function name handed to the container for reading; together with
            // the contract alias and the table name it selects what is loaded.
            var datensaetze = new DatenbehaelterDBF<StrukturqualitaetListe, Strukturqualitaet>
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle
            }.ladeListe();

            // Built once before the loop, so every record shares one list instance, and a change
            // to it is seen by all records of this load.
            var listeTermine = datensaetze.erstelleListeVorhandeneDatensaetze();

            foreach (var eintrag in datensaetze)
            {
                // Taken from datumStrukturqualitaet, which reads DateTime.MinValue when no date
                // was stored.
                eintrag.datumOriginal = eintrag.datumStrukturqualitaet;
                eintrag.listeBestehendeTermine = listeTermine;
            }

            return datensaetze;
        }

        /// <summary>
        /// Loads the single record for the given date through the same container, with termin
        /// selecting it. Only datumOriginal is prepared; listeBestehendeTermine stays unassigned
        /// here, so a record loaded this way needs that list from elsewhere before its date is
        /// changed through datumStrukturqualitaetNullable.
        /// </summary>
        public static Strukturqualitaet ladeStrukturqualitaet(DateTime datumStrukturqualitaet)
        {
            var datensatz = new DatenbehaelterDBF<StrukturqualitaetListe, Strukturqualitaet>
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                termin = datumStrukturqualitaet
            }.ladeDatensatz();

            // Remembers the loaded date, so a later save in a mode other than neu and a delete use
            // it as the key even if the date property is edited in the meantime.
            datensatz.datumOriginal = datensatz.datumStrukturqualitaet;

            return datensatz;
        }

        /// <summary>
        /// Saves one record. The modus decides which date is passed on as the key: a new record uses
        /// its current date, and every other mode the date remembered at load time.
        /// </summary>
        public static void speichereStrukturqualitaet(Strukturqualitaet strukturqualitaet,
            AuflistungenEingabemasken.modusBearbeitung modus)
        {
            // The container saves lists, so the single record is wrapped in a one-element
            // StrukturqualitaetListe.
            StrukturqualitaetListe datensaetze = new StrukturqualitaetListe {strukturqualitaet};

            // Example: a record loaded on day A and edited to day B is saved in edit mode with key
            // A; a new record dated B is saved with key B.
            if (modus.Equals(AuflistungenEingabemasken.modusBearbeitung.neu))
            {
                speichereStrukturqualitaet(datensaetze, strukturqualitaet.datumStrukturqualitaet);
                return;
            }

            // Every other value of modusBearbeitung lands here.
            speichereStrukturqualitaet(datensaetze, strukturqualitaet.datumOriginal);
        }

        /// <summary>
        /// Performs the actual write through the container with the function name
        /// speicheredatensatz; termin is the key date chosen by the public overload, and
        /// bezeichnungDatum names the date element auf_dat, the name the date property is
        /// serialized under.
        /// </summary>
        private static void speichereStrukturqualitaet(StrukturqualitaetListe zuSpeicherndeListe,
            DateTime datumStrukturqualitaet)
        {
            new DatenbehaelterDBF<StrukturqualitaetListe, Strukturqualitaet>
            {
                vfpFunktion = "speicheredatensatz",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                bezeichnungDatum = "auf_dat",
                termin = datumStrukturqualitaet
            }.speichereDatensatz(zuSpeicherndeListe);
        }

        /// <summary>
        /// Deletes by the date the record was loaded with (datumOriginal), so a date changed in
        /// memory but not yet saved still finds the stored record.
        /// </summary>
        public static void loescheStrukturqualitaet(Strukturqualitaet strukturqualitaet)
        {
            // Passes only table, contract and key date; no record content is sent, so unsaved
            // edits to the object play no part in the delete.
            new DatenbehaelterDBF<StrukturqualitaetListe, Strukturqualitaet>
            {
                vfpFunktion = "loeschedatensatz",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                termin = strukturqualitaet.datumOriginal
            }.loescheDatensatz();
        }

        #endregion
    }
}
