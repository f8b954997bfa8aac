namespace DeepL.ViewModels.Messages {
    /// <summary>
    /// Published when the page asks to translate a file.
    /// </summary>
    public class ChooseFileToTranslate {
    }
}
