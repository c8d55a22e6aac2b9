namespace Vector.ODXToolset.ODX201EventPublisher
{
    /// <summary>
    /// An event published by the model: its kind and its message.
    /// </summary>
    public class VOdxBaseEvent
    {
        private readonly VEventType mEventType;
        private readonly string mMessage;

        public VOdxBaseEvent(VEventType eventType, string message)
        {
            mEventType = eventType;
            mMessage = message;
        }

        public VEventType GetEventType()
        {
            return mEventType;
        }

        public string GetMessage()
        {
            return mMessage;
        }
    }
}
