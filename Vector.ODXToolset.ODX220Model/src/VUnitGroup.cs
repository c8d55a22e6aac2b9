/*
 * Models a UNIT-GROUP whose only own state is a category picked from a nested enum.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element UNIT-GROUP.
    /// </summary>
    public class VUnitGroup : VQualified
    {
        /// <summary>
        /// Category of a unit group.
        /// </summary>
        public enum VUnitGroupCategory
        {
            UG_Country,
            UG_EquivUnits,
            endUnitGroupCategory
        }

        protected VUnitGroupCategory mCategory;

        public VUnitGroup(VOdxElement iParent)
            : base(iParent)
        {
            // Starts at the end marker, which follows the real categories, so a new group reports
            // neither country nor equivalent units until SetCategory is called.
            mCategory = VUnitGroupCategory.endUnitGroupCategory;
        }

        public VUnitGroupCategory GetCategory() { return mCategory; }
        public void SetCategory(VUnitGroupCategory iCategory) { mCategory = iCategory; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitUnitGroup(this); }
    }
}
