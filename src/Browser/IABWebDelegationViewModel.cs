/*
 * Publishes each changed collection of ABWebExperimentViewModel items through an observable that
 * subscribers follow.
 */
using System;
using System.Collections.Generic;

namespace DeepL.ViewModels.Translator.Browser {

    public interface IABWebDelegationViewModel {
        IObservable<IEnumerable<ABWebExperimentViewModel>> ObserveABWebExperimentsChange { get; }
    }
}
