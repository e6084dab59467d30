/*
 * Runs the full database initialization only when the database behind the given access reports
 * that it is not yet initialized.
 */
namespace QuaroVio.Datenbank.Verwaltung
{
    using QuaroVio.Datenbank.Verwaltung.Datenbankfunktionen;
    using QuaroVio.Server.Allgemein.Hilfsobjekte;
    using QuaroVio.Server.Daten.Modelle;

    public class Datenbankverwaltung
    {
        private readonly Datenbankzugriff _zugriffDatenbank;

        public Datenbankverwaltung(Datenbankzugriff zugriffDatenbank)
        {
            _zugriffDatenbank = zugriffDatenbank;
        }

        public void PruefeObDPVTemplateDatenbankInitialisiertIst()
        {
            var datenbankInitialisierungNoetig = false;
            using (var datenbankModel = new DatenbankModel(_zugriffDatenbank.ErstelleParameterVerbindungDatenbank()))
            {
                // The model is disposed before initialization starts, so this connection is not
                // held open during the migration.
                datenbankInitialisierungNoetig = !datenbankModel.IstDatenbankInitialisiert();
            }

            if (datenbankInitialisierungNoetig)
            {
                // The parameterless constructor builds the signature list from the data folder.
                var datenbankInitialisierung = new DatenbankInitialisierung();
                datenbankInitialisierung.InitialisiereDatenbank(_zugriffDatenbank);
            }
        }
    }
}
