namespace DeepL.Utilities.Url {
    /// <summary>
    /// A URL over an address string.
    /// </summary>
    public class Url : IUrl {

        private readonly string address;

        public Url(string address) {
            this.address = address;
        }

        /// <summary>
        /// Adds the query after '?', or after '&amp;' where the address has a query already.
        /// An empty query adds nothing.
        /// </summary>
        public IUrl AppendQuery(UrlQuery query) {
            var text = query.ToString();
            if (text.Length == 0) {
                return this;
            }
            return new Url(address + (address.Contains("?") ? "&" : "?") + text);
        }

        public override string ToString() => address;
    }
}
