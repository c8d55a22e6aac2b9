using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Reads and writes the link (ODXLINK or SNREF) of the link elements that hold one.
    /// </summary>
    public static class OdxLinkHelpers
    {
        /// <summary>
        /// The element's link; null when it has none or its kind holds no link.
        /// </summary>
        public static ILink GetLink(VOdxElement element)
        {
            if (element is VTableLink) return ((VTableLink)element).GetLink();
            if (element is VDtcLink) return ((VDtcLink)element).GetLink();
            if (element is VBaseVariantLink) return ((VBaseVariantLink)element).GetLink();
            if (element is VEcuVariantLink) return ((VEcuVariantLink)element).GetLink();
            if (element is VLibraryLink) return ((VLibraryLink)element).GetLink();
            if (element is VDataObjectPropLink) return ((VDataObjectPropLink)element).GetLink();
            return null;
        }

        /// <summary>
        /// Replaces the element's link, null clears it; false when its kind holds no link.
        /// </summary>
        public static bool SetLink(ILink link, VOdxElement element)
        {
            if (element is VTableLink) ((VTableLink)element).SetLink(link);
            else if (element is VDtcLink) ((VDtcLink)element).SetLink(link);
            else if (element is VBaseVariantLink) ((VBaseVariantLink)element).SetLink(link);
            else if (element is VEcuVariantLink) ((VEcuVariantLink)element).SetLink(link);
            else if (element is VLibraryLink) ((VLibraryLink)element).SetLink(link);
            else if (element is VDataObjectPropLink) ((VDataObjectPropLink)element).SetLink(link);
            else return false;
            return true;
        }
    }
}
