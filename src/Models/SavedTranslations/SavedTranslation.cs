namespace DeepL.Models.SavedTranslations {
    /// <summary>
    /// A translation the user saved.
    /// </summary>
    public class SavedTranslation {
    }
}
