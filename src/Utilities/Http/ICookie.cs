namespace DeepL.Utilities.Http {
    /// <summary>
    /// A browser cookie.
    /// </summary>
    public interface ICookie {
    }
}
