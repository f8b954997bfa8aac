/*
 * Describes the calls the application makes into the translator page's JavaScript, plus the events
 * and streams the page raises back. WebViewViewModel subscribes to the copy, insert and
 * source-text streams and to TranslationRequested. TranslationRequestHandler drives
 * ClearSourceTextAsync, TranslateAsync and SetApplyButtonFocusAsync in that order.
 */
using System;
using System.Threading.Tasks;

using DeepL.Models.SavedTranslations;
using DeepL.Models.Translator;

namespace DeepL.ViewModels.Translator {

    /// <summary>
    /// Abstraction between the application and DeepL Translator Javascript part.
    /// Used to invoke internal functions (JS)
    /// </summary>
    public interface ITranslatorBridge : IJavascriptBridge {

        event EventHandler<EventArgs> TranslationRequested;

        IObservable<TranslatedText> ObserveCopyRequest { get; }

        IObservable<TranslatedText> ObserveInsertRequest { get; }

        /// <summary>
        /// WebViewViewModel treats a null or empty value here as the text being removed and forgets
        /// its last translation request.
        /// </summary>
        IObservable<string> ObserveSourceTextChanges { get; }

        Task<string> GetTargetTextAsync();

        Task TranslateAsync(string text, string sourceAppName = null);

        Task ClearSourceTextAsync();

        Task SetSourceTextAsync(string text);

        Task SetApplyButtonFocusAsync();

        Task SetFocusToSourceTextFieldAsync();

        Task LoadTranslation(SavedTranslation savedTranslation);

        Task HasSavedTranslationsChanged(bool savedTranslationsExist);

        bool HasSavedTranslations();
    }
}
