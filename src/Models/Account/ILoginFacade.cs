using System;

namespace DeepL.Models.Account {
    /// <summary>
    /// The signed-in user and the changes to it.
    /// </summary>
    public interface ILoginFacade {
        IUser CurrentUser { get; }

        IObservable<IUser> ObserveUserChanges { get; }
    }
}
