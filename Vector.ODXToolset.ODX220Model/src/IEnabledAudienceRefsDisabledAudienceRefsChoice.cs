namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Audience references of an AUDIENCE: the enabled or the disabled ones.
    /// </summary>
    public interface IEnabledAudienceRefsDisabledAudienceRefsChoice
    {
    }
}
