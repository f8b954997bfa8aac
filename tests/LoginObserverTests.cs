/*
 * Checks that each user change leads to one session-cookie update, queued on the main scheduler
 * rather than run at once. The TestScheduler holds that work until Start. Received counts are
 * cumulative, hence 1 and then 2.
 */
using Microsoft.Reactive.Testing;
using NSubstitute;
using Xunit;

using DeepL.Models.Account;
using DeepL.ViewModels.Translator.Browser;

namespace DeepL.Tests {
    public class LoginObserverTests {

        [Fact]
        public void EachUserChangeSetsTheSessionCookieOnTheMainScheduler() {
            var scheduler = new TestScheduler();
            var caller = new Caller(scheduler);
            var cookie = caller.Get<ISetSessionCookie>();

            caller.UserChanges.OnNext(Substitute.For<IUser>());
            cookie.DidNotReceive().SetSessionCookie();
            scheduler.Start();
            cookie.Received(1).SetSessionCookie();

            caller.UserChanges.OnNext(Substitute.For<IUser>());
            scheduler.Start();
            cookie.Received(2).SetSessionCookie();
        }
    }
}
