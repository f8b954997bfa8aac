/*
 * Declares the single operation that sets the session cookie; LoginObserver calls it on every user
 * change.
 */
namespace DeepL.ViewModels.Translator.Browser {
    public interface ISetSessionCookie {
        void SetSessionCookie();
    }
}
