namespace DeepL.ViewModels.Translator {

    /// <summary>
    /// Describes an object which enables communication between the browser window and this application, by allowing both to send messages and respond to incoming ones.
    /// </summary>
    public interface IJavascriptBridge {

        /// <summary>
        /// The Name which this object will get inside javascript.
        /// </summary>
        string BoundObjectName {
            // Registration exposes the object to scripts under this name, so it must match what
            // the page's script expects.
            get;
        }

        /// <summary>
		/// Makes it possible for nested javascript objects to call methods on this object.
		/// </summary>
        void BindToBrowser(IBrowserOwner browserWindow);
    }
}
