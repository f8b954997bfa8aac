using System;
using System.Collections.Immutable;

namespace DeepL.Models.OptionsHandling {
    /// <summary>
    /// Options set by developers.
    /// </summary>
    public interface IReadDeveloperOptions {
        ImmutableList<Tuple<string, string>> TranslatorUrlQueryParameters { get; }
    }
}
