/*
 * Holds one yes/no/empty flag per medication class on the partial Verlauf record, each with the
 * attribute metadata used elsewhere to group, label and expose it for editing. Most flags are
 * paired with a string property carrying a DataMember name, so the serializer reads and writes the
 * stored option value while the code works with JaNeinLeer objects. Both paths end in the same
 * typed setter, which stores the value and then calls HinweisEigenschaftGeaendert. The oral
 * contraceptive flag is the one setter with a rule: it can reset itself to the empty option based
 * on the sex held in strktStammdaten.
 */
#region

using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Aktion;
using QuaroVio.Allgemein.AttributKlassen.Medikamente;
using QuaroVio.Allgemein.AttributKlassen.RTF;
using QuaroVio.Allgemein.AttributKlassen.Validierung;
using QuaroVio.Allgemein.AttributKlassen.Wertebereich;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation;
using QuaroVio.Allgemein.Auflistungen.AuflistungenValidierung;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;

#endregion

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten;

/// <inheritdoc />
public partial class Verlauf : BasisUntersuchungsdatenPatient
{
    #region Medikation

    /// <summary>
    /// First of seven flags tagged with gruppeMedikament.Diabetes, which runs through
    /// medikamentSGLT2Hemmer; the later flags carry gruppeMedikament.Weitere instead. This flag has
    /// no DataMember string companion in this file, so it is not serialized through this partial
    /// class.
    /// </summary>
    [ArtMedikament(artMedikament.SulfonylHarnstoffe)]
    [GruppeMedikament(gruppeMedikament.Diabetes)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbSulfonylharnstoffe", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentSulfonylharnstoffe
    {
        get => _medikamentSulfonylharnstoffe;
        // Like the other typed setters, this stores the value first and notifies afterwards, so
        // the notification sees the new value; no equality check is made, so assigning the same
        // value still triggers HinweisEigenschaftGeaendert.
        set
        {
            _medikamentSulfonylharnstoffe = value;
            HinweisEigenschaftGeaendert();
        }
    }

    [DataMember(Name = "med_biguan")]
    [Woerterbucheintrag("wbMedikation", "wbBiguanide", artWoerterbuchErsetzung.keine)]
    public string medikamentBiguanideSrl
    {
        // Converts the current option into the string that is stored, via
        // AuswahlOption.holeAuswahlSpeicherWert.
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentBiguanide);
        // Assigns through the typed property rather than the backing field, so loading data runs
        // the same setter logic (notification) as a user edit.
        set => medikamentBiguanide = JaNeinLeer.holeOption(value);
    }

