using System;
using System.Collections.Generic;
using System.Linq;

namespace DeepL.Utilities.Url {
    /// <summary>
    /// Name/value pairs of a URL query, rendered in the order they were added.
    /// </summary>
    public class UrlQuery {

        private readonly List<Tuple<string, string>> parameters = new List<Tuple<string, string>>();

        protected void AddParameter(string name, string value) {
            parameters.Add(Tuple.Create(name, value));
        }

        public override string ToString()
            => string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Item1) + "=" + Uri.EscapeDataString(p.Item2)));
    }
}
