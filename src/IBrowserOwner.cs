using System.Threading.Tasks;
using System;

namespace DeepL.ViewModels.Translator {

    /// <summary>
    /// Describes an object which owns a browser and provides the ability to communicate with it
    /// </summary>
    public interface IBrowserOwner {
        /// <summary>
        /// Last known loading or error state. Changes are reported through BrowserStatusChanged.
        /// </summary>
        BrowserStatus BrowserStatus { get; }
        event EventHandler<BrowserStatusChangedEventArgs> BrowserStatusChanged;

        /// <summary>
        /// Runs JavaScript and returns its value.
        /// </summary>
        /// <param name="script">Any JavaScript, but the end result is a return statement that can be parsed</param>
        /// <returns>A JavascriptResponse object with the response and the right type</returns>
        Task<JavascriptResponse> EvaluateJavaScriptAsync(string script);

        /// <summary>
        /// This function should be used if nothing has to be returned.
        /// </summary>
        /// <param name="script">Any JavaScript, but the end result is a return statement that can be parsed</param>
		/// <returns>A task which can be awaited</returns>
        Task ExecuteJavaScriptAsync(string script);

        /// <summary>
        /// Registers a C# Object so that it can be accessed from Javascript
        /// </summary>
        /// <param name="name">What the object will be called in javascript</param>
        void RegisterJavaScriptRepository(string name, object objectToBind, bool isAsync = true);
    }
}