    /// <summary>
    /// The ArtMedikament and GruppeMedikament attributes on the typed property, not on the Srl
    /// string, classify the flag; the Srl twin only shares its Woerterbucheintrag key.
    /// </summary>
    [ArtMedikament(artMedikament.Biguanide)]
    [GruppeMedikament(gruppeMedikament.Diabetes)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbBiguanide", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentBiguanide
    {
        get => _medikamentBiguanide;
        set
        {
            _medikamentBiguanide = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Same string-to-option round trip as medikamentBiguanideSrl, stored under its own DataMember
    /// name.
    /// </summary>
    [DataMember(Name = "med_glin")]
    [Woerterbucheintrag("wbMedikation", "wbGlinide", artWoerterbuchErsetzung.keine)]
    public string medikamentGlinideSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentGlinide);
        set => medikamentGlinide = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.Glinide)]
    [GruppeMedikament(gruppeMedikament.Diabetes)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbGlinide", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentGlinide
    {
        get => _medikamentGlinide;
        set
        {
            _medikamentGlinide = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentAlphaGlucosidasehemmer; changing the DataMember name changes
    /// the key in stored data.
    /// </summary>
    [DataMember(Name = "med_alpha")]
    [Woerterbucheintrag("wbMedikation", "wbAlphaGlucosidasehemmer", artWoerterbuchErsetzung.keine)]
    public string medikamentAlphaGlucosidasehemmerSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentAlphaGlucosidasehemmer);
        set => medikamentAlphaGlucosidasehemmer = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.AlphaGlucosidasehemmer)]
    [GruppeMedikament(gruppeMedikament.Diabetes)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbAlphaGlucosidasehemmer", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentAlphaGlucosidasehemmer
    {
        get => _medikamentAlphaGlucosidasehemmer;
        set
        {
            _medikamentAlphaGlucosidasehemmer = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentInsulinsensitizer, converting through JaNeinLeer.holeOption
    /// on load.
    /// </summary>
    [DataMember(Name = "med_sensi")]
    [Woerterbucheintrag("wbMedikation", "wbInsulinsensitizer", artWoerterbuchErsetzung.keine)]
    public string medikamentInsulinsensitizerSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentInsulinsensitizer);
        set => medikamentInsulinsensitizer = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.Insulinsensitizer)]
    [GruppeMedikament(gruppeMedikament.Diabetes)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbInsulinsensitizer", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentInsulinsensitizer
    {
        get => _medikamentInsulinsensitizer;
        set
        {
            _medikamentInsulinsensitizer = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentInkretinverstaerker.
    /// </summary>
    [DataMember(Name = "med_inkret")]
    [Woerterbucheintrag("wbMedikation", "wbInkretinverstaerker", artWoerterbuchErsetzung.keine)]
    public string medikamentInkretinverstaerkerSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentInkretinverstaerker);
        set => medikamentInkretinverstaerker = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.Inkretinverstaerker)]
    [GruppeMedikament(gruppeMedikament.Diabetes)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbInkretinverstaerker", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentInkretinverstaerker
    {
        get => _medikamentInkretinverstaerker;
        set
        {
            _medikamentInkretinverstaerker = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentSGLT2Hemmer; its dictionary key differs in spelling from the
    /// property name but is the same on both properties.
    /// </summary>
    [DataMember(Name = "med_sglt2")]
    [Woerterbucheintrag("wbMedikation", "wbSodiumGlucoseCotransporter2Hemmer", artWoerterbuchErsetzung.keine)]
    public string medikamentSGLT2HemmerSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentSGLT2Hemmer);
        set => medikamentSGLT2Hemmer = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.SGLT2Hemmer)]
    [GruppeMedikament(gruppeMedikament.Diabetes)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbSodiumGlucoseCotransporter2Hemmer", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentSGLT2Hemmer
    {
        get => _medikamentSGLT2Hemmer;
        set
        {
            _medikamentSGLT2Hemmer = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentHypertonie.
    /// </summary>
    [DataMember(Name = "med_hyper")]
    [Woerterbucheintrag("wbMedikation", "wbHypertonie", artWoerterbuchErsetzung.keine)]
    public string medikamentHypertonieSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentHypertonie);
        set => medikamentHypertonie = JaNeinLeer.holeOption(value);
    }

    /// <summary>
    /// First of the flags grouped under gruppeMedikament.Weitere.
    /// </summary>
    [ArtMedikament(artMedikament.Hypertonie)]
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbHypertonie", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentHypertonie
    {
        get => _medikamentHypertonie;
        set
        {
            _medikamentHypertonie = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentOraleAntikonzeptiva; because it assigns through the typed
    /// setter, a loaded value is subject to the sex check below.
    /// </summary>
    [DataMember(Name = "med_pille")]
    [Woerterbucheintrag("wbMedikation", "wbAntikonzeptivaOral", artWoerterbuchErsetzung.keine)]
    public string medikamentOraleAntikonzeptivaSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentOraleAntikonzeptiva);
        set => medikamentOraleAntikonzeptiva = JaNeinLeer.holeOption(value);
    }

    /// <summary>
    /// The only setter in this file that can overwrite the assigned value before notifying.
    /// </summary>
    [ArtMedikament(artMedikament.AntikonzeptivaOral)]
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbAntikonzeptivaOral", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentOraleAntikonzeptiva
    {
        get => _medikamentOraleAntikonzeptiva;
        set
        {
            _medikamentOraleAntikonzeptiva = value;
            // The sex check runs only when validierungErlaubt is true, and it reads
            // strktStammdaten at the moment of assignment. Example: with validierungErlaubt true
            // and a biologically male sex in strktStammdaten, assigning a yes option leaves the
            // field holding the empty option instead.
            if (validierungErlaubt && strktStammdaten.geschlechtFaul.istBiologischesGeschlechtMaennlich())
            {
                // The value assigned two lines earlier is replaced by the option obtained for an
                // empty string, so the getter and the Srl string report that option rather than
                // the caller's value.
                _medikamentOraleAntikonzeptiva = JaNeinLeer.holeOption(string.Empty);
            }

            // Called after the possible reset, so the notification reflects the corrected value.
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentHerzinsuffizienz.
    /// </summary>
    [DataMember(Name = "med_insuff")]
    [Woerterbucheintrag("wbMedikation", "wbHerzinsuffizienz", artWoerterbuchErsetzung.keine)]
    public string medikamentHerzinsuffizienzSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentHerzinsuffizienz);
        set => medikamentHerzinsuffizienz = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.Herzinsuffizienz)]
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbHerzinsuffizienz", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentHerzinsuffizienz
    {
        get => _medikamentHerzinsuffizienz;
        set
        {
            _medikamentHerzinsuffizienz = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentKHK; the DataMember name, property name and ArtMedikament
    /// value are spelled differently but refer to the same flag.
    /// </summary>
    [DataMember(Name = "med_hkrank")]
    [Woerterbucheintrag("wbMedikation", "wbKoronareHerzkrankheit", artWoerterbuchErsetzung.keine)]
    public string medikamentKHKSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentKHK);
        set => medikamentKHK = JaNeinLeer.holeOption(value);
    }

