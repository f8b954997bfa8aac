namespace DeepL.ViewModels.Translator {
    /// <summary>
    /// A loading or error state of the browser.
    /// </summary>
    public class BrowserStatus {
    }
}
