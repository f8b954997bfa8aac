namespace DeepL.Models.Translator {
    /// <summary>
    /// The app that a translation request came from.
    /// </summary>
    public interface IProcessInfo {
        string DisplayName { get; }
    }
}
