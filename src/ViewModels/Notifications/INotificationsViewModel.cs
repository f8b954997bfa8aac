namespace DeepL.ViewModels.Notifications {
    /// <summary>
    /// Shows notifications to the user.
    /// </summary>
    public interface INotificationsViewModel {
        void NotifyUser(Notification notification);
    }
}
