/*
 * Software variable element with an optional origin string. The origin counts as present whenever
 * it isn't null, so an empty string reads as present; ResetOrigin sets it back to null.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SW-VARIABLE.
    /// </summary>
    public class VSwVariable : VQualified
    {
        protected string mOrigin;

        public VSwVariable(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetOrigin() { return mOrigin; }
        public void SetOrigin(string iOrigin) { mOrigin = iOrigin; }
        public bool HasOrigin() { return mOrigin != null; }
        public void ResetOrigin() { mOrigin = null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSwVariable(this); }
    }
}
