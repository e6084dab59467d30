/*
 * These xUnit tests check the lookup data that dialogs and rules read: ICD-10 search and catalog,
 * the Rote Liste trees, profile fields of the system settings, and the KiGGS height SDS. Each test
 * builds a view model or data object directly, sets its inputs, expands tree nodes through
 * istAusgeklappt or runs a command, and then asserts on the resulting collections or properties.
 * The only shared state is the static PrismObjekte.eventAggregator, which the Rote Liste test
 * replaces before it builds its view model.
 */
using System;
using System.Linq;
using Prism.Events;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog;
using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.RoteListe;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Glieder;
using QuaroVio.Daten.Datenzugriff;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Nachschlagedaten, die Dialoge und Regeln lesen: ICD-10 (Suche und Katalog), Rote Liste,
    /// Eingabeprofile der Systemeinstellungen, Referenzwerte KiGGS.
    /// </summary>
    public class NachschlagedatenTests
    {
        [Fact]
        public void IcdSucheFindetDiagnoseUeberDenText()
        {
            // The search text is set in the initializer because the command below runs the search
            // on freitext as it stands when it executes.
            VmICDSuche suche = new VmICDSuche { freitext = "typ 2: ohne komplikationen" };
            suche.kommandoFreitextsuche.Execute(null);

            // The comparison is ordered, so the two codes must come back in exactly this order and
            // with no further hits.
            Assert.Equal(new[] { "E11.90", "E11.91" }, suche.ergebnisFreitextsuche.Select(x => x.schluesselICD).ToArray());
        }

        [Fact]
        public void IcdKatalogFuehrtVomKapitelZurSubkategorie()
        {
            VmICDKatalog katalog = new VmICDKatalog();
            // Each level is expanded before its kinder are read, so the test walks the same path
            // as a user opening the tree.
            katalog.treeViewWurzel.istAusgeklappt = true;
            // Assert.Single fails unless the root has exactly one chapter, and IsType fails unless
            // that chapter is a VmTreeViewKlasse.
            VmTreeViewKlasse kapitel = Assert.IsType<VmTreeViewKlasse>(Assert.Single(katalog.treeViewWurzel.kinder));
            kapitel.istAusgeklappt = true;
            VmTreeViewUnterklasse block = Assert.IsType<VmTreeViewUnterklasse>(Assert.Single(kapitel.kinder));
            block.istAusgeklappt = true;
            // Cast throws if any child of the block is not a VmTreeViewKategorie, and Single
            // throws unless exactly one child has the label E11.
            VmTreeViewKategorie typ2 = block.kinder.Cast<VmTreeViewKategorie>().Single(x => x.bezeichnung == "E11");
            // The node for E11.90 is read from the kinder of E11 without expanding E11 first.
            VmTreeViewKategorie e1190 = typ2.kinder.Cast<VmTreeViewKategorie>().Single(x => x.bezeichnung == "E11.90");

            // The command takes the tree node itself as its parameter, not the code string.
            katalog.diagnoseAuswahlKommando.Execute(e1190);

            // The chapter's unterklassen gives the range of its block as text.
            Assert.Equal("E10 - E14", kapitel.unterklassen);
            Assert.Equal("E11.90", katalog.gewaehlteDiagnose.icdCode);
            Assert.Equal("Diabetes mellitus, Typ 2: Nicht als entgleist bezeichnet", katalog.gewaehlteDiagnose.icdBeschriftung);
            Assert.True(katalog.dialogErgebnis);
        }

        /// <summary>
        /// Der Wirkstoff führt zu seinen Präparaten, das Präparat über Nummer, ATC-Code oder Stoff zu
        /// dem Medikamentenfeld, das der Verlauf auf "j" setzt.
        /// </summary>
        [Fact]
        public void RoteListeFuehrtVomWirkstoffZumMedikamentenfeld()
        {
            // The view model is given its own event aggregator here, so it does not depend on one
            // that another test left in the static field.
            PrismObjekte.eventAggregator = new EventAggregator();
            // Setting suchBegriff fills listeWirkstoffe, and "degludec" must match exactly one
            // active substance.
            VmAuswahlRoteListe auswahl = new VmAuswahlRoteListe { suchBegriff = "degludec" };
            VmTreeViewWirkstoff wirkstoff = Assert.Single(auswahl.listeWirkstoffe);
            wirkstoff.istAusgeklappt = true;
            VmTreeViewPraeparat praeparat = Assert.IsType<VmTreeViewPraeparat>(Assert.Single(wirkstoff.kinder));

            // Selecting the preparation adds exactly one entry to ausgewaehltePraeparate, and that
            // entry holds exactly one medication.
            praeparat.istPraeparatSelektiert = true;

            RoteListeMedikament insulin = Assert.Single(Assert.Single(auswahl.ausgewaehltePraeparate).listeMedikamenteRoteListe);
            Assert.True(insulin.istInsulin);
            Assert.Equal("inkretinverstaerkerLiraglutidSrl", insulin.dpvFeld);
            // The medication fields map to the Medikation class and to no other.
            Assert.Equal(new[] { typeof(Medikation) }, RoteListeMedikament.ladeDPVKlassen().ToArray());

            // Assigning a new search term rebuilds listeWirkstoffe, so glimepirid must be the only
            // match for "glim".
            auswahl.suchBegriff = "glim";
            VmTreeViewWirkstoff glimepirid = Assert.Single(auswahl.listeWirkstoffe);
            glimepirid.istAusgeklappt = true;
            // First is used here because glimepirid has two preparations, as the last assertion
            // checks.
            VmTreeViewPraeparat tablette = (VmTreeViewPraeparat)glimepirid.kinder.First();
            tablette.istAusgeklappt = true;
            // Below a preparation, the child node is again a VmTreeViewWirkstoff, and it carries
            // the medication record with its field.
            VmTreeViewWirkstoff stoff = Assert.IsType<VmTreeViewWirkstoff>(Assert.Single(tablette.kinder));
            Assert.Equal("sulfonylharnstoffGlimepiridSrl", stoff.medikament.dpvFeld);
            Assert.Equal(2, glimepirid.kinder.Count);
        }

        /// <summary>
        /// Eine Gruppe der Rote-Liste-Gliederung zeigt beim Aufklappen nur ihre eigenen Untergruppen (Schlüssel der
        /// Gruppe und eine Ziffer), nicht die der Nachbargruppe oder fremde Schlüssel mit ähnlichem Ende.
        /// </summary>
        [Fact]
        public void RoteListeGruppeZeigtNurIhreEigenenUntergruppen()
        {
            // For group 01, the children 011. and 012. belong to it, 021. belongs to group 02, and
            // 101. is a foreign key with a similar ending.
            hauptglied haupt = new hauptglied
            {
                ghgl = "12",
                glied = new[] { "01", "02", "011.", "012.", "021.", "101." }
                        .Select(x => new glied { gugl = new gugl { Text = new[] { x } }, gugtxt = new gugtxt { Text = new[] { x } } }).ToArray()
            };
            VmTreeViewHauptglied hauptgruppe = new VmTreeViewHauptglied(haupt);
            hauptgruppe.istAusgeklappt = true;
            VmTreeViewGlied gruppe = hauptgruppe.kinder.Cast<VmTreeViewGlied>().Single(x => x.untergruppe == "01");

            gruppe.istAusgeklappt = true;

            // The expected list is ordered, so the children must keep the order they have in the
            // source array.
            Assert.Equal(new[] { "011.", "012." }, gruppe.kinder.Cast<VmTreeViewGlied>().Select(x => x.untergruppe).ToArray());
        }

        /// <summary>
        /// Ein Datensatz der Systemeinstellungen ohne die Felder mask_* liest die Profile als nicht
        /// aktiv (die Liste der Profile und die gespeicherten Felder mask_* lesen sie).
        /// </summary>
        [Fact]
        public void SystemeinstellungenOhneProfilfelderLesenDieProfileAlsNichtAktiv()
        {
            // The client is null because xmlErgebnis supplies the response text and
            // ladeListeDirekt parses it without calling the server.
            DatenbehaelterDBF<DictionListe, Diction> behaelter = new DatenbehaelterDBF<DictionListe, Diction>((QuaroVioServerDiensteClient)null);
            // The first record sets only mask_dmp, while the second record has no fields at all.
            behaelter.xmlErgebnis = "<VFPData><vfpdiction><mask_dmp>true</mask_dmp></vfpdiction><vfpdiction></vfpdiction></VFPData>";
            DictionListe liste = behaelter.ladeListeDirekt();

            Assert.True(liste[0].pruefeProfilAktiv((int)AuflistungenHintergrund.Profile.profilDMP));
            // For the record without mask_* fields, four profiles read as inactive.
            Assert.Equal(4, liste[1].ladeListeProfile().Count(x => !x.istAktiv));
            Assert.False(liste[1].eingabeprofilSWEETSrl);
        }

        /// <summary>
        /// Der Verlauf rechnet den SDS der Größe nach der Standardreferenz KiGGS, für das Kennzeichen
        /// des biologischen Geschlechts aus den Stammdaten.
        /// </summary>
        [Fact]
        public void SdsDerGroesseEinesVerlaufsWirdNachKiggsBerechnet()
        {
            Verlauf verlauf = new Verlauf();
            verlauf.strktStammdaten = new struktStammdaten(new GeschlechtFaul { Wert = Geschlecht.holeOption("W") },
                new DateTime(2014, 1, 1), null, AuflistungenStammdaten.artStammdaten.patient);
            // The birth date and the examination date are exactly ten years apart, so the age in
            // the note below is 10.
            verlauf.untersuchungsdatum = new DateTime(2024, 1, 1);
            verlauf.lstReferenzwerte = Referenzwert.ladeListe("Referenzwerte.kiggs");

            // The height is set last, after the master data, the date and the reference list that
            // the SDS needs.
            verlauf.groesse = 140.3;

            // Mädchen, 10 Jahre: Median 134 cm, s 0,044 (l = 1): (140,3/134 - 1) / 0,044 = 1,07
            Assert.Equal(1.07, double.Parse(verlauf.groesseSDS), 2);
        }
    }
}
