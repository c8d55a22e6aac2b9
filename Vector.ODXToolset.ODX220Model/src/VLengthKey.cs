/*
 * Models a positionable LENGTH-KEY parameter that adds one reference to data object properties.
 * The reference is null until set, and it is copied through CloneChild after the base copy.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element LENGTH-KEY.
    /// </summary>
    public class VLengthKey : VPositionableParam
    {
        protected VDataObjectPropLink mDataObjectPropLink;

        public VLengthKey(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDataObjectPropLink GetDataObjectPropLink() { return mDataObjectPropLink; }
        public void SetDataObjectPropLink(VDataObjectPropLink iDataObjectPropLink) { mDataObjectPropLink = iDataObjectPropLink; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLengthKey(this); }

        /// <summary>
        /// Base parameter children first, then the data object property reference.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDataObjectPropLink = CloneChild(mDataObjectPropLink);
        }
    }
}
