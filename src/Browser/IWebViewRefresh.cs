/*
 * Declares a refresh trigger: Refresh issues a request and ObserveRefreshRequest lets listeners
 * react to each one.
 */
using System;
using System.Reactive;

namespace DeepL.ViewModels.Translator.Browser {

    public interface IWebViewRefresh {

        void Refresh();

        IObservable<Unit> ObserveRefreshRequest { get; }
    }
}
