namespace DeepL.Utilities.Events {
    /// <summary>
    /// Publishes messages to the app's subscribers.
    /// </summary>
    public interface IEventPublisher {
        void Publish<T>(T message);
    }
}
