/*
 * Builds an Autofac container the way a host of the browser module would: the module's
 * registrations, plus an NSubstitute fake for every service its types take. The fakes are then
 * wired to public subjects and fixed values that tests drive. Tests push values into the subjects,
 * resolve singletons and fakes through Get, and check the calls the fakes received.
 */
using System;
using System.Collections.Immutable;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;

using Autofac;
using NSubstitute;

using DeepL.Models.Account;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Models.Session;
using DeepL.Models.Translator;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Browser;

namespace DeepL.Tests {
    /// <summary>
    /// A container as the library's caller builds it: the library's module plus substitutes for
    /// the caller's own services, which tests get back through Get.
    /// </summary>
    internal class Caller {

        /// <summary>
        /// Each type here gets one substitute, created at run time and registered as a single
        /// instance. Get therefore returns the very fake that the module's types were given.
        /// </summary>
        private static readonly Type[] Services = {
            typeof(IEventPublisher), typeof(ITranslatorBridge), typeof(ITextWriter), typeof(INotificationsViewModel),
            typeof(IMinimizeMainWindow), typeof(IRouter), typeof(IReadDeveloperOptions), typeof(IUserProxyHandling),
            typeof(ISessionManager), typeof(IDisplayMessageBox), typeof(IDisplayMainWindow), typeof(ILogger),
            typeof(ISetSessionCookie)
        };

        /// <summary>
        /// These subjects stand in for the bridge's and the login facade's streams. A value pushed
        /// before anything subscribes is dropped, so tests resolve the view model first.
        /// </summary>
        public readonly Subject<TranslatedText> CopyRequests = new Subject<TranslatedText>();

        public readonly Subject<TranslatedText> InsertRequests = new Subject<TranslatedText>();

        public readonly Subject<string> SourceTexts = new Subject<string>();

        public readonly Subject<IUser> UserChanges = new Subject<IUser>();

        private readonly IContainer container;

        public Caller(IScheduler mainScheduler = null) {
            var builder = new ContainerBuilder();
            builder.RegisterModule<BrowserModule>();
            foreach (var type in Services) {
                builder.RegisterInstance(Substitute.For(new[] { type }, new object[0])).As(type);
            }
            // This is set up before Build because AutoActivate creates LoginObserver while the
            // container is built, so the user-change stream must already be in place.
            var loginFacade = Substitute.For<ILoginFacade>();
            loginFacade.ObserveUserChanges.Returns(UserChanges);
            builder.RegisterInstance(loginFacade);
            var haveMainScheduler = Substitute.For<IHaveMainScheduler>();
            // Without a given scheduler, ImmediateScheduler runs scheduled work inline, during
            // OnNext. A TestScheduler instead holds that work until Start.
            haveMainScheduler.MainScheduler.Returns(mainScheduler ?? ImmediateScheduler.Instance);
            builder.RegisterInstance(haveMainScheduler);
            container = builder.Build();

            // These settings are made after Build. That is still in time for the view model and
            // the handler, which are only built when first resolved. NSubstitute's recursive fakes
            // return the same Routes object on each read.
            var bridge = Get<ITranslatorBridge>();
            bridge.ObserveCopyRequest.Returns(CopyRequests);
            bridge.ObserveInsertRequest.Returns(InsertRequests);
            bridge.ObserveSourceTextChanges.Returns(SourceTexts);
            Get<IRouter>().Routes.TranslatorUrl.Returns(new Url("https://translator.test/"));
            // An empty list is expected to leave the routed address unchanged, as the first
            // BrowserUrl test checks.
            Get<IReadDeveloperOptions>().TranslatorUrlQueryParameters.Returns(ImmutableList<Tuple<string, string>>.Empty);
        }

        public T Get<T>() => container.Resolve<T>();

        public WebViewViewModel ViewModel => Get<WebViewViewModel>();

        /// <summary>
        /// This sets IsActive on the shared current-user fake, so the flag holds for every request
        /// handled afterwards. Mail is the display name that TranslateAsync is expected to receive.
        /// </summary>
        public ITranslationRequest Request(string text, bool userActive = true) {
            Get<ILoginFacade>().CurrentUser.IsActive.Returns(userActive);
            var request = Substitute.For<ITranslationRequest>();
            request.TextToTranslate.Returns(text);
            request.ProcessInfo.DisplayName.Returns("Mail");
            return request;
        }
    }
}
