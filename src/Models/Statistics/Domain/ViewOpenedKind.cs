namespace DeepL.Models.Statistics.Domain {
    /// <summary>
    /// The view a statistic was recorded in.
    /// </summary>
    public enum ViewOpenedKind {
        Translator
    }
}
