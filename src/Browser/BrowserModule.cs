using Autofac;

using DeepL.Models.Translator;

namespace DeepL.ViewModels.Translator.Browser {
    /// <summary>
    /// Registers the web view's parts. The caller registers its own implementations of the
    /// interfaces that their constructors take.
    /// </summary>
    public class BrowserModule : Module {

        protected override void Load(ContainerBuilder builder) {
            builder.RegisterType<WebViewRefresh>().As<IWebViewRefresh>().SingleInstance();
            builder.RegisterType<TranslationRequestHandler>().As<ITranslationRequestHandler>().SingleInstance();
            builder.RegisterType<WebViewViewModel>().AsSelf().As<ITranslationApplyCopyHandler>().SingleInstance();
            builder.RegisterType<LoginObserver>().SingleInstance().AutoActivate();
            builder.RegisterType<BrowserUrlQuery>();
        }
    }
}
