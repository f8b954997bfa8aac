/*
 * Tests the web view's view model against the Caller fakes: how its address is built, how the
 * page's copy, insert and file requests are answered, download tracking, proxy and login
 * pass-through, and refresh forwarding. Most tests resolve the view model before pushing into the
 * subjects, because a subject drops values sent before anyone subscribes.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.Reactive.Testing;
using NSubstitute;
using Xunit;

using DeepL.Models.Account;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Translator;
using DeepL.Utilities.Events;
using DeepL.Utilities.Url;
using DeepL.ViewModels;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Messages;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Browser;

namespace DeepL.Tests {
    public class WebViewViewModelTests {

        private readonly TranslatedText text = new TranslatedText("Hallo");

        [Fact]
        public void BrowserUrlAppendsTheDeveloperPairsInListOrder() {
            Assert.Equal("https://translator.test/", new Caller().ViewModel.BrowserUrl.ToString());

            // The pairs keep their list order and their duplicate names, escaped with
            // Uri.EscapeDataString: x&y becomes x%26y and 2 3 becomes 2%203.
            var pairs = ImmutableList.Create(Tuple.Create("a", "1"), Tuple.Create("b", "x&y"), Tuple.Create("a", "2 3"));
            var caller = new Caller();
            caller.Get<IReadDeveloperOptions>().TranslatorUrlQueryParameters.Returns(pairs);
            Assert.Equal("https://translator.test/?a=1&b=x%26y&a=2%203", caller.ViewModel.BrowserUrl.ToString());

            caller = new Caller();
            // This address already has a query, so the pairs follow & rather than ?, since
            // Url.AppendQuery looks for ? to decide.
            caller.Get<IRouter>().Routes.TranslatorUrl.Returns(new Url("https://translator.test/?lang=de"));
            caller.Get<IReadDeveloperOptions>().TranslatorUrlQueryParameters.Returns(pairs);
            Assert.Equal("https://translator.test/?lang=de&a=1&b=x%26y&a=2%203", caller.ViewModel.BrowserUrl.ToString());
        }

        [Fact]
        public void CopyPublishesAtOnceAndWritesOnTheMainScheduler() {
            var scheduler = new TestScheduler();
            var caller = new Caller(scheduler);
            _ = caller.ViewModel;

            // The copy statistic is published during OnNext, while the clipboard write waits on
            // the main scheduler until Start runs it.
            caller.CopyRequests.OnNext(text);
            caller.Get<IEventPublisher>().Received(1).Publish(Arg.Is<CopyStatistic>(s => s.ViewOpenedKind == ViewOpenedKind.Translator));
            caller.Get<ITextWriter>().DidNotReceiveWithAnyArgs().WriteToClipboard(null, null);

            scheduler.Start();
            // No request has been handled, so the writer gets null for the request.
            caller.Get<ITextWriter>().Received(1).WriteToClipboard(text, null);
        }

        [Fact]
        public void InsertPublishesAndMinimizesOnlyAfterASuccessfulPaste() {
            var caller = new Caller();
            _ = caller.ViewModel;
            // Paste returns false unless configured. That sends the second caller below down the
            // failure path: a message box, with no statistic and no minimizing.
            caller.Get<ITextWriter>().Paste(text, null).Returns(true);
            caller.InsertRequests.OnNext(text);
            caller.Get<IEventPublisher>().Received(1).Publish(Arg.Is<InsertStatistic>(s => s.ViewOpenedKind == ViewOpenedKind.Translator));
            caller.Get<IMinimizeMainWindow>().Received(1).Minimize();
            caller.Get<IDisplayMessageBox>().DidNotReceiveWithAnyArgs().Show(null, null, default);

            caller = new Caller();
            _ = caller.ViewModel;
            caller.InsertRequests.OnNext(text);
            caller.Get<IDisplayMessageBox>().Received(1).Show("Insert not possible", Arg.Is<string>(s => s.StartsWith("The translation could not be inserted")), MessageBoxButtonInfo.Ok);
            caller.Get<IEventPublisher>().DidNotReceive().Publish(Arg.Any<InsertStatistic>());
            caller.Get<IMinimizeMainWindow>().DidNotReceive().Minimize();
        }

        [Fact]
        public async Task CopyAndInsertGetTheLastHandledRequestUntilTheSourceTextIsCleared() {
            var caller = new Caller();
            _ = caller.ViewModel;
            var request = caller.Request("Hello");
            // Handling a request makes it the one that copy and insert pass to the writer, for as
            // long as the page's source text is non-empty.
            await caller.Get<ITranslationRequestHandler>().HandleRequestAsync(request);

            caller.SourceTexts.OnNext("Hello");
            caller.CopyRequests.OnNext(text);
            caller.InsertRequests.OnNext(text);
            caller.Get<ITextWriter>().Received(1).WriteToClipboard(text, request);
            caller.Get<ITextWriter>().Received(1).Paste(text, request);

            // An empty source text drops the request, so the next copy passes null. Received(1)
            // counts only calls with null, apart from the earlier call.
            caller.SourceTexts.OnNext("");
            caller.CopyRequests.OnNext(text);
            caller.Get<ITextWriter>().Received(1).WriteToClipboard(text, null);
        }

        [Fact]
        public void TranslateFileRequestPublishesChooseFileToTranslate() {
            var caller = new Caller();
            _ = caller.ViewModel;
            // Raising the bridge's TranslationRequested event stands for the page asking to
            // translate a file.
            caller.Get<ITranslatorBridge>().TranslationRequested += Raise.EventWith(EventArgs.Empty);
            caller.Get<IEventPublisher>().Received(1).Publish(Arg.Any<ChooseFileToTranslate>());
        }

        [Fact]
        public void DownloadsAreTrackedAndNotified() {
            var caller = new Caller();
            var viewModel = caller.ViewModel;
            var notifications = caller.Get<INotificationsViewModel>();
            // Downloads are counted per name. Two starts and one finish leave report.pdf still
            // downloading, and the failure of the second one ends it.
            viewModel.DownloadStarted("report.pdf");
            viewModel.DownloadStarted("report.pdf");
            Assert.True(viewModel.IsDownloading("report.pdf"));

            viewModel.DownloadFinished("report.pdf");
            Assert.True(viewModel.IsDownloading("report.pdf"));
            // Only the finish has notified so far, and Single fails if any other notification was
            // sent. Running its Show action checks that it does not throw.
            var finished = (Notification)notifications.ReceivedCalls().Single().GetArguments()[0];
            Assert.Equal(("Download finished", "Show"), (finished.Message, finished.ActionText));
            finished.Action.Execute(null);

            viewModel.DownloadFailed("report.pdf");
            Assert.False(viewModel.IsDownloading("report.pdf"));
            notifications.Received(1).NotifyUser(Arg.Is<Notification>(n => n.Message == "Download failed"));
        }

        [Fact]
        public void ProxySettingsComeFromTheUsersProxyHandling() {
            var caller = new Caller();
            var proxy = caller.Get<IUserProxyHandling>();
            proxy.AreSettingsApplyable().Returns(true);
            // Only the forBrowser true variant is configured, so the expected string shows that
            // the view model asks for the browser's proxy string.
            proxy.BuildProxyServerString(true).Returns("proxy.test:8080");
            Assert.True(caller.ViewModel.UseProxyInWebView);
            Assert.Equal("proxy.test:8080", caller.ViewModel.BuildProxyServerString());
        }

        [Fact]
        public void ActivitySignalsTheSessionAndProUserFollowsTheLogin() {
            var caller = new Caller();
            caller.ViewModel.SignalActivity();
            caller.Get<ISessionManager>().Received(1).Signal();

            var user = caller.Get<ILoginFacade>().CurrentUser;
            // IsProUser is read from the current user's login flag each time, so flipping the flag
            // between reads changes the answer.
            user.IsLoggedIn.Returns(true);
            Assert.True(caller.ViewModel.IsProUser);
            user.IsLoggedIn.Returns(false);
            Assert.False(caller.ViewModel.IsProUser);
        }

        [Fact]
        public void RefreshReachesTheViewModelsSubscribers() {
            var caller = new Caller();
            var refreshes = 0;
            caller.ViewModel.ObserveRefreshRequest.Subscribe(_ => refreshes++);
            // The refresh singleton is shared with the view model, so a refresh raised on it
            // reaches the view model's subscribers.
            caller.Get<IWebViewRefresh>().Refresh();
            Assert.Equal(1, refreshes);
        }
    }
}
