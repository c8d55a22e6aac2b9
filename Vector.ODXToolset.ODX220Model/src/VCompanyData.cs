/*
 * A qualified COMPANY-DATA with an optional company-specific info child and two collections, roles
 * as strings and team members. The constructor creates both collections with this element as
 * parent, so Roles() and TeamMemberCollection() can be added to right away. Clone produces a copy
 * under a new parent, and CloneChildren replaces all three children with their CloneChild results
 * after the base class.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPANY-DATA.
    /// </summary>
    public class VCompanyData : VQualified
    {
        protected VCompanySpecificInfo mCompanySpecificInfo;
        protected VStringCollection mRoles;
        protected VTeamMemberCollection mTeamMemberCollection;

        public VCompanyData(VOdxElement iParent)
            : base(iParent)
        {
            mRoles = new VStringCollection(this);
            mTeamMemberCollection = new VTeamMemberCollection(this);
        }

        /// <summary>
        /// CloneTo does the copying; the explicit cast throws InvalidCastException if CloneTo
        /// returns something that is not a VCompanyData.
        /// </summary>
        public VCompanyData Clone(VOdxElement iParent) { return (VCompanyData)CloneTo(iParent); }

        public VCompanySpecificInfo GetCompanySpecificInfo() { return mCompanySpecificInfo; }
        public void SetCompanySpecificInfo(VCompanySpecificInfo iCompanySpecificInfo) { mCompanySpecificInfo = iCompanySpecificInfo; }
        public bool HasCompanySpecificInfo() { return mCompanySpecificInfo != null; }

        public VStringCollection Roles() { return mRoles; }

        public VTeamMemberCollection TeamMemberCollection() { return mTeamMemberCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompanyData(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompanySpecificInfo = CloneChild(mCompanySpecificInfo);
            mRoles = CloneChild(mRoles);
            mTeamMemberCollection = CloneChild(mTeamMemberCollection);
        }
    }
}
