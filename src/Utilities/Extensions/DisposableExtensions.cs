using System;
using System.Reactive.Disposables;

namespace DeepL.Utilities.Extensions {
    public static class DisposableExtensions {

        /// <summary>
        /// Disposes the given object when the composite is disposed.
        /// </summary>
        public static void DisposeLaterBy(this IDisposable disposable, CompositeDisposable disposables) {
            disposables.Add(disposable);
        }
    }
}
