using DeepL.Utilities.Url;

namespace DeepL.Models.Routing {
    /// <summary>
    /// The addresses the app opens.
    /// </summary>
    public interface IRoutes {
        IUrl TranslatorUrl { get; }
    }
}
