using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Reads and writes the audiences of the element kinds that have one: the AUDIENCE of a
    /// VDiagComm, and the READ-AUDIENCE and WRITE-AUDIENCE of a VOptionItem. The write flag picks
    /// WRITE-AUDIENCE on an option item; a diag comm has no write audience.
    /// </summary>
    public static class AudienceHelper
    {
        /// <summary>
        /// The element's audience (or write audience); null when it has none or its kind has no such slot.
        /// </summary>
        public static VAudience GetAudience(VOdxElement element, bool isWriteAudience)
        {
            VOptionItem optionItem = element as VOptionItem;
            if (optionItem != null)
            {
                return isWriteAudience ? optionItem.GetWriteAudience() : optionItem.GetReadAudience();
            }
            VDiagComm diagComm = element as VDiagComm;
            return (diagComm == null || isWriteAudience) ? null : diagComm.GetAudience();
        }

        /// <summary>
        /// Replaces the element's audience (or write audience), null clears it; false when its kind
        /// has no such slot.
        /// </summary>
        public static bool SetAudience(VAudience audience, VOdxElement element, bool isWriteAudience)
        {
            VOptionItem optionItem = element as VOptionItem;
            if (optionItem != null)
            {
                if (isWriteAudience)
                {
                    optionItem.SetWriteAudience(audience);
                }
                else
                {
                    optionItem.SetReadAudience(audience);
                }
                return true;
            }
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
