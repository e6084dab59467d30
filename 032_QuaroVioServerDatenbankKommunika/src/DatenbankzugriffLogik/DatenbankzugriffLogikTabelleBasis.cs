/*
 * Adds delete, update and insert for database tables on top of the inherited load methods. All
 * three follow the same order. First a table object is built through the factory. Then the
 * incoming DTO is converted to a DBO and then to a database object with the inherited helpers, and
 * that object is handed to the matching table method. The table's return value, and any message it
 * writes through ref, go straight back to the caller, and every call uses its own new factory and
 * converter.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Server.Daten.Basisklassen;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung;
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using System.ServiceModel;


namespace QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik
{
    /// <summary>
    /// The factory must satisfy ITabellenfabrik here and IRessourcenFabrik in the base class, so
    /// ITabellenfabrik has to extend IRessourcenFabrik. One factory type therefore serves both the
    /// inherited loads and the table writes.
    /// </summary>
    public abstract class DatenbankzugriffLogikTabelleBasis<TTabellenfabrik> : DatenbankzugriffLogikRessourceBasis<TTabellenfabrik> where TTabellenfabrik : ITabellenfabrik, new()
    {
        private IDatenbankTabelle<TDatenbankBasis> ErstelleDatenbankTabelle<TDatenbankTabelle, TDatenbankBasis>(
            Signatur signatur,
            string benutzername)
            where TDatenbankTabelle : IDatenbankTabelle<TDatenbankBasis>
            where TDatenbankBasis : DatenbankBasis
        {

            TTabellenfabrik tabellenfabrik = new TTabellenfabrik();
            // This uses the same fixed constant arguments as the resource creation in the base
            // class, with only the database name taken from the signature. Keep the two in step if
            // reads and writes are to reach the same database.
            Datenbankzugriff datenbankzugriff = new Datenbankzugriff(signatur.ErstelleNameDatenbank(), 5500, "postgres", "localhost");

            return tabellenfabrik.LadeDatenbankTabelle<TDatenbankBasis>(typeof(TDatenbankTabelle), datenbankzugriff.ErstelleParameterVerbindungDatenbank());

        }

        /// <summary>
        /// Deletes the record described by datensatz. The whole DTO is converted, so whatever the
        /// table uses to identify the row must survive both conversion steps. The table's bool
        /// result is returned, and message is passed on by ref so the table can set it.
        /// </summary>
        public bool LoescheDatensatz<TDBOBasis, TDatenbankTabelle, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
            AllgemeineInformationenDatenbank informationenDatenbank,
            ref TDTOBasis datensatz,
            ref string message)
            where TDBOBasis : DBOBasis
            where TDatenbankTabelle : IDatenbankTabelle<TDatenbankBasis>
            where TDTOBasis : DTOBasis
            where TDatenbankBasis : DatenbankBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>, IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>, new()
        {
            IDatenbankTabelle<TDatenbankBasis> datenbankTabelle = this.ErstelleDatenbankTabelle<TDatenbankTabelle, TDatenbankBasis>(
                informationenDatenbank.signatur,
                informationenDatenbank.angemeldeterBenutzer);

            // The order matters: the DTO must become a DBO before ErstelleDatenbankObjekt can
            // build the database object from it.
            TDBOBasis dboBasis = this.ErstelleDBOObjekt<TDBOBasis, TDTOBasis, TDatenbankumwandlung>(ref datensatz);
            TDatenbankBasis datenbankBasis = this.ErstelleDatenbankObjekt<TDatenbankBasis, TDBOBasis, TDatenbankumwandlung>(dboBasis);

            return datenbankTabelle.LoescheDatensatz(
                datenbankBasis,
                ref message);

        }

        /// <summary>
        /// Updates a record using the same steps as the delete: build the table, convert DTO to DBO
        /// to database object, then call the table method. The table's bool and ref message go back
        /// unchanged.
        /// </summary>
        public bool AktualisiereDatensatz<TDBOBasis, TDatenbanktabelle, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
            AllgemeineInformationenDatenbank informationenDatenbank, 
            ref TDTOBasis datensatz, 
            ref string message)
            where TDBOBasis : DBOBasis
            where TDatenbanktabelle : IDatenbankTabelle<TDatenbankBasis>
            where TDTOBasis : DTOBasis
            where TDatenbankBasis : DatenbankBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>, IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>, new()
        {

            IDatenbankTabelle<TDatenbankBasis> datenbankTabelle = this.ErstelleDatenbankTabelle<TDatenbanktabelle, TDatenbankBasis>(
                informationenDatenbank.signatur,
                informationenDatenbank.angemeldeterBenutzer);
            TDBOBasis dboBasis = this.ErstelleDBOObjekt<TDBOBasis, TDTOBasis, TDatenbankumwandlung>(ref datensatz);
            TDatenbankBasis datenbankBasis = this.ErstelleDatenbankObjekt<TDatenbankBasis, TDBOBasis, TDatenbankumwandlung>(dboBasis);

            return datenbankTabelle.AktualisiereDatensatz(
                datenbankBasis,
                ref message);
        }

        /// <summary>
        /// Inserts a record using the same conversion chain. Unlike delete and update, it returns
        /// the table's int result, whose meaning is set by the table implementation.
        /// </summary>
        public int LegeDatensatzAn<TDBOBasis, TDatenbanktabelle, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
            AllgemeineInformationenDatenbank informationenDatenbank, 
            ref TDTOBasis datensatz, 
            ref string message)
            where TDBOBasis : DBOBasis
                    where TDatenbanktabelle : IDatenbankTabelle<TDatenbankBasis>
            where TDTOBasis : DTOBasis
                    where TDatenbankBasis : DatenbankBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>,
                                                    IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>,
                                                    new()
        {
            IDatenbankTabelle<TDatenbankBasis> datenbankTabelle = this.ErstelleDatenbankTabelle<TDatenbanktabelle, TDatenbankBasis>(
                informationenDatenbank.signatur,
                informationenDatenbank.angemeldeterBenutzer);
            TDBOBasis dboBasis = this.ErstelleDBOObjekt<TDBOBasis, TDTOBasis, TDatenbankumwandlung>(ref datensatz);
            TDatenbankBasis datenbankBasis = this.ErstelleDatenbankObjekt<TDatenbankBasis, TDBOBasis, TDatenbankumwandlung>(dboBasis);

            // The database object passed here is a new object built from the DTO, not the caller's
            // datensatz.
            return datenbankTabelle.LegeDatensatzAn(
                datenbankBasis,
                ref message);
        }
    }
}
