namespace DeepL.ViewModels.MainWindow.Display {
    /// <summary>
    /// Shows the main window on a page.
    /// </summary>
    public interface IDisplayMainWindow {
        void DisplayWindow(MainWindowPage page);
    }
}
