/*
 * Model node for a VT element that holds two strings, a base member and a ti value, with
 * accessors, a typed Clone and visitor dispatch.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element VT.
    /// </summary>
    public class VVt : VOdxElement
    {
        protected string mBaseMember;
        protected string mTi;

        public VVt(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Calls the parent-only constructor first, then records the tag the caller passes in.
        /// </summary>
        public VVt(VOdxElement iParent, VOdxTagEnum iOdxTag)
            : this(iParent)
        {
            SetOdxTag(iOdxTag);
        }

        public VVt Clone(VOdxElement iParent) { return (VVt)CloneTo(iParent); }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        public string GetTi() { return mTi; }
        public void SetTi(string iTi) { mTi = iTi; }
        /// <summary>
        /// Only the ti value has a reset to null; the base member can only be overwritten.
        /// </summary>
        public void ResetTi() { mTi = null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVt(this); }
    }
}
