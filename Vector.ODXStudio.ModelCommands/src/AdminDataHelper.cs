using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Reads and writes the ADMIN-DATA of the element kinds that have one.
    /// </summary>
    public static class AdminDataHelper
    {
        /// <summary>
        /// The element's admin data; null when it has none or its kind has no admin data.
        /// </summary>
        public static VAdminData GetAdminData(VOdxElement element)
        {
            VOdxCategory category = element as VOdxCategory;
            return category == null ? null : category.GetAdminData();
        }

        /// <summary>
        /// Replaces the element's admin data, null clears it; false when its kind has no admin data.
        /// </summary>
        public static bool SetAdminData(VAdminData adminData, VOdxElement element)
        {
            VOdxCategory category = element as VOdxCategory;
            if (category == null)
            {
                return false;
            }
            category.SetAdminData(adminData);
            return true;
        }
    }
}
