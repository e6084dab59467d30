/*
 * Turns the em_tabdef rows of a database chosen by signature into a compiled assembly.
 * ErstelleAssemblyEigeneMasken reads every row and collects the class source texts each row
 * produces. It then appends the further source that ErstelleQuelldateiDpvModelEigeneMasken builds
 * from the whole list, and passes all texts to KlassenfabrikEigeneMaskeDatenbank for compilation.
 * The method returns null when compilation throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Server.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Server.Allgemein.Funktionen.Klassenfabrik;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Modelle;

using QuaroVio.Server.Allgemein.Hilfsobjekte;


namespace QuaroVio.Server.Daten.Funktionen.EigeneMasken
{
    public class EigeneMaskenDatenbank
    {
        public EigeneMaskenDatenbank()
        {
        }


        public Assembly ErstelleAssemblyEigeneMasken(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, Datenbankzugriff zugriffDatenbank)
        {
            Assembly ergebnis = null;
            // Only the database name comes from the signature; port, user and host are copied from
            // zugriffDatenbank.
            var parameterDatenbank = new Datenbankzugriff(signatur.ErstelleNameDatenbank(), zugriffDatenbank.portDatenbank, zugriffDatenbank.benutzerDatenbank, zugriffDatenbank.hostDatenbank).ErstelleParameterVerbindungDatenbank();
            using (var kontext = new DPVModel(parameterDatenbank))
            {
                // All rows are loaded in one query. With an empty table no per-row sources are
                // added, and only the model source below goes to the compiler.
                var alleEigeneMaskenDefinitionen = kontext.Set<em_tabdef>().ToList();

                var codedateiKlassendefinition = new List<string>();
                foreach (em_tabdef eigeneMaskeDefinition in alleEigeneMaskenDefinitionen)
                {
                    codedateiKlassendefinition.AddRange(eigeneMaskeDefinition.ErstelleListeKlassendefinition());
                }

                codedateiKlassendefinition.AddRange(ErstelleQuelldateiDpvModelEigeneMasken(alleEigeneMaskenDefinitionen));

                var klassenfabrik = new KlassenfabrikEigeneMaskeDatenbank(signatur);
                try
                {
                    // Only the compilation is guarded. A failure there is reported through
                    // Fehlermeldungen.meldungNormal and ergebnis stays null, while errors from
                    // opening the database or reading rows reach the caller.
                    ergebnis = klassenfabrik.erstelleAssemblyAusKlassendefinition(codedateiKlassendefinition.ToArray());
                }
                catch (Exception ex)
                {
                    Fehlermeldungen.meldungNormal(ex);
                }

            }
            return ergebnis;
        }

        /// <summary>
        /// Wraps the full definition list in DPVModelEigeneMaskeKlassendefinition and returns the
        /// text lines that DefinitionKlasseEigeneMaskeTabelleDatenbank generates from it.
        /// </summary>
        private List<string> ErstelleQuelldateiDpvModelEigeneMasken(List<em_tabdef> listeEigeneMaskenDefinitionen)
        {
            var listeQuelldateien = new List<string>();

            var klassendefinition = new DefinitionKlasseEigeneMaskeTabelleDatenbank(new DPVModelEigeneMaskeKlassendefinition(listeEigeneMaskenDefinitionen));

            listeQuelldateien.AddRange(klassendefinition.erstelleKlassendefinitionAlsText());

            return listeQuelldateien;
        }
    }
}
