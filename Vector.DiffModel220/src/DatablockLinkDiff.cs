/*
 * Compares two VDatablockLink elements and keeps the link comparison and a datablock comparison as
 * two separate entries of the inherited mProperties map. Unlike the qualified diffs, it derives
 * from OdxElementDiff. The typed Left and Right views and the two Accept overloads follow the same
 * pattern as the other element diffs.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class DatablockLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out diffElement);
                }
                // The interface cast accepts any stored element that implements ILinkDiff,
                // whatever its concrete class.
                return diffElement as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }
        
        /// <summary>
        /// Stored under its own key and independent of Link; setting one does not set the other.
        /// </summary>
        public DatablockDiff Datablock
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Datablock", out diffElement);
                }
                return diffElement as DatablockDiff;
            }
            set
            {
                mProperties["Datablock"] = value;
            }
        }
        
        /// <summary>
        /// Callers typed as DatablockLinkDiff get this VDatablockLink view. Reads and writes still
        /// go through the shared mLeft field.
        /// </summary>
        public new VDatablockLink Left
        {
            get
            {
                return mLeft as VDatablockLink;
            }
            set
            {
                mLeft = value;
            }
        }
        
        public new VDatablockLink Right
        {
            get
            {
                return mRight as VDatablockLink;
            }
            set
            {
                mRight = value;
            }
        }
        
        public DatablockLinkDiff(VDatablockLink left, VDatablockLink right, DiffResult result) : base(left, right, result)
        {
        }
        
        public DatablockLinkDiff(VDatablockLink left, VDatablockLink right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        private DatablockLinkDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDatablockLink(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added links exist only on the right; all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDatablockLink(Right);
            }
            else
            {
                visitor.VisitDatablockLink(Left);
            }
        }
    }
}
