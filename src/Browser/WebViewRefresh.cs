/*
 * Turns Refresh calls into notifications on an Rx subject. ObserveRefreshRequest exposes the
 * subject read-only, so subscribers receive only requests made after they subscribe, and they
 * cannot push requests themselves.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.ViewModels.Translator.Browser {

    internal class WebViewRefresh : IDisposable, IWebViewRefresh {

        private readonly Subject<Unit> refreshRequest = new Subject<Unit>();

        public IObservable<Unit> ObserveRefreshRequest => refreshRequest.AsObservable();

        public void Refresh() {
            // Calling this after Dispose makes the disposed subject throw ObjectDisposedException.
            refreshRequest.OnNext(Unit.Default);
        }

        public void Dispose() {
            refreshRequest.Dispose();
        }
    }
}
