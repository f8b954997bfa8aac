namespace DeepL.Models.Translator {
    /// <summary>
    /// Text that another app sent to be translated.
    /// </summary>
    public interface ITranslationRequest {
        string TextToTranslate { get; }

        IProcessInfo ProcessInfo { get; }
    }
}
