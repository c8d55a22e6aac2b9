namespace Vector.ODXToolset.ODX201EventPublisher
{
    /// <summary>
    /// Receives the events the model publishes (link warnings, traverser visit traces).
    /// </summary>
    public interface IEventPublisher
    {
        void Publish(VOdxBaseEvent baseEvent);
    }
}
