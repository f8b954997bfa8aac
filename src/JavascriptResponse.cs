namespace DeepL.ViewModels.Translator {
    /// <summary>
    /// The value a script returned.
    /// </summary>
    public class JavascriptResponse {
    }
}
