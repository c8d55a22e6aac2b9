/*
 * Holds description text together with an optional TI string, and offers a typed Clone that places
 * a copy under a given parent.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for ODX description elements.
    /// </summary>
    public class VDescription : VOdxElement
    {
        protected string mContent;
        protected string mTi;

        public VDescription(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Casts the result of CloneTo back to VDescription. The cast relies on CloneTo returning
        /// an object of this same type.
        /// </summary>
        public VDescription Clone(VOdxElement iParent) { return (VDescription)CloneTo(iParent); }

        public string GetContent() { return mContent; }
        public void SetContent(string iContent) { mContent = iContent; }

        public string GetTi() { return mTi; }
        public void SetTi(string iTi) { mTi = iTi; }
        /// <summary>
        /// Sets the TI back to null. The content has no reset and keeps whatever was last set.
        /// </summary>
        public void ResetTi() { mTi = null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDescription(this); }
    }
}
