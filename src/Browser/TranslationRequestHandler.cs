/*
 * Feeds text from a translation request into the translator page and brings the main window to the
 * Translator page. Active users get the source field cleared, the text translated with the
 * originating app's name, and focus moved to the apply button. Failures inside that sequence are
 * logged and swallowed. Afterwards TranslationHandled is raised, which WebViewViewModel uses to
 * remember the request for later copy or insert. Inactive users get the NoLogin page and no event.
 */
using System;
using System.Threading.Tasks;

using DeepL.Models.Account;
using DeepL.Models.Translator;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.Utilities.Logging;

namespace DeepL.ViewModels.Translator.Browser {
    internal class TranslationRequestHandler : ITranslationRequestHandler {

        private readonly IDisplayMainWindow displayMainWindow;

        private readonly ITranslatorBridge translatorBridge;

        private readonly ILogger logger;

        private readonly ILoginFacade loginFacade;

        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check even when nobody has
        /// subscribed.
        /// </summary>
        public event EventHandler<TranslationRequestHandledEventArgs> TranslationHandled = (sender, args) => { };

        public TranslationRequestHandler(
            IDisplayMainWindow displayMainWindow,
            ITranslatorBridge translatorBridge,
            ILoginFacade loginFacade,
            ILogger logger
        ) {
            this.displayMainWindow = displayMainWindow;
            this.translatorBridge = translatorBridge;
            this.logger = logger;
            this.loginFacade = loginFacade;
        }
		
        public async Task HandleRequestAsync(ITranslationRequest translationRequest) {
            // Only active users are served; the else branch neither translates nor raises
            // TranslationHandled.
            if (loginFacade.CurrentUser.IsActive) {
	            var textToTranslate = translationRequest.TextToTranslate;
	            var sourceApp = translationRequest.ProcessInfo.DisplayName;
	            // Null or empty text skips the bridge calls, but the event below is still raised.
	            if (!string.IsNullOrEmpty(textToTranslate)) {
	                logger.Info("{RequestName}: handling #{CharacterCount} characters.", nameof(HandleRequestAsync), translationRequest.TextToTranslate.Length);
	                try {
	                    // Each step is awaited in turn, so the field is cleared before the new
	                    // text is sent and the apply button is focused only after translating
	                    // completes.
	                    await translatorBridge.ClearSourceTextAsync();
	                    await translatorBridge.TranslateAsync(textToTranslate, sourceApp);
	                    await translatorBridge.SetApplyButtonFocusAsync();
	                    displayMainWindow.DisplayWindow(MainWindowPage.Translator);
	                } catch(Exception exception) {
	                    // The exception is logged rather than rethrown, so the caller's await
	                    // completes normally and the event below still fires.
	                    logger.Error("Exception during handling translation request '{Text}' from '{SourceApp}': {Exception}", textToTranslate, sourceApp??string.Empty, exception);
	                }
	            }
	            // Raised after the bridge calls, so a handler that stores the request sets it only
	            // after the source field has already been cleared.
	            TranslationHandled(this, new TranslationRequestHandledEventArgs(translationRequest));
	        } else {
	        	// We don't want to do any translation for inactive users. But also no error.
				displayMainWindow.DisplayWindow(MainWindowPage.NoLogin);
	        }
        }
    }
}
