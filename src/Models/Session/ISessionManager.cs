namespace DeepL.Models.Session {
    /// <summary>
    /// Keeps the session alive while the user is active.
    /// </summary>
    public interface ISessionManager {
        void Signal();
    }
}
