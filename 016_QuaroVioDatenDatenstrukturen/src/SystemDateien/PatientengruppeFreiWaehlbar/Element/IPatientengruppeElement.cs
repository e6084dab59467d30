using System;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
    /// <summary>
    /// One filter element of a freely selectable patient group; it builds the search strings and
    /// checks its own input.
    /// </summary>
    public interface IPatientengruppeElement
    {
        /// <summary>
        /// erstelle eine Zeichenkette die Pränamen, Funktionen und Parameter enthält
        /// dies ist der Such Sting, kann aber auch für die Erstellung der abzufragenden
        /// Diagnosen verwendet werden
        /// </summary>
        /// <returns></returns>
        string erstellePraeFunktionen();

        /// <summary>
        /// erstelle den Such String für die PRäparate
        /// </summary>
        /// <returns></returns>
        string erstelleSuchParameter();

        /// <summary>
        /// prüfen, ob die eingegebenen Parameter korrekt sind
        /// </summary>
        /// <returns></returns>
        bool inhaltAbfrageOkay();

        /// <summary>
        /// Elemente laden werden als Liste zurückgegeben
        /// </summary>
        /// <returns></returns>
        PatientengruppeElementListe ladeElementeFuerSuche();

        /// <summary>
        /// wird aufgerufen, wenn Inhalt für baue eintrag geladen wurde
        /// 
        /// für manche Elemente muss hier noch eine Bearbeitung passieren
        /// PatientengruppeFreiwaehlbar::Seite2Elemente::BearbeiteInhaltNachLadenAbfrage()
        /// 
        /// z.B. verwendung des Lands oder der Klinik bei den Diagnosen
        /// </summary>
        /// <param name="seite"></param>
        void bearbeiteElementNachLaden(PatientengruppeSeite seite, string landKlinik);

        /// <summary>
        /// Text das angezeigt wird, wenn die Abfrage gefiltert ist, obwohl kein Eintrag an einer Stelle vorliegt
        /// </summary>
        string textElementNichtOkay();
    }

}
