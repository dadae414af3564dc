using System;
using System.Windows.Input;

namespace ColorCounter.BaseClasses {
    /// <summary>
    /// Command that runs the given action with the command parameter; it can always execute.
    /// </summary>
    public class RelayCommand : ICommand {
        private Action<object> execute;

        public event EventHandler CanExecuteChanged {
            add { }
            remove { }
        }

        public RelayCommand(Action<object> execute) {
            this.execute = execute;
        }

        public bool CanExecute(object parameter) {
            return true;
        }

        public void Execute(object parameter) {
            execute(parameter);
        }
    }
}
