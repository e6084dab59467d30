/*
 * Abstract base for drop targets that listens to the associated control's Drop event. It takes the
 * first non-null payload from the drag data and converts it to the type of the target control's
 * DataContext through a public static implicit operator found by reflection. When the subclass's
 * pruefeDropErlaubt agrees, it stores the result through fuegeWertHinzu. Subclasses supply the two
 * permission checks and may override fuegeWertHinzu, for example to insert into a list with the
 * index overload. Exceptions during conversion or storing are reported and shown as a localized
 * error message.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    public abstract class ControlDragDropBasisVerhalten : ControlVerhalten
    {
        public static readonly DependencyProperty ErlaubeDragEigenschaft = DependencyProperty.Register("ErlaubeDrag", typeof(bool), typeof(ControlDragDropBasisVerhalten), new PropertyMetadata(false));
        /// <summary>
        /// Backs BehandleElementListeDrag; when true, a dropped AuswahlOption is marked as not
        /// selectable after a successful drop.
        /// </summary>
        public static readonly DependencyProperty DropLoescheAusListeDragEigenschaft = DependencyProperty.Register("BehandleElementListeDrag", typeof(bool), typeof(ControlDragDropBasisVerhalten), new PropertyMetadata(false));
        /// <summary>
        /// List the dragged element comes from; after a drop it is passed through
        /// behandleElementItemsSourceDrag and assigned back.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceDragEigenschaft = DependencyProperty.Register("ItemsSourceDrag", typeof(IList), typeof(ControlDragDropBasisVerhalten));

        /// <summary>
        /// Target control of the drop in progress; fuegeWertHinzu reads it, so it must be set
        /// before that call.
        /// </summary>
        protected Control _controlZielDrop;
        protected Control _controlDrag;

        /// <summary>
        /// Überprüft, ob ein 'Drop' erlaubt ist.
        /// </summary>
        /// <param name="wertDrop">Der Wert, der im Ziel-'Drop' verwendet wird</param>
        /// <returns>Wahr, wenn ein 'Drop' erlaubt ist, ansonsten falsch</returns>
        public abstract bool pruefeDropErlaubt(Object wertDrop);

        /// <summary>
        /// Prüft, ob der Anfasser für ein 'Drag' erlaubt ist
        /// </summary>
        /// <param name="wertDrag">Typ und Prüfbedingung für den 'Drag'</param>
        /// <param name="position">Mausposition</param>
        /// <returns>Wahr, wenn der Anfasser vom 'Drag' erlaubt ist, ansonsten falsch</returns>
        public abstract bool pruefeDragErlaubt(Object wertDrag, Point position);

        /// <summary>
        /// Gibt an, ob das Verhalten für einen 'Drag' erlaubt ist
        /// </summary>
        public bool ErlaubeDrag
        {
            get { return (bool)GetValue(ErlaubeDragEigenschaft); }
            set { SetValue(ErlaubeDragEigenschaft, value); }
        }

        public bool BehandleElementListeDrag
        {
            get { return (bool)GetValue(DropLoescheAusListeDragEigenschaft); }
            set { SetValue(DropLoescheAusListeDragEigenschaft, value); }
        }

        public IList ItemsSourceDrag
        {
            get { return (IList)GetValue(ItemsSourceDragEigenschaft); }
            set { SetValue(ItemsSourceDragEigenschaft, value); }
        }

        /// <summary>
        /// Drop handler registered in OnAttached; the sender is the control the data was dropped
        /// on.
        /// </summary>
        private void OnDrop(object sender, DragEventArgs e)
        {
            _controlZielDrop = (Control)sender;

            // Abbrechen, falls keine Daten vorhanden sind
            if (e.Data == null)
            {
                return;
            }

            // Null when no format of the data object yields a payload; the drop is then ignored.
            Object wertDrag = holeWert(e.Data);
            if (wertDrag == null)
            {
                _controlZielDrop = null;
                return;
            }
            try
            {
                // Converts to the runtime type of the target's current DataContext; a null
                // DataContext throws here and is reported through the catch block.
                Object wertDrop = holeWertDrop(wertDrag, wertDrag.GetType(), _controlZielDrop.DataContext.GetType());
                if (wertDrop == DependencyProperty.UnsetValue)
                {
                    return;
                }

                // Only an approved value is stored and the source list handled, so a rejected drop
                // changes nothing.
                if (pruefeDropErlaubt(wertDrop))
                {
                    fuegeWertHinzu(wertDrop);
                    ItemsSourceDrag = behandleElementItemsSourceDrag(wertDrag, ItemsSourceDrag);
                }
            }
            catch (Exception ex)
            {
                // Reports the exception together with the dragged type, then shows the localized
                // text stored under 'wbMeldungFehlerDrop'.
                Fehlermeldungen.meldungTyp(ex, wertDrag.GetType());
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerDrop"));
            }

            _controlZielDrop = null;
        }

        /// <summary>
        /// When BehandleElementListeDrag is set and the dragged element is an AuswahlOption, marks
        /// it as not selectable; the list is returned as passed in.
        /// </summary>
        protected IList behandleElementItemsSourceDrag(Object selektiertesElement, IList lstItemssource)
        {
            if (BehandleElementListeDrag)
            {
                AuswahlOption auswahlOption = selektiertesElement as AuswahlOption;
                if (auswahlOption != null)
                {
                    auswahlOption.setzeAlsNichtAuswaehlbar();
                }

            }
            return lstItemssource;
        }

        /// <summary>
        /// Equal types pass through unchanged. Otherwise it looks for an op_Implicit returning
        /// zielTyp, first on the source type and then on the target type. On the target type the
        /// operator's first parameter must be startTyp, and that match wins because it is assigned
        /// last. Example: dropping an A where the DataContext is a B that declares implicit
        /// operator B(A) calls that operator with the A. Without any match the unconverted value is
        /// returned.
        /// </summary>
        protected object holeWertDrop(object wertDrag, Type startTyp, Type zielTyp)
        {
            object wert = wertDrag;

            // Wenn die Typen nicht gleich sind, muss eine Konvertierung vorhanden sein.
            if (startTyp != zielTyp)
            {
                bool hatStartKonvertierung = existiertImpliziteKonvertierung(startTyp, startTyp, zielTyp);
                bool hatZielKonvertierung = existiertImpliziteKonvertierung(zielTyp, startTyp, zielTyp);

                if (hatStartKonvertierung || hatZielKonvertierung)
                {
                    MethodInfo methodInfo = null;
                    if (hatStartKonvertierung)
                    {
                        methodInfo = holeMethodeImpliziteKonvertierung(startTyp, zielTyp).First();
                    }
                    if (hatZielKonvertierung)
                    {
                        methodInfo = holeMethodeImpliziteKonvertierung(zielTyp, zielTyp).First(mi => (mi.GetParameters().FirstOrDefault() != null) && mi.GetParameters().FirstOrDefault().ParameterType == startTyp);
                    }

                    if(methodInfo != null)
                    {
                        // The method is static, so the first argument of Invoke is ignored.
                        wert = methodInfo.Invoke(zielTyp, new Object[] { wertDrag });
                    }
                }
            }

            return wert;
        }

        /// <summary>
        /// Default storing: replaces the target's DataContext and forces a layout pass so the
        /// control shows the new value at once.
        /// </summary>
        protected virtual void fuegeWertHinzu(object wert)
        {
            // Setzen im Control
            _controlZielDrop.DataContext = wert;

            // Aktualisiert das Control
            _controlZielDrop.UpdateLayout();
        }

        /// <summary>
        /// An index of -1 or lower appends; any other index goes to IList.Insert and must lie
        /// within 0..Count.
        /// </summary>
        protected void fuegeWertHinzu(object wert, int index, IList zielItemsSource)
        {
            // Wenn ein Index-Wert vorhanden ist, an der entsprechenden Position einfügen
            if (index > -1)
            {
                zielItemsSource.Insert(index, wert);
            }
            else
            {
                zielItemsSource.Add(wert);
            }
        }

        /// <summary>
        /// Tries the formats in the order the data object reports them and returns the first
        /// non-null payload, or null if there is none.
        /// </summary>
        protected object holeWert(IDataObject datenObjekt)
        {
            object wert = null;

            foreach (string format in datenObjekt.GetFormats())
            {
                wert = datenObjekt.GetData(format);
                if (wert != null)
                {
                    break;
                }
            }

            return wert;
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Drop += OnDrop;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.Drop -= OnDrop;
        }

        /// <summary>
        /// True when typPruefung declares an implicit conversion to zielTyp whose first parameter
        /// has exactly the type basisTyp.
        /// </summary>
        private static bool existiertImpliziteKonvertierung(Type typPruefung, Type basisTyp, Type zielTyp)
        {
            return holeMethodeImpliziteKonvertierung(typPruefung, zielTyp).Any(mi => ((mi.GetParameters().FirstOrDefault() != null) && mi.GetParameters().FirstOrDefault().ParameterType == basisTyp));
        }
        /// <summary>
        /// User-defined implicit conversions compile to public static methods named op_Implicit;
        /// only those whose return type is exactly zielTyp are kept.
        /// </summary>
        private static MethodInfo[] holeMethodeImpliziteKonvertierung(Type typPruefung, Type zielTyp)
        {
            return typPruefung.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(mi => (mi.Name == "op_Implicit" && mi.ReturnType == zielTyp)).ToArray();
        }
    }
}
