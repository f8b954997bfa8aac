namespace DeepL.Models.Translator {
    /// <summary>
    /// A translation that the page hands over.
    /// </summary>
    public class TranslatedText {

        public TranslatedText(string text) {
            Text = text;
        }

        public string Text { get; }
    }
}
