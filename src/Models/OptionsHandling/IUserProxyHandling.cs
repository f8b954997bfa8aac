namespace DeepL.Models.OptionsHandling {
    /// <summary>
    /// The user's proxy settings.
    /// </summary>
    public interface IUserProxyHandling {
        bool AreSettingsApplyable();

        string BuildProxyServerString(bool forBrowser);
    }
}
