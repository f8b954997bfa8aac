using DeepL.Models.Translator;

namespace DeepL.ViewModels.Translator {
    /// <summary>
    /// Copies a translation or inserts it into the app it was requested from.
    /// </summary>
    public interface ITranslationApplyCopyHandler {
        void CopyToClipboard(TranslatedText translatedText);

        void Paste(TranslatedText translatedText);
    }
}
