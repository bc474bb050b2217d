using System;
using System.Windows.Input;

namespace Draberix.Pdv.Mobile.MvvmCrossBindings.Converters
{
    /// <summary>
    /// A command that runs the given action with its parameter.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommand(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute(parameter);
    }
}
