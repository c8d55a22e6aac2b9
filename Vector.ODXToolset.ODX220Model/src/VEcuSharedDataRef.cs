/*
 * A parent reference kind that adds no fields to VParentRef and only routes visitors to
 * VisitEcuSharedDataRef.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ECU-SHARED-DATA-REF.
    /// </summary>
    public class VEcuSharedDataRef : VParentRef
    {
        public VEcuSharedDataRef(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuSharedDataRef(this); }
    }
}
