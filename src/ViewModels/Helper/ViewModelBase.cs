namespace DeepL.ViewModels.Helper {
    /// <summary>
    /// Base of the app's view models.
    /// </summary>
    public abstract class ViewModelBase {
    }
}
