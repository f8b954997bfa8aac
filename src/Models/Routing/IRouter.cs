namespace DeepL.Models.Routing {
    /// <summary>
    /// Gives the app's routes.
    /// </summary>
    public interface IRouter {
        IRoutes Routes { get; }
    }
}
