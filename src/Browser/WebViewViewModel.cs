/*
 * Backs the translator web view. The constructor builds the page URL and connects bridge and
 * handler notifications to actions. File-translation requests publish ChooseFileToTranslate. Copy
 * and insert requests write through ITextWriter using the last handled translation request, which
 * an empty source-text change clears. The class also tracks file names being downloaded and
 * notifies the user when each download ends. Proxy settings, session activity and refresh requests
 * are passed through to their services.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Linq;

using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Translator;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Messages;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Dialogs.Display;
using Texts = DeepL.NativeApps.Windows.Texts.Texts;
using System.IO;
using DeepL.Models.Account;
using DeepL.Models.Session;
using System.Diagnostics;

namespace DeepL.ViewModels.Translator.Browser {

    public class WebViewViewModel : ViewModelBase, ITranslationApplyCopyHandler, IDisposable {

        private readonly IDisplayMessageBox displayMessageBox;

        private readonly IMinimizeMainWindow minimizeMainWindow;

        private readonly IEventPublisher eventPublisher;

        private readonly CompositeDisposable disposables = new CompositeDisposable();

        private readonly IHaveMainScheduler haveMainScheduler;

        private readonly ITextWriter textWriter;

        private readonly IWebViewRefresh webViewRefresh;

        private readonly IUserProxyHandling userProxyHandling;

        private readonly ILoginFacade loginFacade;

        private readonly ISessionManager sessionManager;

        private readonly INotificationsViewModel notificationsViewModel;

        /// <summary>
        /// Set by TranslationHandled and cleared to null on an empty source-text change. It is read
        /// when the scheduled clipboard or paste action runs, not when that action is scheduled.
        /// </summary>
        private ITranslationRequest lastTranslationRequest;

        public WebViewViewModel(
            IEventPublisher eventPublisher,
            ITranslatorBridge javascriptBridge,
            IHaveMainScheduler haveMainScheduler,
            ITextWriter textWriter,
            ITranslationRequestHandler translationRequestHandler,
            INotificationsViewModel notificationsViewModel,
            IMinimizeMainWindow minimizeMainWindow,
            IRouter router,
            Func<BrowserUrlQuery> browserUrlQueryFactory,
            IReadDeveloperOptions readDeveloperOptions,
            IWebViewRefresh webViewRefresh,
            IUserProxyHandling userProxyHandling,
            ILoginFacade loginFacade,
            ISessionManager sessionManager,
            IDisplayMessageBox displayMessageBox
        ) {
            this.eventPublisher = eventPublisher;
            this.haveMainScheduler = haveMainScheduler;
            this.textWriter = textWriter;
            this.minimizeMainWindow = minimizeMainWindow;

            this.webViewRefresh = webViewRefresh;

            // The translator route always receives the factory's browser query first; developer
            // parameters, if any, are appended after it.
            var url = router.Routes.TranslatorUrl.AppendQuery(browserUrlQueryFactory());

            var customUrlParams = readDeveloperOptions.TranslatorUrlQueryParameters;
            // With no developer parameters the URL keeps only the browser query.
            if (customUrlParams.Any()) {
                url = url.AppendQuery(new MultipleCustomUrlQuery(customUrlParams));
            }

            BrowserUrl = url;
            this.userProxyHandling = userProxyHandling;
            this.loginFacade = loginFacade;
            this.sessionManager = sessionManager;
            this.notificationsViewModel = notificationsViewModel;
            this.displayMessageBox = displayMessageBox;
            // Translate File requested - Show File selection dialog
            javascriptBridge.TranslationRequested += (sender, args) => {
                // The file chooser is reached indirectly: this only publishes the event for some
                // other subscriber to act on.
                eventPublisher.Publish(new ChooseFileToTranslate());
            };

            // Streamline text overwriting so that things like 'IsOutdated' from the saved translation viewmodel are set appropriately
            javascriptBridge.ObserveSourceTextChanges
                .Subscribe(change => {
                    // We set the last translation request to null if the website reports that the text was removed for some reason.
                    // This handles for example the case that the user switches between two saved translations. In this case we want to forget the last translation request.
                    if (string.IsNullOrEmpty(change)) {
                        lastTranslationRequest = null;
                    }
                })
                .DisposeLaterBy(disposables);

            // Translation requests handled elsewhere are stored here so a later copy or insert can
            // refer to the source request.
            translationRequestHandler.TranslationHandled += TranslationHandled;

            // Handle copy and insert requests
            javascriptBridge.ObserveCopyRequest
                .Subscribe(CopyToClipboard)
                .DisposeLaterBy(disposables);
            javascriptBridge.ObserveInsertRequest
                .Subscribe(Paste)
                .DisposeLaterBy(disposables);
        }

        public IObservable<Unit> ObserveRefreshRequest => webViewRefresh.ObserveRefreshRequest;

        public IUrl BrowserUrl { get; }

        /// <summary>
        /// Holds plain file names; duplicates are allowed, and Remove drops only the first match.
        /// </summary>
        public ObservableCollection<string> CurrentlyDownloadingFiles { get; } = new ObservableCollection<string>();
        
        /// <summary>
        /// Re-evaluated on each read, so it follows current proxy settings.
        /// </summary>
        public bool UseProxyInWebView => userProxyHandling.AreSettingsApplyable();

        public bool IsProUser => loginFacade.CurrentUser.IsLoggedIn;

        public void CopyToClipboard(TranslatedText translatedText) {
            // The clipboard write runs later on the main scheduler, while the statistic below is
            // published at once on the calling thread, whatever the write's outcome.
            haveMainScheduler.MainScheduler.Schedule(() => {
                textWriter.WriteToClipboard(translatedText, lastTranslationRequest);
            });
            eventPublisher.Publish(new CopyStatistic(ViewOpenedKind.Translator));
        }

        private void TranslationHandled(object sender, TranslationRequestHandledEventArgs e) {
            lastTranslationRequest = e.TranslationRequest;
        }

        public void Paste(TranslatedText translatedText) {
            // The whole paste, including the success check, runs on the main scheduler.
            haveMainScheduler.MainScheduler.Schedule(() => {
                // Insert in the last application
                var success = textWriter.Paste(translatedText, lastTranslationRequest);
                // On success the statistic is recorded and the window minimized; on failure only a
                // message box is shown and nothing is published.
                if (success) {
                    eventPublisher.Publish(new InsertStatistic(ViewOpenedKind.Translator));
                    minimizeMainWindow.Minimize();
                } else {
                    displayMessageBox.Show(Texts.insert_not_possible_title, Texts.insert_not_possible_description, MessageBoxButtonInfo.Ok);
                }
            });
        }
        /// <summary>
        /// Ends only the Rx subscriptions collected in disposables; the event handlers attached
        /// with += are left in place.
        /// </summary>
        public void Dispose() {
            disposables.Dispose();
        }

        /// <summary>
        /// Proxy server string for browser.
        /// </summary>
        public string BuildProxyServerString()
            => userProxyHandling.BuildProxyServerString(true);

        /// <summary>
        /// Tells the session manager there was user activity.
        /// </summary>
        public void SignalActivity() {
            sessionManager.Signal();
        }

        public void DownloadStarted(string filename)
            => CurrentlyDownloadingFiles.Add(filename);

        /// <summary>
        /// Exact string comparison via the collection's Contains.
        /// </summary>
        public bool IsDownloading(string filename)
            => CurrentlyDownloadingFiles.Contains(filename);

        /// <summary>
        /// Sends the notification even if the name was not in the collection.
        /// </summary>
        public void DownloadFinished(string filename) {
            CurrentlyDownloadingFiles.Remove(filename);
            // The notification's command opens the folder holding the file: for
            // "C:\Downloads\a.pdf" it passes "C:\Downloads" to Process.Start.
            notificationsViewModel.NotifyUser(new Notification(Texts.download_finished, Texts.download_show, new SimpleCommand(() => {
                var directory = Path.GetDirectoryName(filename);
                // A bare file name or a root path yields an empty or null directory, and the
                // command then does nothing.
                if (string.IsNullOrWhiteSpace(directory)) return;
                Process.Start(directory);
            })));
        }
        
        /// <summary>
        /// Drops the name and notifies the user without offering any action.
        /// </summary>
        public void DownloadFailed(string filename) {
            CurrentlyDownloadingFiles.Remove(filename);
            notificationsViewModel.NotifyUser(new Notification(Texts.download_failed));
        }
    }
}
