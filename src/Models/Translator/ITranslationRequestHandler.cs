using System;
using System.Threading.Tasks;

namespace DeepL.Models.Translator {
    /// <summary>
    /// Hands translation requests from other apps to the translator page.
    /// </summary>
    public interface ITranslationRequestHandler {
        event EventHandler<TranslationRequestHandledEventArgs> TranslationHandled;

        Task HandleRequestAsync(ITranslationRequest translationRequest);
    }
}
