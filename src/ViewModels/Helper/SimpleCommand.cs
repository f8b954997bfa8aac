using System;
using System.Windows.Input;

namespace DeepL.ViewModels.Helper {
    /// <summary>
    /// A command that runs the action it is built with.
    /// </summary>
    public class SimpleCommand : ICommand {

        private readonly Action action;

        public SimpleCommand(Action action) {
            this.action = action;
        }

        public event EventHandler CanExecuteChanged = (sender, args) => { };

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) {
            action();
        }
    }
}
