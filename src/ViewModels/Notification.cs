using System.Windows.Input;

namespace DeepL.ViewModels {
    /// <summary>
    /// A message for the user, with an optional action.
    /// </summary>
    public class Notification {

        public Notification(string message) {
            Message = message;
        }

        public Notification(string message, string actionText, ICommand action) : this(message) {
            ActionText = actionText;
            Action = action;
        }

        public string Message { get; }

        public string ActionText { get; }

        public ICommand Action { get; }
    }
}
