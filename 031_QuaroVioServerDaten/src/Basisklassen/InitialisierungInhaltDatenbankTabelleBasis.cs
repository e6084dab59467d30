/*
 * Builds a script of INSERT statements for one table from records that a subclass supplies in
 * InitialisiereDatensaetze. The script has one line per record, in list order.
 */
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuaroVio.Server.Daten.Basisklassen
{
    public abstract class InitialisierungInhaltDatenbankTabelleBasis : IInitialisierungInhaltDatenbankTabelle
    {
        protected abstract string NameTabelleDatenbank { get; }

        private List<InitialisierungInhaltDatenbankDatensatz> _listeDatensaetzeInitialisierung;
        public List<InitialisierungInhaltDatenbankDatensatz> listeDatensaetzeInitialisierung { get => _listeDatensaetzeInitialisierung; set => _listeDatensaetzeInitialisierung = value; }

        public InitialisierungInhaltDatenbankTabelleBasis()
        {
            // The abstract override runs from the base constructor, before any subclass
            // constructor body. The override must therefore not rely on state that the subclass
            // constructor sets.
            InitialisiereDatensaetze();
        }
        protected abstract void InitialisiereDatensaetze();

        private string ErstelleAnweisungInsert(InitialisierungInhaltDatenbankDatensatz datensatzDatenbank)
        {
            return $"INSERT INTO {NameTabelleDatenbank} ({ErstelleListeFelder()}) VALUES ({datensatzDatenbank.HoleWerteInitialisierung()});";
        }

        private string ErstelleListeFelder()
        {
            // Every statement takes its column list from the first record. All records must list
            // the same fields, in the order their values appear.
            return String.Join(", ", listeDatensaetzeInitialisierung[0].werteDatenbank.Select(x => x.feld));
        }

        public string ErstelleAnweisungenSQL()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // An empty list skips the loop and returns an empty string, so index zero is never
            // read.
            foreach(InitialisierungInhaltDatenbankDatensatz datensatz in listeDatensaetzeInitialisierung)
            {
                sqlBuilder.AppendLine(ErstelleAnweisungInsert(datensatz));
            }
            return sqlBuilder.ToString();
        }
    }
}
