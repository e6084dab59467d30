using System;
using System.Windows.Input;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Befehl für die Bindung aus der Ansicht an eine Methode des Viewmodels. Der Parameter der
    /// Ausführung steht danach in uebergabeParameter, die Methode liest ihn dort.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action _ausfuehren;
        private readonly Func<bool> _kannAusfuehren;

        /// <summary>
        /// Parameter der letzten Ausführung (CommandParameter der Ansicht)
        /// </summary>
        public object uebergabeParameter { get; set; }

        public RelayCommand(Action ausfuehren) : this(ausfuehren, null)
        {
        }

        public RelayCommand(Action ausfuehren, Func<bool> kannAusfuehren)
        {
            _ausfuehren = ausfuehren ?? throw new ArgumentNullException(nameof(ausfuehren));
            _kannAusfuehren = kannAusfuehren;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _kannAusfuehren == null || _kannAusfuehren();
        }

        public void Execute(object parameter)
        {
            uebergabeParameter = parameter;
            _ausfuehren();
        }
    }

    /// <summary>
    /// Befehl, dessen Methode den Parameter der Ausführung als T bekommt.
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> _ausfuehren;
        private readonly Predicate<T> _kannAusfuehren;

        public RelayCommand(Action<T> ausfuehren) : this(ausfuehren, null)
        {
        }

        public RelayCommand(Action<T> ausfuehren, Predicate<T> kannAusfuehren)
        {
            _ausfuehren = ausfuehren ?? throw new ArgumentNullException(nameof(ausfuehren));
            _kannAusfuehren = kannAusfuehren;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _kannAusfuehren == null || _kannAusfuehren((T)parameter);
        }

        public void Execute(object parameter)
        {
            _ausfuehren((T)parameter);
        }
    }
}
