namespace DeepL.ViewModels.Translator.Browser {
    /// <summary>
    /// A web A/B experiment.
    /// </summary>
    public class ABWebExperimentViewModel {
    }
}
