namespace DeepL.ViewModels.Translator {
    /// <summary>
    /// Creates different types of BrowserStatus instances.
    /// </summary>
    public interface IBrowserStatusFactory {

        /// <summary>
        /// Call when the browser is currently loading.
        /// </summary>
        /// <param name="url">The URL that we are about to load.</param>
        /// <returns>BrowserStatus object</returns>
        BrowserStatus CreateWaiting(string url);

        /// <summary>
        /// Call when the browser is currently active or maybe just still loading content.
        /// </summary>
        /// <param name="url">The current URL.</param>
        /// <returns>BrowserStatus object</returns>
        BrowserStatus CreateActive(string url);

        /// <summary>
        /// Call when the browser is in an error state.
        /// </summary>
        /// <param name="url">The current URL.</param>
        /// <param name="details">Info about the error state.</param>
        /// <returns>BrowserStatus object</returns>
        BrowserStatus CreateError(string url, string details = null);
    }
}
