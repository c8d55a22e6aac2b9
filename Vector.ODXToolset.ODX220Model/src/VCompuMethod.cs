/*
 * Bundles the two directions of a computation method, internal-to-physical and
 * physical-to-internal, each as an optional child, and declares the categories a method can have.
 * Cloning passes both children through CloneChild after the base step.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPU-METHOD.
    /// </summary>
    public class VCompuMethod : VOdxElement
    {
        /// <summary>
        /// Category of a computation method.
        /// </summary>
        public enum VCompuCategory
        {
            CC_Identical,
            CC_Linear,
            CC_ScaleLinear,
            CC_Texttable,
            CC_Compucode,
            CC_TabIntp,
            CC_RatFunc,
            CC_ScaleRatFunc,
            /// <summary>
            /// This sentinel follows the eight categories. Enum values count from 0, so its value
            /// is 8, the number of real categories, and any value below it is a real category.
            /// </summary>
            endCompuCategory
        }

        protected VCompuInternalToPhys mCompuInternalToPhys;
        protected VCompuPhysToInternal mCompuPhysToInternal;

        public VCompuMethod(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// There are no Has methods here, so a null return from either getter means that direction
        /// is absent.
        /// </summary>
        public VCompuInternalToPhys GetCompuInternalToPhys() { return mCompuInternalToPhys; }
        public void SetCompuInternalToPhys(VCompuInternalToPhys iCompuInternalToPhys) { mCompuInternalToPhys = iCompuInternalToPhys; }

        public VCompuPhysToInternal GetCompuPhysToInternal() { return mCompuPhysToInternal; }
        public void SetCompuPhysToInternal(VCompuPhysToInternal iCompuPhysToInternal) { mCompuPhysToInternal = iCompuPhysToInternal; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompuMethod(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompuInternalToPhys = CloneChild(mCompuInternalToPhys);
            mCompuPhysToInternal = CloneChild(mCompuPhysToInternal);
        }
    }
}
