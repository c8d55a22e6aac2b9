using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Reads and writes the AUDIENCE of the element kinds that have one. No kind of the model has a
    /// write audience, so that slot always reads null and cannot be set.
    /// </summary>
    public static class AudienceHelper
    {
        /// <summary>
        /// The element's audience (or write audience); null when it has none or its kind has no such slot.
        /// </summary>
        public static VAudience GetAudience(VOdxElement element, bool isWriteAudience)
        {
            VDiagComm diagComm = element as VDiagComm;
            return (diagComm == null || isWriteAudience) ? null : diagComm.GetAudience();
        }

        /// <summary>
        /// Replaces the element's audience (or write audience), null clears it; false when its kind
        /// has no such slot.
        /// </summary>
        public static bool SetAudience(VAudience audience, VOdxElement element, bool isWriteAudience)
        {
            VDiagComm diagComm = element as VDiagComm;
            if (diagComm == null || isWriteAudience)
            {
                return false;
            }
            diagComm.SetAudience(audience);
            return true;
        }
    }
}
