/*
 * Declares a browser UI that can be told to refresh itself.
 */
namespace DeepL.ViewModels.Translator.Browser {
    public interface IBrowserUI {
        void Refresh();
    }
}
