/*
 * Stores the outcome of comparing two VNotInheritedGlobalNegResponseCollection instances, with a
 * per-element DiffList<OdxElementDiff> kept in mProperties under
 * "NotInheritedGlobalNegResponseCollection". Construction fixes the list size from the input
 * counts before any entries are present. The NotInheritedGlobalNegResponse property and the
 * constructor all go through that one key, so the same key string must be used in the constructor,
 * getter and setter.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    #region Automatically Generated 
    public class NotInheritedGlobalNegResponseCollectionDiff
        : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> NotInheritedGlobalNegResponse
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    // The key string must match the one written by the constructor and the setter,
                    // or the getter returns null.
                    mProperties.TryGetValue("NotInheritedGlobalNegResponseCollection", out value);
                }
                return value as DiffList<OdxElementDiff>;
            }

            set
            {
                mProperties["NotInheritedGlobalNegResponseCollection"] = value;
            }
        }
        public new VNotInheritedGlobalNegResponseCollection Left
        {
            get
            {
                // Null if mLeft is not a VNotInheritedGlobalNegResponseCollection, e.g. when the
                // private constructor passed null.
                return mLeft as VNotInheritedGlobalNegResponseCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public new VNotInheritedGlobalNegResponseCollection Right
        {
            get
            {
                return mRight as VNotInheritedGlobalNegResponseCollection;
            }
            set
            {
                mRight = value;
            }
        }
        public NotInheritedGlobalNegResponseCollectionDiff(VNotInheritedGlobalNegResponseCollection left, VNotInheritedGlobalNegResponseCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Capacity starts at 0 so that a diff built with no collections gets an empty list.
            int capacity = 0;
            if (left != null)
            {
                if (right != null)
                {
                    capacity = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    capacity = left.Count();
                }
            }
            else if (right != null)
            {
                capacity = right.Count();
            }
            this.mProperties["NotInheritedGlobalNegResponseCollection"] = new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The diff-model visitor receives this node itself, not either of the compared
            // collections.
            visitor.VisitNotInheritedGlobalNegResponseCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
                visitor.VisitNotInheritedGlobalNegResponseCollection(Right);
            else
                visitor.VisitNotInheritedGlobalNegResponseCollection(Left);
        }
        /// <summary>
        /// Convenience form that passes DiffResult.Unknown as the result.
        /// </summary>
        public NotInheritedGlobalNegResponseCollectionDiff(VNotInheritedGlobalNegResponseCollection left, VNotInheritedGlobalNegResponseCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Creates a diff with both sides null, an Unknown result and an empty list.
        /// </summary>
        private NotInheritedGlobalNegResponseCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    #endregion
}
