/*
 * Captures the comparison of two VNotInheritedDopCollection objects. The base class keeps left,
 * right and the DiffResult, and the constructor adds an empty DiffList<OdxElementDiff> under
 * "NotInheritedDopCollection" in mProperties, sized from the larger input. The getter and setter
 * of NotInheritedDop read and replace that same entry, and the Accept overloads dispatch to the
 * matching Visit method.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    #region Automatically Generated 
    public class NotInheritedDopCollectionDiff
        : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> NotInheritedDop
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("NotInheritedDopCollection", out value);
                }
                return value as DiffList<OdxElementDiff>;
            }

            set
            {
                // Any value assigned here, including null, replaces the entry; a later read then
                // returns that value.
                mProperties["NotInheritedDopCollection"] = value;
            }
        }
        public new VNotInheritedDopCollection Left
        {
            get
            {
                return mLeft as VNotInheritedDopCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public new VNotInheritedDopCollection Right
        {
            get
            {
                // Typed view of the shared mRight field; the as-cast returns null for any other
                // stored type.
                return mRight as VNotInheritedDopCollection;
            }
            set
            {
                mRight = value;
            }
        }
        public NotInheritedDopCollectionDiff(VNotInheritedDopCollection left, VNotInheritedDopCollection right, DiffResult result)
            : base(left, right, result)
        {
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
                // Only the right side exists here, so its count alone sets the capacity, e.g. 3
                // gives 3.
                capacity = right.Count();
            }
            this.mProperties["NotInheritedDopCollection"] = new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedDopCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // With an Added result the Right collection is passed; otherwise Left is passed, which
            // may be null.
            if (Result == DiffResult.Added)
                visitor.VisitNotInheritedDopCollection(Right);
            else
                visitor.VisitNotInheritedDopCollection(Left);
        }
        public NotInheritedDopCollectionDiff(VNotInheritedDopCollection left, VNotInheritedDopCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        private NotInheritedDopCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    #endregion
}
