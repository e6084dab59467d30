/*
 * Loads records through a database resource made for each call, and converts each result from its
 * database form into a DBO and then into a DTO. Every public load method passes its work to one of
 * two workers: the four-argument LadeListeDatensaetze for lists and the three-argument
 * LadeDatensatzDatenbank for one record. The other overloads only supply null for the follow-up
 * action or the filter. Each call builds a new factory, resource and converter, so calls share no
 * state. After both conversions, an optional action receives each source DBO together with its
 * DTO, and the protected helpers convert the other way for subclasses that write.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Server.Daten.Basisklassen;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung;
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using System;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik
{

    /// <summary>
    /// TRessourcenFabrik decides which factory builds the resource, and the new() constraint lets
    /// every call create its own instance. A concrete subclass only has to supply this generic
    /// argument.
    /// </summary>
    public abstract class DatenbankzugriffLogikRessourceBasis<TRessourcenFabrik> where TRessourcenFabrik : IRessourcenFabrik, new()
    {

        // Erstellt anhand eines Types und der Informationen zur Datenbank eine IDatenbankRessource, worüber dann auf die Datenbank zugegriffen werden kann
        private IDatenbankRessource<TDatenbankBasis> ErstelleDatenbankRessource<TDatenbankBasis, TDatenbankRessource>(
                    AllgemeineInformationenDatenbank informationenDatenbank)
                    where TDatenbankBasis : DatenbankBasis
                    where TDatenbankRessource : IDatenbankRessource
        {

            // A new factory is made on every call. Only the database name comes from the caller's
            // signature; the other three connection arguments are fixed constants, so the database
            // name is the only value that differs between calls.
            TRessourcenFabrik ressourcenFabrik = new TRessourcenFabrik();
            Datenbankzugriff datenbankzugriff = new Datenbankzugriff(
                informationenDatenbank.signatur.ErstelleNameDatenbank(),
                5500,
                "postgres",
                "localhost");

            // The resource type reaches the factory as a runtime Type, not as a generic argument,
            // and the constraint here only asks for IDatenbankRessource. The factory is therefore
            // what must make sure the resource really serves TDatenbankBasis.
            return ressourcenFabrik.LadeDatenbankRessourceGenerisch<TDatenbankBasis>(
                typeof(TDatenbankRessource),
                datenbankzugriff.ErstelleParameterVerbindungDatenbank());
        }

        /// <summary>
        /// This is the first step of the write direction: DTO to DBO, using a newly created
        /// converter. Subclasses call it before ErstelleDatenbankObjekt, because that step only
        /// accepts a DBO.
        /// </summary>
        protected TDBOBasis ErstelleDBOObjekt<TDBOBasis, TDTOBasis, TDatenbankumwandlung>(
                ref TDTOBasis datensatz)
                where TDBOBasis : DBOBasis
                where TDTOBasis : DTOBasis
                where TDatenbankumwandlung : IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>, new()
        {
            TDatenbankumwandlung Datenumwandlung = new TDatenbankumwandlung();
            TDBOBasis dboBasis = Datenumwandlung.UmwandlungDTODBO((TDTOBasis)datensatz);

            return dboBasis;
        }

        /// <summary>
        /// This is the second step of the write direction. It uses the other conversion interface
        /// of the same converter type to turn the DBO into the object the table works with.
        /// </summary>
        protected TDatenbankBasis ErstelleDatenbankObjekt<TDatenbankBasis, TDBOBasis, TDatenbankumwandlung>(
            TDBOBasis dboBasis)
            where TDatenbankBasis : DatenbankBasis
            where TDBOBasis : DBOBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>, new()
        {
            TDatenbankumwandlung Datenumwandlung = new TDatenbankumwandlung();

            TDatenbankBasis datenbankBasis = Datenumwandlung.UmwandlungDBODatenbankBasis(dboBasis);

            return datenbankBasis;
        }


        // Liefert alle Datensätze der Datenbank
        public System.Collections.Generic.IList<TDTOBasis> LadeListeDatensaetze<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
            AllgemeineInformationenDatenbank informationenDatenbank)
            where TDBOBasis : DBOBasis
            where TDatenbankRessource : IDatenbankRessource
            where TDTOBasis : DTOBasis
            where TDatenbankBasis : DatenbankBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>,
                                                    IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>,
                                                    new()
        {

            // Passes null for both the follow-up action and the filter. How a null filter is
            // treated is left to the resource's LadeDatenAusDatenbank.
            return this.LadeListeDatensaetze<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
                informationenDatenbank,
                (IUmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis>)null,
                null);
            
        }

        // Liefert alle Datensätze der Datenbank, welche den Anforderungen in der Abfrage entsprechen
        public System.Collections.Generic.IList<TDTOBasis> ladeWerteDatenbankNeu<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
            AllgemeineInformationenDatenbank informationenDatenbank, 
            Func<TDatenbankBasis, bool> abfrage)
            where TDBOBasis : DBOBasis
            where TDatenbankRessource : IDatenbankRessource<TDatenbankBasis>
            where TDTOBasis : DTOBasis
            where TDatenbankBasis : DatenbankBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>,
                                                    IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>,
                                                    new()
        {

            // Runs a filtered list load with no follow-up action. Its resource constraint,
            // IDatenbankRessource<TDatenbankBasis>, is stricter than that of the worker it calls.
            return this.LadeListeDatensaetze<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
                informationenDatenbank,
                (IUmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis>)null,
                abfrage);

        }

        // Liefert alle Datensätze der Datenbank und führt nach der Umwandlung die übergebene Aktion aus
        public System.Collections.Generic.IList<TDTOBasis> LadeListeDatensaetze<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
            AllgemeineInformationenDatenbank informationenDatenbank,
            IUmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis> aktionNachUmwandlung)
            where TDBOBasis : DBOBasis
            where TDatenbankRessource : IDatenbankRessource
            where TDTOBasis : DTOBasis
            where TDatenbankBasis : DatenbankBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>,
                                                    IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>,
                                                    new()
        {

            // Runs a list load with a follow-up action but no filter, which is passed on as null.
            return this.LadeListeDatensaetze<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
                informationenDatenbank,
                aktionNachUmwandlung,
                null);

        }


        // Liefert alle Datensätze der Datenbank, welche den Anforderungen in der Abfrage entsprechen
        public System.Collections.Generic.IList<TDTOBasis> LadeListeDatensaetze<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
            AllgemeineInformationenDatenbank informationenDatenbank, 
            IUmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis> aktionNachUmwandlung, 
            Func<TDatenbankBasis, bool> abfrage)
            where TDBOBasis : DBOBasis
            where TDatenbankRessource : IDatenbankRessource
            where TDTOBasis : DTOBasis
            where TDatenbankBasis : DatenbankBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>,
                                                    IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>,
                                                    new()
        {
            // The resource is created again for every load, so nothing is cached between calls.
            IDatenbankRessource<TDatenbankBasis> ressourcenBasis = this.ErstelleDatenbankRessource<TDatenbankBasis, TDatenbankRessource>(
                informationenDatenbank);
            // This stays null unless both conversions return a list. A null result can therefore
            // mean either that nothing was loaded or that a conversion returned null.
            System.Collections.Generic.IList<TDTOBasis> DTOListeEndergebnis = null;

            System.Collections.Generic.IEnumerable<TDatenbankBasis> datenbankListe = ressourcenBasis.LadeDatenAusDatenbank(abfrage);

            // Wurden keine Daten gefunden, wird null zurückgegeben
            if (datenbankListe != null)
            {
                // One converter object implements both conversion interfaces, so the same instance
                // handles both steps below.
                TDatenbankumwandlung Datenumwandlung = new TDatenbankumwandlung();

                // Hier soll nun das Datenbankobjekt in ein DBO-Objekt umgewandelt werden
                System.Collections.Generic.IList<TDBOBasis> DBOListeZwischenschritt = Datenumwandlung.UmwandlungListeDatenbankBasisDBO(datenbankListe);

                // If the DBO list is null, the DTO step and the action are skipped and null is
                // returned.
                if (DBOListeZwischenschritt != null)
                {

                    // Hier soll nun das DBO-Objekt in ein DTO-Objekt umgewandelt werden
                    DTOListeEndergebnis = Datenumwandlung.UmwandlungListeDBODTO(DBOListeZwischenschritt);

                    if (DTOListeEndergebnis != null)
                    {

                        // The loop pairs entries by index, so UmwandlungListeDBODTO must return
                        // the DTOs in the same order as the DBOs and no more of them. For example,
                        // 3 DBOs yield the pairs (0,0), (1,1) and (2,2). An empty list skips the
                        // loop and is returned empty, not null.
                        for (int i = 0; i < DTOListeEndergebnis.Count(); i++)
                        {
                            TDBOBasis quellDBO = DBOListeZwischenschritt[i];
                            TDTOBasis zielDTO = DTOListeEndergebnis[i];

                            this.FuehreAktionNachUmwandlungAus<TDBOBasis, TDTOBasis>(aktionNachUmwandlung, quellDBO, zielDTO);
                        }
                    }
                }
            }

            // The list returned is the converter's own list, so any change the action made to a
            // DTO is visible to the caller.
            return DTOListeEndergebnis;
        }


        // Liefert den ersten Datensatz der Datenbank, welcher den Anforderungen in der abfrage entspricht
        public TDTOBasis LadeDatensatzDatenbank<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
            AllgemeineInformationenDatenbank informationenDatenbank,
            Func<TDatenbankBasis, bool> abfrage)
            where TDBOBasis : DBOBasis
            where TDatenbankRessource : IDatenbankRessource
            where TDTOBasis : DTOBasis
            where TDatenbankBasis : DatenbankBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>,
                                                    IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>,
                                                    new()
        {

            // Loads one record by filter with no follow-up action, which is passed as null.
            return this.LadeDatensatzDatenbank<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
                informationenDatenbank,
                (IUmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis>)null,
                abfrage);
        }


        // Liefert den ersten Datensatz der Datenbank, welcher den Anforderungen in der abfrage entspricht
        public TDTOBasis LadeDatensatzDatenbank<TDBOBasis, TDatenbankRessource, TDTOBasis, TDatenbankBasis, TDatenbankumwandlung>(
            AllgemeineInformationenDatenbank informationenDatenbank,
            IUmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis> aktionNachUmwandlung,
            Func<TDatenbankBasis, bool> abfrage)
            where TDBOBasis : DBOBasis
            where TDatenbankRessource : IDatenbankRessource
            where TDTOBasis : DTOBasis
            where TDatenbankBasis : DatenbankBasis
            where TDatenbankumwandlung : IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBOBasis>,
                                                    IDatenumwandlungDBODTO<TDBOBasis, TDTOBasis>,
                                                    new()
        {

            // As in the list path, a new resource is created for this single call.
            IDatenbankRessource<TDatenbankBasis> ressourcenBasis = this.ErstelleDatenbankRessource<TDatenbankBasis, TDatenbankRessource>(
                informationenDatenbank);
            // This stays at its default, which is null for a reference type, unless both
            // conversions produce an object.
            TDTOBasis DTOEndergebnis = default(TDTOBasis);

            // Only the single record that the resource returns for the filter is converted. Which
            // record it picks when several match is up to the resource.
            TDatenbankBasis datenbankDatensatz = ressourcenBasis.LadeDatenSatzAusDatenbank(abfrage);

            // Wurde kein Datensatz gefunden, wird null zurückgegeben
            if (datenbankDatensatz != null)
            {
                TDatenbankumwandlung Datenumwandlung = new TDatenbankumwandlung();

                // Hier soll nun das Datenbankobjekt in ein DBO-Objekt umgewandelt werden
                TDBOBasis DBOZwischenschritt = Datenumwandlung.UmwandlungDatenbankBasisDBO(datenbankDatensatz);

                // A null DBO, or later a null DTO, ends the method with the default value and
                // skips the action.
                if (DBOZwischenschritt != null)
                {

                    // Hier soll nun das DBO-Objekt in ein DTO-Objekt umgewandelt werden
                    DTOEndergebnis = Datenumwandlung.UmwandlungDBODTO(DBOZwischenschritt);

                    if (DTOEndergebnis != null)
                    {
                        // The action follows the same contract as in the list path: it gets this
                        // one record's DBO and the DTO that is about to be returned.
                        this.FuehreAktionNachUmwandlungAus<TDBOBasis, TDTOBasis>(aktionNachUmwandlung, DBOZwischenschritt, DTOEndergebnis); 
                    }
                }
            }

            return DTOEndergebnis;
        }

        /// <summary>
        /// Both load paths share this helper, so a null action simply does nothing. Because callers
        /// return the same DTO object, the action can change it in place.
        /// </summary>
        private void FuehreAktionNachUmwandlungAus<TDBOBasis, TDTOBasis>(
            IUmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis> aktionNachUmwandlung,
            TDBOBasis quellDBO,
            TDTOBasis zielDTO
            )
            where TDBOBasis : DBOBasis
            where TDTOBasis : DTOBasis
        {
            // Aktion ausführen, um zusätzliche Daten zu laden (oder ähnliches)
            if (aktionNachUmwandlung != null)
            {
                aktionNachUmwandlung.ZusatzAktionUmwandlung(
                    quellDBO,
                    zielDTO
                );
            }
        }
    }
}
