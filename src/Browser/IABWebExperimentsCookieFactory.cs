/*
 * Declares a factory that turns a collection of ABWebExperimentViewModel items into one ICookie
 * and exposes that cookie's name as a property.
 */
using System.Collections.Generic;
using DeepL.Utilities.Http;

namespace DeepL.ViewModels.Translator.Browser {
    public interface IABWebExperimentsCookieFactory {
        string AbWebExperimentsCookieName { get; }
        ICookie CreateAbWebExperimentsCookie(IEnumerable<ABWebExperimentViewModel> experiments);
    }
}
