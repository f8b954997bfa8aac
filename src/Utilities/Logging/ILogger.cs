namespace DeepL.Utilities.Logging {
    /// <summary>
    /// Writes the app's log.
    /// </summary>
    public interface ILogger {
        void Info(string messageTemplate, params object[] args);

        void Error(string messageTemplate, params object[] args);
    }
}
