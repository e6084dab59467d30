/*
 * Holds one lab value object per lab value kind of an examination: plain input values and computed
 * values, each built from attributes on the enum member. The dictionary records which input kinds
 * feed which computed kind. When an input value's PropertyChanged fires, the matching computed
 * values are recalculated and, for nephropathy kinds, LaborwertNephropathieGeaendert is raised.
 * Values can be loaded from a LaborwerteListe or a "name:value|…" string and read back as text,
 * with units or as letter fields.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Laborwerte;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte
{
    /// <summary>
    /// Only kinds whose enum member carries an ArtLaborwertAttribute get a key, so the indexer used
    /// throughout needs a kind that InitialisiereDictionary stored.
    /// </summary>
    public class LaborwertDictionary
        : Dictionary<AuflistungenLabor.artLaborwert, ILaborwert>
    {
        public delegate void LaborwertNephropathieGeaendertHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised with the dictionary as sender when the WertText of a nephropathy kind changes.
        /// </summary>
        public event LaborwertNephropathieGeaendertHandler LaborwertNephropathieGeaendert;

        /// <summary>
        /// Each pair holds the input kinds of a computed value and that computed value's kind, for
        /// example a list containing hba1c together with the kind computed from it.
        /// </summary>
        List<(List<AuflistungenLabor.artLaborwert>, AuflistungenLabor.artLaborwert)> _listeLaborwerteBestandteilBerechnung
            = new List<(List<AuflistungenLabor.artLaborwert>, AuflistungenLabor.artLaborwert)>();

        /// <summary>
        /// With propertyChangedSetzen false, no handler is attached, so computed values are neither
        /// recalculated nor is the nephropathy event raised on edits.
        /// </summary>
        public LaborwertDictionary( LaborUntersuchung laborUntersuchung, bool propertyChangedSetzen)
            : base()
        {
            InitialisiereDictionary( laborUntersuchung, propertyChangedSetzen );
        }

        /// <summary>
        /// Input values only, meaning entries of type Laborwert.
        /// </summary>
        private IEnumerable<Laborwert> HoleLaborwerteEingabe()
            => this.Where( x => x.Value is Laborwert ).Select( x => x.Value ).Cast<Laborwert>();

        private IEnumerable<ILaborwertBerechnet> HoleLaborwerteBerechnet()
            => this.Where( x => x.Value is ILaborwertBerechnet ).Select( x => x.Value ).Cast<ILaborwertBerechnet>();

        /// <summary>
        /// Visits every enum member once, so each kind ends up with at most one entry.
        /// </summary>
        private void InitialisiereDictionary( LaborUntersuchung laborUntersuchung, bool propertyChangedSetzen )
        {
            foreach (AuflistungenLabor.artLaborwert enumLaborwert in Enum.GetValues( typeof( AuflistungenLabor.artLaborwert ) ))
            {
                var temp = ErstelleLaborwertInstanz( enumLaborwert, laborUntersuchung );
                if (temp != null)
                {
                    this[ enumLaborwert ] = temp;
                    if(propertyChangedSetzen)
                    { 
                        // Only this handler drives recalculation, and EntferneEventHandler
                        // detaches it again.
                        this[ enumLaborwert ].PropertyChanged += LaborwertDictionary_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a computed value when the attribute is an ArtLaborwertBerechnetAttribute,
        /// otherwise a Laborwert, and returns null when the enum member has no
        /// ArtLaborwertAttribute.
        /// </summary>
        private ILaborwert ErstelleLaborwertInstanz(
            AuflistungenLabor.artLaborwert ArtLaborwert,
            LaborUntersuchung laborUntersuchung )
        {
            var attributLaborart = HoleAttributArtLaborwertAusEnum( ArtLaborwert );
            var attributWoerterbuch = HoleAttributWoerterbuchAusEnum( ArtLaborwert );

            if (attributLaborart is null)
            {
                return null;
            }

            ILaborwert resultLaborwert;
            if (attributLaborart is ArtLaborwertBerechnetAttribute attributLaborartBerechnet)
            {
                // The class is found by its name string and must have a constructor taking the
                // examination and the list of input kinds, like LaborwertBerechnungADAG.
                var instanz = (ILaborwertBerechnet)Activator
                    .CreateInstance( Type.GetType( attributLaborartBerechnet.KlasseBerechnung ),
                                     new object[]
                                     {
                                         laborUntersuchung,
                                         attributLaborartBerechnet.ListeLaborwerteBerechnung
                                     });

                this[ ArtLaborwert ] = instanz;
                // Recording the dependency here is what lets the PropertyChanged handler find this
                // value when one of its inputs changes.
                _listeLaborwerteBestandteilBerechnung.Add( (attributLaborartBerechnet.ListeLaborwerteBerechnung,
                                                            ArtLaborwert) );
                resultLaborwert = instanz;
            }
            else
            {
                var instanz = new Laborwert
                {
                    LaborwertArt = ArtLaborwert,
                };
                // Without an examination, the id keeps its default.
                if (laborUntersuchung is not null)
                {
                    instanz.IdLaboruntersuchung = laborUntersuchung.IdLaboruntersuchung;
                }
                instanz.SetzeLaborwertNumerisch( attributLaborart.IstLaborwertNumerisch );
                resultLaborwert = instanz;
            }

            if (resultLaborwert is not null)
            {
                // The label is set first because HoleEinheit puts it into its warning text.
                resultLaborwert.Beschriftung = HoleBeschriftungLaborwert( attributWoerterbuch );
                resultLaborwert.EinheitStandard = HoleEinheit( attributLaborart, laborUntersuchung,
                                                               resultLaborwert.Beschriftung );
            }
            return resultLaborwert;
        }

        /// <summary>
        /// Uses a fixed dictionary text if the attribute names one, otherwise the short name of the
        /// unit from the examination's unit definition. It returns an empty string when neither
        /// applies and warns, with the label and the definition's date, when the definition has no
        /// such unit.
        /// </summary>
        private string HoleEinheit( ArtLaborwertAttribute artLaborwertAttribute,
                                    LaborUntersuchung laborUntersuchung,
                                    string beschriftungLaborwert )
        {
            if (!string.IsNullOrEmpty( artLaborwertAttribute.EinheitWoerterbuch ))
            {
                return SprachDateien.ladeZeichenKetten( artLaborwertAttribute.EinheitWoerterbuch );
            }
            else if(artLaborwertAttribute.EinheitEnum != AuflistungenEinheitendefinition.einheitendefinitionParameter.unbekannt
                 && laborUntersuchung?.einheitendefinition is not null)
            {
                Einheit einheit = laborUntersuchung.einheitendefinition.holeEinheit( artLaborwertAttribute.EinheitEnum );
                if(einheit != null)
                {
                    return einheit.bezeichnungKurz; ;
                }
                else
                {
                    MeldungWarnung.meldung(
                        ZeichenkettenErsetzung
                        .ersetzeZeichenketteBenachrichtigung( "wbMeldungLaborwertEinheitNichtAngegeben",
                                                              beschriftungLaborwert,
                                                              laborUntersuchung.einheitendefinition.datumEinheitendefinition.ToShortDateString() ),
                        SprachDateien.ladeZeichenKetten( "wbMeldungLAborwertEinheitNichtAngegebenKurz" ) );
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Without a dictionary attribute, the label is an empty string.
        /// </summary>
        private string HoleBeschriftungLaborwert( WoerterbucheintragAttribute woerterbucheintragAttribute )
        {
            return woerterbucheintragAttribute is not null
                ? SprachDateien.ladeZeichenKetten( woerterbucheintragAttribute.eintragWoerterbuch )
                : string.Empty;
        }



        private ArtLaborwertAttribute HoleAttributArtLaborwertAusEnum(
            AuflistungenLabor.artLaborwert ArtLaborwert )
        {
            return SprachDateien
                .ladeAttribut<AuflistungenLabor.artLaborwert, ArtLaborwertAttribute>( ArtLaborwert );
        }

        private WoerterbucheintragAttribute HoleAttributWoerterbuchAusEnum(
            AuflistungenLabor.artLaborwert ArtLaborwert )
        {
            return SprachDateien
                .ladeAttribut<AuflistungenLabor.artLaborwert, WoerterbucheintragAttribute>( ArtLaborwert );
        }

        /// <summary>
        /// Copies each listed value onto the entry of the same kind; entries that are computed
        /// values are left alone.
        /// </summary>
        public void SetzeLaborwerte( LaborwerteListe listeLaborwerte )
        {
            if (listeLaborwerte is not null)
            {
                foreach (Laborwert laborwert in listeLaborwerte)
                {
                    if (this[ laborwert.LaborwertArt ] is Laborwert thisLaborwert)
                    {
                        thisLaborwert.SetzeWerteLaborwert( laborwert );
                    }
                }
            }
        }

        /// <summary>
        /// Expects segments of the form "name:value" joined by "|", for example "hba1c:7.1". Names
        /// that Enum.TryParse rejects or that belong to computed values are skipped. A text after a
        /// second colon is dropped, and a parsed segment with no colon at all makes the index [1]
        /// throw.
        /// </summary>
        public void SetzeLaborwerte( string laborwerteDatenbank )
        {
            var werteLaborwerteDatenbank = laborwerteDatenbank.Split('|').ToList();

            foreach (var einzelnerLaborwert in werteLaborwerteDatenbank)
            {
                var laborwertArtWert = einzelnerLaborwert.Split( ':' ).ToList();
                var laborwertTemp = HoleLaborwert( laborwertArtWert[ 0 ] );

                if (laborwertTemp is not null)
                {
                    laborwertTemp.WertEingabe = laborwertArtWert[ 1 ];
                }
            }
        }

        /// <summary>
        /// Sets the signature on input values only; computed values keep theirs.
        /// </summary>
        public void SetzeSignatur( Signatur signatur )
        {
            foreach (Laborwert laborwert in HoleLaborwerteEingabe())
            {
                laborwert.signatur = signatur;
            }
        }

        /// <summary>
        /// Used when the examination gets a new id, so every input value points at it.
        /// </summary>
        public void SetzeNeueLaborId( int laborId )
        {
            foreach (Laborwert laborwert in HoleLaborwerteEingabe())
            {
                laborwert.IdLaboruntersuchung = laborId;
            }
        }

        /// <summary>
        /// Returns a new list holding the input values, which are the same objects the dictionary
        /// holds.
        /// </summary>
        public LaborwerteListe HoleLaborwerte()
        {
            var resultLaborwerte = new LaborwerteListe();

            resultLaborwerte.AddRange( HoleLaborwerteEingabe() );
            return resultLaborwerte;
        }

        public string HoleWertLaborwert( string nameLaborwert )
        {
            var result = HoleLaborwert( nameLaborwert );
            return result?.WertEingabe ?? string.Empty;
        }

        /// <summary>
        /// Returns an empty string when the entry's WertEingabe is null.
        /// </summary>
        public string HoleWertLaborwert( AuflistungenLabor.artLaborwert laborwertArt )
        {
            return (this[ laborwertArt ])?.WertEingabe ?? string.Empty;
        }

        /// <summary>
        /// A value "7.1" with unit "mmol/l" gives "7.1 mmol/l", a blank unit gives just "7.1", and
        /// an unfilled kind gives an empty string.
        /// </summary>
        public string HoleWertLaborwertMitEinheit( AuflistungenLabor.artLaborwert artLaborwert )
        {
            if (IstLaborwertBefuellt( artLaborwert ))
            {
                string wert = HoleWertLaborwert( artLaborwert );
                string einheit = this[ artLaborwert ].EinheitEingabe;
                return wert
                       + ( !string.IsNullOrWhiteSpace( einheit )
                               ? " "
                                 + einheit
                               : string.Empty );
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns null for names that do not parse and for computed kinds.
        /// </summary>
        public Laborwert HoleLaborwert( string nameLaborwert )
        {
            if (Enum.TryParse<AuflistungenLabor.artLaborwert>( nameLaborwert, out var laborwert ))
            {
                if (this[ laborwert ] is Laborwert result)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Only computed values produce field content; any other kind gets an empty FeldDefinition.
        /// </summary>
        public FeldDefinition ErstelleWertFuerArztbrief(
            AuflistungenLabor.artLaborwert laborwertArt )
        {
            if (this[ laborwertArt ] is ILaborwertBerechnet laborwertBerechnet)
            {
                return laborwertBerechnet.ErstelleWertFuerArztbrief();
            }
            return new FeldDefinition();
        }

        public bool SindLaborwerteVorhanden()
            => HoleLaborwerteEingabe().Any( x => x.IstLaborwertBefuellt() );

        /// <summary>
        /// Lists the kinds of filled input values; computed kinds are not included.
        /// </summary>
        public IEnumerable<AuflistungenLabor.artLaborwert> HoleBefuellteLaborwerte(
            )
        => HoleLaborwerteEingabe().Where( x => IstLaborwertBefuellt( x.LaborwertArt ) )
                                  .Select( x => x.LaborwertArt );

        public bool SindNephropathieWerteBefuellt()
            => HoleLaborwerteEingabe().Where( x => Laborwert.ListeWerteNephropathie.Contains( x.LaborwertArt ) )
                                      .Any( x => x.IstLaborwertBefuellt() );

        /// <summary>
        /// An input value answers by its own IstLaborwertBefuellt, a computed value by a non-empty
        /// WertEingabe, and anything else counts as not filled.
        /// </summary>
        public bool IstLaborwertBefuellt( AuflistungenLabor.artLaborwert artLaborwert )
        {
            var temp = this[ artLaborwert ];
            if (temp is Laborwert result)
            {
                return result?.IstLaborwertBefuellt() ?? false;
            }
            return (temp is ILaborwertBerechnet tempBerechnet)
                   ? !string.IsNullOrEmpty( tempBerechnet.WertEingabe )
                   : false;
        }

        public void EntferneEventHandler()
        {
            foreach (AuflistungenLabor.artLaborwert enumLaborwert in Enum.GetValues( typeof( AuflistungenLabor.artLaborwert ) ))
            {
                this[ enumLaborwert ].PropertyChanged -= LaborwertDictionary_PropertyChanged;
            }
        }
        /// <summary>
        /// A nephropathy kind raises the event only for WertText changes, but any property change
        /// of an input value recalculates every computed value whose input list contains its kind.
        /// </summary>
        private void LaborwertDictionary_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            if(sender is Laborwert laborwert)
            { 
                if(Laborwert.ListeWerteNephropathie.Contains(laborwert.LaborwertArt) && e.PropertyName == nameof(Laborwert.WertText))
                {
                    EventArgs args = new EventArgs();
                    LaborwertNephropathieGeaendert?.Invoke(this, args);
                }
                if (_listeLaborwerteBestandteilBerechnung.Any( x => x.Item1.Contains( laborwert.LaborwertArt ) ))
                {
                    foreach(var item in _listeLaborwerteBestandteilBerechnung.Where( x => x.Item1.Contains( laborwert.LaborwertArt ) ).Select( x => x ))
                    {
                        ((ILaborwertBerechnet)this[ item.Item2 ])?.Berechne();
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates all computed values in dictionary order, for example after all inputs were
        /// loaded with the handler detached.
        /// </summary>
        public void FuehreBerechnungenNeuAus()
        {
            foreach(var laborwertBerechnen in HoleLaborwerteBerechnet())
            {
                laborwertBerechnen.Berechne();
            }
        }

        /// <summary>
        /// True when any of the given input kinds has a non-blank Zusatz; kinds without an input
        /// entry are ignored.
        /// </summary>
        public bool IstLaborwertUnterNachweisgrenze( List<AuflistungenLabor.artLaborwert> listeArtLaborwerte )
            => HoleLaborwerteEingabe().Where( x => listeArtLaborwerte.Contains(x.LaborwertArt) ).Any(x => !string.IsNullOrWhiteSpace(x.Zusatz) );
    }
}
