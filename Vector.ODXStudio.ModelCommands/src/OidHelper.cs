using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Reads and writes the OID of the element kinds that have one: the categories.
    /// </summary>
    public static class OidHelper
    {
        /// <summary>
        /// The element's OID; null when it has none or its kind has no OID.
        /// </summary>
        public static string GetOid(VOdxElement element)
        {
            VOdxCategory category = element as VOdxCategory;
            return (category == null || !category.HasOid()) ? null : category.GetOid();
        }

        /// <summary>
        /// Replaces the element's OID; null or empty removes it. False when its kind has no OID.
        /// </summary>
        public static bool SetOid(string oid, VOdxElement element)
        {
            VOdxCategory category = element as VOdxCategory;
            if (category == null)
            {
                return false;
            }
            category.SetOid(string.IsNullOrEmpty(oid) ? null : oid);
            return true;
        }
    }
}
