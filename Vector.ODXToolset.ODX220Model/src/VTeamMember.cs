/*
 * Holds the contact details of one TEAM-MEMBER as plain strings, with a list of role strings owned
 * by the member. Each string is set and read on its own and stays null until set. The role list is
 * made in the constructor and is the only child that CloneChildren re-creates, after the base
 * class has cloned its own children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element TEAM-MEMBER.
    /// </summary>
    public class VTeamMember : VQualified
    {
        /// <summary>
        /// All seven contact fields are independent nullable strings; nothing here checks their
        /// format or content.
        /// </summary>
        protected string mAddress;
        protected string mCity;
        protected string mDepartment;
        protected string mEmail;
        protected string mFax;
        protected string mPhone;
        protected string mZip;
        protected VStringCollection mRoles;

        public VTeamMember(VOdxElement iParent)
            : base(iParent)
        {
            // Created up front with the member as parent, so Roles returns a list that can be
            // added to without a null check.
            mRoles = new VStringCollection(this);
        }

        public string GetAddress() { return mAddress; }
        public void SetAddress(string iAddress) { mAddress = iAddress; }

        public string GetCity() { return mCity; }
        public void SetCity(string iCity) { mCity = iCity; }

        public string GetDepartment() { return mDepartment; }
        public void SetDepartment(string iDepartment) { mDepartment = iDepartment; }

        public string GetEmail() { return mEmail; }
        public void SetEmail(string iEmail) { mEmail = iEmail; }

        public string GetFax() { return mFax; }
        public void SetFax(string iFax) { mFax = iFax; }

        public string GetPhone() { return mPhone; }
        public void SetPhone(string iPhone) { mPhone = iPhone; }

        public string GetZip() { return mZip; }
        public void SetZip(string iZip) { mZip = iZip; }

        /// <summary>
        /// Returns the held list itself, so callers edit the roles in place.
        /// </summary>
        public VStringCollection Roles() { return mRoles; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTeamMember(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // Strings are immutable, so only the role list goes through CloneChild to give the
            // copy its own list.
            mRoles = CloneChild(mRoles);
        }
    }
}
