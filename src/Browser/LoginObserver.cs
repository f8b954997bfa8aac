/*
 * Re-applies the session cookie whenever the logged-in user changes. The constructor does all the
 * work: it subscribes to the facade's user-change stream and calls SetSessionCookie on the main
 * scheduler, ignoring the user value itself.
 */
using System;
using System.Reactive.Linq;

using DeepL.Models.Account;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Translator.Browser {

    public class LoginObserver {

        public LoginObserver(
            ILoginFacade loginFacade,
            IHaveMainScheduler haveMainScheduler,
            ISetSessionCookie setSessionCookie
        ) {
            loginFacade.ObserveUserChanges
                .ObserveOn(haveMainScheduler.MainScheduler)
                .Subscribe(u => setSessionCookie.SetSessionCookie());
        }

    }
}
