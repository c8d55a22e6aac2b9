/*
 * Holds one LIMIT as a string bound in mBaseMember and a VIntervalType that says how that bound is
 * treated. The string is not parsed here.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element LIMIT.
    /// </summary>
    public class VLimit : VOdxElement
    {
        /// <summary>
        /// Interval type of a limit.
        /// </summary>
        public enum VIntervalType
        {
            OPEN,
            CLOSED,
            INFINITE
        }

        protected string mBaseMember;
        protected VIntervalType mIntervalType;

        public VLimit(VOdxElement iParent)
            : base(iParent)
        {
            // New limits are CLOSED until SetIntervalType changes them, so by the usual meaning of
            // a closed interval an unset type includes the bound value.
            mIntervalType = VIntervalType.CLOSED;
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        public VIntervalType GetIntervalType() { return mIntervalType; }
        public void SetIntervalType(VIntervalType iIntervalType) { mIntervalType = iIntervalType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLimit(this); }
    }
}
