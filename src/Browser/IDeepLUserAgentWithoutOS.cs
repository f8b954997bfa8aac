/*
 * Declares one read-only string property, WithoutOS, for implementers of this user-agent
 * interface.
 */
namespace DeepL.ViewModels.Translator.Browser {
    public interface IDeepLUserAgentWithoutOS {
        string WithoutOS { get; }
    }
}
