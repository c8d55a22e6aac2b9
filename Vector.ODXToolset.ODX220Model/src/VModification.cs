/*
 * Holds one MODIFICATION as two free-text strings, change and reason, each null until set. It has
 * no link fields, so CloneChildren is not overridden here.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MODIFICATION.
    /// </summary>
    public class VModification : VOdxElement
    {
        protected string mChange;
        protected string mReason;

        public VModification(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetChange() { return mChange; }
        public void SetChange(string iChange) { mChange = iChange; }

        public string GetReason() { return mReason; }
        public void SetReason(string iReason) { mReason = iReason; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitModification(this); }
    }
}
