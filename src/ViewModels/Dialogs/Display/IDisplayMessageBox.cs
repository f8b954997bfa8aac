namespace DeepL.ViewModels.Dialogs.Display {
    /// <summary>
    /// Shows a message box.
    /// </summary>
    public interface IDisplayMessageBox {
        void Show(string title, string text, MessageBoxButtonInfo buttons);
    }
}
