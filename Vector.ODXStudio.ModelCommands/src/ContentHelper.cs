using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Reads and writes the text content of the element kinds that hold one: a description's
    /// content and the text of VText, VVt and VSd.
    /// </summary>
    public static class ContentHelper
    {
        /// <summary>
        /// The element's text content; null when its kind holds none.
        /// </summary>
        public static string GetContentString(VOdxElement element)
        {
            if (element is VDescription) return ((VDescription)element).GetContent();
            if (element is VText) return ((VText)element).GetBaseMember();
            if (element is VVt) return ((VVt)element).GetBaseMember();
            if (element is VSd) return ((VSd)element).GetBaseMember();
            return null;
        }

        /// <summary>
        /// Replaces the element's text content; false when its kind holds none.
        /// </summary>
        public static bool SetContentString(string content, VOdxElement element)
        {
            if (element is VDescription) ((VDescription)element).SetContent(content);
            else if (element is VText) ((VText)element).SetBaseMember(content);
            else if (element is VVt) ((VVt)element).SetBaseMember(content);
            else if (element is VSd) ((VSd)element).SetBaseMember(content);
            else return false;
            return true;
        }
    }
}
