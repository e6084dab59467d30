/*
 * Bundles sex (GeschlechtFaul), birth date, an optional death date and whether the record belongs
 * to the patient or to a relative. holeZeichenketteGeschlechtsabhaengig uses these to pick a
 * sex-dependent text: it selects the GeschlechtFaul method by artStamm and by whether the genitive
 * form is wanted. The parameterless overload always asks for the genitive.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using System;

namespace QuaroVio.Daten.Datenstrukturen.Strukturen
{
    public struct struktStammdaten
    {
        /// <summary>
        /// No this() chaining is needed here because all four fields are assigned directly.
        /// </summary>
        public struktStammdaten(GeschlechtFaul geschlechtAuswahl, DateTime gebDat, DateTime? todDat, AuflistungenStammdaten.artStammdaten art)
        {
            geschlechtFaul = geschlechtAuswahl;
            geburtsdatum = gebDat;
            todesdatum = todDat;
            artStamm = art;
        }

        public GeschlechtFaul geschlechtFaul;
        public DateTime geburtsdatum;
        public DateTime? todesdatum;
        public AuflistungenStammdaten.artStammdaten artStamm;

        public string holeZeichenketteGeschlechtsabhaengig()
        {
            return holeZeichenketteGeschlechtsabhaengig(true);
        }

        public string holeZeichenketteGeschlechtsabhaengig(bool genitiv)
        {
            // Any artStammdaten value other than patient or verwandte gives an empty string.
            string ausgabeSexualitaet = string.Empty;
            // geschlechtFaul is dereferenced only in the two handled cases, so a null value throws
            // for patient and verwandte but not for other kinds.
            switch (artStamm)
            {
                case AuflistungenStammdaten.artStammdaten.patient:
                    // In the non-genitive patient branch, false is passed to the lower-case
                    // method.
                    ausgabeSexualitaet = genitiv ? geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientGenitiv() : geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientMinuskel(false);
                    break;
                case AuflistungenStammdaten.artStammdaten.verwandte:
                    ausgabeSexualitaet = genitiv ? geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigVerwandtGenitiv() : geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigVerwandt();
                    break;
            }
            return ausgabeSexualitaet;
        }
    }
}
