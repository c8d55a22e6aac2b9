namespace Vector.ODXToolset.ODX201EventPublisher
{
    /// <summary>
    /// Kind of a published model event: a warning (e.g. a link that could not be resolved) or the
    /// trace of a traverser visiting an element.
    /// </summary>
    public enum VEventType
    {
        Warning,
        ODX_EVENT_VISITOR_EVENTS
    }
}
