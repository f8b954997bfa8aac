using System;

namespace DeepL.Models.Translator {
    /// <summary>
    /// Carries the request that was handled.
    /// </summary>
    public class TranslationRequestHandledEventArgs : EventArgs {

        public TranslationRequestHandledEventArgs(ITranslationRequest translationRequest) {
            TranslationRequest = translationRequest;
        }

        public ITranslationRequest TranslationRequest { get; }
    }
}
