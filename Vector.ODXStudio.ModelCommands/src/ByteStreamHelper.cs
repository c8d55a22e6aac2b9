using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Reads and writes the byte stream child of the element kinds that hold one: the positive
    /// offset of a VPosOffset and the negative offset of a VNegOffset. Each holds one stream, so
    /// the tag is only given to a stream that is set.
    /// </summary>
    public static class ByteStreamHelper
    {
        /// <summary>
        /// The element's byte stream; null when it has none or its kind holds no byte stream.
        /// </summary>
        public static VByteStream GetByteStream(VOdxTagEnum tag, VOdxElement element)
        {
            if (element is VPosOffset)
            {
                return ((VPosOffset)element).GetPositiveOffset();
            }
            if (element is VNegOffset)
            {
                return ((VNegOffset)element).GetNegativeOffset();
            }
            return null;
        }

        /// <summary>
        /// Replaces the element's byte stream, null clears it; false when its kind holds no byte stream.
        /// </summary>
        public static bool SetByteStream(VByteStream byteStream, VOdxTagEnum tag, VOdxElement element)
        {
            if (!(element is VPosOffset) && !(element is VNegOffset))
            {
                return false;
            }
            if (byteStream != null)
            {
                byteStream.SetOdxTag(tag);
            }
            if (element is VPosOffset)
            {
                ((VPosOffset)element).SetPositiveOffset(byteStream);
            }
            else
            {
                ((VNegOffset)element).SetNegativeOffset(byteStream);
            }
            return true;
        }

        /// <summary>
        /// Name of the stream's slot for the history, taken from the element that holds it.
        /// </summary>
        public static string GetByteStreamName(VByteStream byteStream)
        {
            VOdxElement owner = byteStream == null ? null : byteStream.GetParent();
            if (owner is VPosOffset)
            {
                return "Positive Offset";
            }
            if (owner is VNegOffset)
            {
                return "Negative Offset";
            }
            return "Byte Stream";
        }
    }
}
