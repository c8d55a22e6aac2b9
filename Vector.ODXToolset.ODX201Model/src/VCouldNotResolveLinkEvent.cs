/*
 * An event that adds one ODXLINK to the base event's type and message; the link is set once in the
 * constructor and GetOdxlink returns it unchanged.
 */
namespace Vector.ODXToolset.ODX201Model
{
  /**
   * @brief   Error event.
   */
  public class VCouldNotResolveLinkEvent : Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent
  {
    public VCouldNotResolveLinkEvent(Vector.ODXToolset.ODX201EventPublisher.VEventType eventType, string message, VOdxlink odxLink)
      : base(eventType, message)
    {
      link = odxLink;
    }

    public VOdxlink GetOdxlink()
    {
      return link;
    }

    private readonly VOdxlink link;
  }
}
