/*
 * Provides the radio-group answer options for a query. The XML file for each query kind comes from
 * the XMLDateiAttribute on the enum value, read through SprachDateien.ladeAttribut. The plain
 * ladeListe only deserializes the entries. The overload with replacements also turns the stored
 * integer into a MessageBoxResult and fills placeholders in each bezeichnungLang.
 * ErgebnisNachfrage is set only by that overload, so entries from the plain ladeListe keep the
 * default MessageBoxResult.None.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.SpeziellDPV;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.NachfrageEinzelwertRadioGroup
{
    [DataContract(Name = "optionAuswahlRadioGroup", Namespace = "")]
    public class NachfrageRadioGroup : BasisKlassen.AuswahlOption
    {
        /// <summary>
        /// The two fields differ only in the case of one letter: the int is serialized, and the
        /// MessageBoxResult is derived from it.
        /// </summary>
        private int _ergebnisnachfrage;

        private MessageBoxResult _ergebnisNachfrage;

        [DataMember(Name = "ergebnisnachfrage", Order = 1)]
        public int ergebnisnachfrage 
        {
            get => _ergebnisnachfrage  ;
            set 
            {
                _ergebnisnachfrage = value;
                HinweisEigenschaftGeaendert(nameof(ergebnisnachfrage)); 
            }
        }

        /// <summary>
        /// The setter is private and is only used inside the replacing ladeListe overload.
        /// </summary>
        public MessageBoxResult ErgebnisNachfrage
        {
            get => _ergebnisNachfrage;
            private set => _ergebnisNachfrage = value;
        }

        public static NachfrageRadioGroupListe ladeListe(AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup ArtNachfrageRadioGroup)
        {
            DatenbehaelterXml<NachfrageRadioGroupListe, NachfrageRadioGroup> daten =
                new DatenbehaelterXml<NachfrageRadioGroupListe, NachfrageRadioGroup>
                    { xmlDatei = LadeXMLDatei(ArtNachfrageRadioGroup) };

            return daten.ladeListe();
        }
        
        /// <summary>
        /// listeErsetzungen must not be null, because ToArray is called on it for each entry.
        /// </summary>
        public static NachfrageRadioGroupListe ladeListe(AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup ArtNachfrageRadioGroup, List<string> listeErsetzungen)
        {
            NachfrageRadioGroupListe liste = ladeListe(ArtNachfrageRadioGroup);

            // A null list from the loader is returned as is, without replacements.
            if (liste != null)
            {
                foreach (NachfrageRadioGroup eintrag in liste)
                {
                    // The int is cast directly to the enum, so the XML must hold MessageBoxResult
                    // numbers; for example, 6 becomes Yes and 7 becomes No.
                    eintrag.ErgebnisNachfrage = (MessageBoxResult)eintrag.ergebnisnachfrage;
                    // The text is read before it is overwritten, so the replacement works on the
                    // loaded label. The replacements are passed with parameterIstSchluessel set to
                    // true.
                    string text = eintrag.bezeichnungLang;
                    eintrag.bezeichnungLang =
                        ZeichenkettenErsetzung.ersetzeZeichenkette(text, parameterIstSchluessel: true, listeErsetzungen.ToArray());
                }
            }

            return liste;
        }

        /// <summary>
        /// If the enum value has no XMLDateiAttribute, the method returns an empty file name, which
        /// goes to the loader unchanged.
        /// </summary>
        private static string LadeXMLDatei(AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup ArtNachfrageRadioGroup)
        {
            var ergXMLAttribut = SprachDateien.ladeAttribut<AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup, XMLDateiAttribute>(ArtNachfrageRadioGroup);
            string ergXMLDatei = "";

            if (ergXMLAttribut != null)
            {
                ergXMLDatei = ergXMLAttribut.bezeichnungXMLDatei;
            }

            return ergXMLDatei;
        }
    }

    [CollectionDataContract(Name = "optionenAuswahlRadioGroup", Namespace = "")]
    public class NachfrageRadioGroupListe : List<NachfrageRadioGroup>
    {
    }
}