    /// <summary>
    /// The ArtMedikament value here is KoronareHerzkrankheit while the property is named
    /// medikamentKHK; any code that looks up flags by ArtMedikament uses the attribute, not the
    /// name.
    /// </summary>
    [ArtMedikament(artMedikament.KoronareHerzkrankheit)]
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbKoronareHerzkrankheit", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentKHK
    {
        get => _medikamentKHK;
        set
        {
            _medikamentKHK = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentFettstoffwechsel.
    /// </summary>
    [DataMember(Name = "med_stoffw")]
    [Woerterbucheintrag("wbMedikation", "wbFettstoffwechsel", artWoerterbuchErsetzung.keine)]
    public string medikamentFettstoffwechselSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentFettstoffwechsel);
        set => medikamentFettstoffwechsel = JaNeinLeer.holeOption(value);
    }

    /// <summary>
    /// Classified as artMedikament.Lipidsenker although the property and dictionary key use
    /// Fettstoffwechsel.
    /// </summary>
    [ArtMedikament(artMedikament.Lipidsenker)]
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbFettstoffwechsel", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentFettstoffwechsel
    {
        get => _medikamentFettstoffwechsel;
        set
        {
            _medikamentFettstoffwechsel = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentNephropathie.
    /// </summary>
    [DataMember(Name = "med_nephro")]
    [Woerterbucheintrag("wbMedikation", "wbNephropathie", artWoerterbuchErsetzung.keine)]
    public string medikamentNephropathieSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentNephropathie);
        set => medikamentNephropathie = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.Nephropathie)]
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbNephropathie", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentNephropathie
    {
        get => _medikamentNephropathie;
        set
        {
            _medikamentNephropathie = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentNeuropathie.
    /// </summary>
    [DataMember(Name = "med_neuro")]
    [Woerterbucheintrag("wbMedikation", "wbNeuropathie", artWoerterbuchErsetzung.keine)]
    public string medikamentNeuropathieSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentNeuropathie);
        set => medikamentNeuropathie = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.Neuropathie)]
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbNeuropathie", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentNeuropathie
    {
        get => _medikamentNeuropathie;
        set
        {
            _medikamentNeuropathie = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentAdipositas.
    /// </summary>
    [DataMember(Name = "med_adipos")]
    [Woerterbucheintrag("wbMedikation", "wbAdipositas", artWoerterbuchErsetzung.keine)]
    public string medikamentAdipositasSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentAdipositas);
        set => medikamentAdipositas = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.Adipositas)]
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbAdipositas", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentAdipositas
    {
        get => _medikamentAdipositas;
        set
        {
            _medikamentAdipositas = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of medikamentSchilddruese.
    /// </summary>
    [DataMember(Name = "med_sd")]
    [Woerterbucheintrag("wbMedikation", "wbSchilddruese", artWoerterbuchErsetzung.keine)]
    public string medikamentSchilddrueseSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentSchilddruese);
        set => medikamentSchilddruese = JaNeinLeer.holeOption(value);
    }

    [ArtMedikament(artMedikament.Schilddruese)]
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbSchilddruese", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentSchilddruese
    {
        get => _medikamentSchilddruese;
        set
        {
            _medikamentSchilddruese = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// Serialization twin of the free-definable flag, using the same JaNeinLeer conversion as the
    /// fixed medication classes.
    /// </summary>
    [DataMember(Name = "med_frei")]
    [Woerterbucheintrag("wbMedikation", "wbFeldFreiDefinierbar", artWoerterbuchErsetzung.keine)]
    public string medikamentFreiDefinierbarSrl
    {
        get => AuswahlOption.holeAuswahlSpeicherWert(medikamentFreiDefinierbar);
        set => medikamentFreiDefinierbar = JaNeinLeer.holeOption(value);
    }

    /// <summary>
    /// Unlike the other flags in this file, this property has no ArtMedikament attribute; it
    /// carries only a group, so any lookup by medication type will not find it.
    /// </summary>
    [GruppeMedikament(gruppeMedikament.Weitere)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbMedikation", "wbFeldFreiDefinierbar", artWoerterbuchErsetzung.keine)]
    public JaNeinLeer medikamentFreiDefinierbar
    {
        get => _medikamentFreiDefinierbar;
        set
        {
            _medikamentFreiDefinierbar = value;
            HinweisEigenschaftGeaendert();
        }
    }

    #endregion
}
