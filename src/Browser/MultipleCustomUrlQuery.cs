/*
 * Builds a URL query from an ordered list of pairs, adding Item1 as the name and Item2 as the
 * value for each pair in list order. An empty list adds no parameters.
 */
using System;
using System.Collections.Immutable;

using DeepL.Utilities.Url;

namespace DeepL.ViewModels.Translator.Browser {
    public class MultipleCustomUrlQuery : UrlQuery {

        public MultipleCustomUrlQuery(ImmutableList<Tuple<string, string>> queryParameters) {
            foreach (var t in queryParameters) {
                AddParameter(t.Item1, t.Item2);
            }
        }
    }
}
