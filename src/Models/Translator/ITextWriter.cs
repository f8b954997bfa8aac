namespace DeepL.Models.Translator {
    /// <summary>
    /// Writes a translation to the clipboard or into the app that the request came from.
    /// </summary>
    public interface ITextWriter {
        void WriteToClipboard(TranslatedText translatedText, ITranslationRequest translationRequest);

        bool Paste(TranslatedText translatedText, ITranslationRequest translationRequest);
    }
}
