namespace DeepL.Utilities.Url {
    /// <summary>
    /// An address that queries can be appended to.
    /// </summary>
    public interface IUrl {
        IUrl AppendQuery(UrlQuery query);
    }
}
