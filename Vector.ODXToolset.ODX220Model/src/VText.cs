/*
 * Holds a translatable text as two optional strings and offers a typed Clone that casts the result
 * of CloneTo.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Translatable text.
    /// </summary>
    public class VText : VOdxElement
    {
        protected string mBaseMember;
        protected string mTi;

        public VText(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Chains to the one-argument constructor first and then records the given ODX tag on the
        /// element.
        /// </summary>
        public VText(VOdxElement iParent, VOdxTagEnum iOdxTag)
            : this(iParent)
        {
            SetOdxTag(iOdxTag);
        }

        public VText Clone(VOdxElement iParent) { return (VText)CloneTo(iParent); }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        public string GetTi() { return mTi; }
        public void SetTi(string iTi) { mTi = iTi; }
        /// <summary>
        /// Sets the value back to null, the same state as a text whose Ti was never set.
        /// </summary>
        public void ResetTi() { mTi = null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitText(this); }
    }
}
