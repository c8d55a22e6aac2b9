using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Reads and writes the ODX ID of the element kinds that have one: categories, libraries,
    /// requests, responses and SDG captions.
    /// </summary>
    public static class IdHelper
    {
        /// <summary>
        /// The element's ID; null when its kind has none.
        /// </summary>
        public static string GetId(VOdxElement element)
        {
            if (element is VOdxCategory) return ((VOdxCategory)element).GetId();
            if (element is VLibrary) return ((VLibrary)element).GetId();
            if (element is VRequest) return ((VRequest)element).GetId();
            if (element is VResponse) return ((VResponse)element).GetId();
            if (element is VSdgCaption) return ((VSdgCaption)element).GetId();
            return null;
        }

        /// <summary>
        /// Replaces the element's ID; false when its kind has none.
        /// </summary>
        public static bool SetId(string id, VOdxElement element)
        {
            if (element is VOdxCategory) ((VOdxCategory)element).SetId(id);
            else if (element is VLibrary) ((VLibrary)element).SetId(id);
            else if (element is VRequest) ((VRequest)element).SetId(id);
            else if (element is VResponse) ((VResponse)element).SetId(id);
            else if (element is VSdgCaption) ((VSdgCaption)element).SetId(id);
            else return false;
            return true;
        }
    }
}
