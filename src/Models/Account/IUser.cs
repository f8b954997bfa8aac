namespace DeepL.Models.Account {
    /// <summary>
    /// A user of the app.
    /// </summary>
    public interface IUser {
        bool IsActive { get; }

        bool IsLoggedIn { get; }
    }
}
