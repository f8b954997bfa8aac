using System;

namespace DeepL.ViewModels.Translator {
    /// <summary>
    /// Raised when the browser's status changes.
    /// </summary>
    public class BrowserStatusChangedEventArgs : EventArgs {
    }
}
