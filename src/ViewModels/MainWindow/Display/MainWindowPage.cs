namespace DeepL.ViewModels.MainWindow.Display {
    /// <summary>
    /// The pages of the main window.
    /// </summary>
    public enum MainWindowPage {
        Translator,
        NoLogin
    }
}
