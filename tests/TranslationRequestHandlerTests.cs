/*
 * Drives the translation request handler through the Caller fakes and counts TranslationHandled
 * events to see which outcomes count as handled. xUnit makes a new instance for each test, so the
 * caller and the count start fresh.
 */
using System;
using System.Threading.Tasks;

using NSubstitute;
using Xunit;

using DeepL.Models.Translator;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Translator;

namespace DeepL.Tests {
    public class TranslationRequestHandlerTests {

        private readonly Caller caller = new Caller();

        private int handled;

        public TranslationRequestHandlerTests() {
            caller.Get<ITranslationRequestHandler>().TranslationHandled += (sender, args) => handled++;
        }

        /// <summary>
        /// Waits synchronously, so the fakes hold every call before the asserts run. A faulted task
        /// would throw here and fail the test.
        /// </summary>
        private void Handle(ITranslationRequest request)
            => caller.Get<ITranslationRequestHandler>().HandleRequestAsync(request).Wait();

        [Fact]
        public void AnActiveUsersTextIsTranslatedAndShown() {
            Handle(caller.Request("Hello"));

            var bridge = caller.Get<ITranslatorBridge>();
            var window = caller.Get<IDisplayMainWindow>();
            // The order is checked: clear the source text, send the new text, focus the apply
            // button, and only then show the window.
            Received.InOrder(() => {
                bridge.ClearSourceTextAsync();
                bridge.TranslateAsync("Hello", "Mail");
                bridge.SetApplyButtonFocusAsync();
                window.DisplayWindow(MainWindowPage.Translator);
            });
            Assert.Equal(1, handled);
        }

        [Fact]
        public void InactiveUsersEmptyTextAndFailuresAreHandledQuietly() {
            var bridge = caller.Get<ITranslatorBridge>();
            Handle(caller.Request("Hello", userActive: false));
            caller.Get<IDisplayMainWindow>().Received(1).DisplayWindow(MainWindowPage.NoLogin);
            Assert.Equal(0, handled);

            // Empty text skips TranslateAsync but still raises TranslationHandled, which takes the
            // count from 0 to 1.
            Handle(caller.Request(""));
            bridge.DidNotReceiveWithAnyArgs().TranslateAsync(null, null);
            Assert.Equal(1, handled);

            // A failed translation is logged once and keeps the translator page hidden, yet it
            // still counts as handled (2).
            bridge.TranslateAsync("Hello", "Mail").Returns(Task.FromException(new InvalidOperationException()));
            Handle(caller.Request("Hello"));
            caller.Get<ILogger>().ReceivedWithAnyArgs(1).Error(null);
            caller.Get<IDisplayMainWindow>().DidNotReceive().DisplayWindow(MainWindowPage.Translator);
            Assert.Equal(2, handled);
        }
    }
}
