using DeepL.Utilities.Url;

namespace DeepL.ViewModels.Translator.Browser {
    /// <summary>
    /// The standard query of the translator page's URL.
    /// </summary>
    public class BrowserUrlQuery : UrlQuery {
    }
}
