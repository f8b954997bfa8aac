namespace DeepL.ViewModels.Dialogs.Display {
    /// <summary>
    /// The buttons of a message box.
    /// </summary>
    public enum MessageBoxButtonInfo {
        Ok
    }
}
