namespace DeepL.ViewModels.MainWindow.Display {
    /// <summary>
    /// Minimizes the main window.
    /// </summary>
    public interface IMinimizeMainWindow {
        void Minimize();
    }
}
