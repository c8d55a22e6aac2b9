#pragma warning disable 1591

namespace Vector.DiffModel220 {
    using Vector.ODXToolset.ODX220Model;


    /// <summary>
    /// A diff of <see cref="VGroupMemberCollection"/>.
    /// </summary>
    /// <seealso cref="VGroupMemberCollection"/>
    public class GroupMemberCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Property (method) of the element are defined here.
        /// </summary>
        public DiffList<OdxElementDiff> GroupMember
        {
            get
            {
                // Returns null when the property map is null, when the key is absent, or when the
                // stored value is not a DiffList of OdxElementDiff.
                IDiffElement property = null;
                if (null != mProperties)
                    mProperties.TryGetValue("GroupMemberCollection", out property);
                return property as DiffList<OdxElementDiff>;
            }

            set
            {
                // This writes without a null check on mProperties, unlike the getter. Assigning
                // null leaves the key present, so the getter then returns null.
                this.mProperties["GroupMemberCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the left value of the diff.
        /// </summary>
        public new VGroupMemberCollection Left
        {
            // The new modifier hides the base Left; the cast yields null if the stored value is
            // another type.
            get { return mLeft as VGroupMemberCollection; }
            set { this.mLeft = value; }
        }

        /// <summary>
        /// Gets or sets the right value of the diff.
        /// </summary>
        public new VGroupMemberCollection Right
        {
            // This gives the same typed view of mRight as Left gives of mLeft; it yields null when
            // the stored value is not of this type.
            get { return mRight as VGroupMemberCollection; }
            set { this.mRight = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupMemberCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        /// <param name="result">The compare result.</param>
        public GroupMemberCollectionDiff(VGroupMemberCollection left, VGroupMemberCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (null != left)
            {
                if (null != right)
                {
                    // Both sides exist, so the list is sized by the larger one so that every
                    // position on either side can be paired. For example, left 3 and right 5 gives
                    // 5.
                    count = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    // Only the left side exists, so its own count is used.
                    count = left.Count();
                }
            }
            else if (null != right)
            {
                // Only the right side exists. If both sides are null, count stays 0 and the list
                // starts empty.
                count = right.Count();
            }

            // The key must match the one used by the GroupMember getter and setter, or the getter
            // returns null.
            mProperties["GroupMemberCollection"] = new DiffList<OdxElementDiff>(count);
        }

        /// <summary>
        /// An extended visitor function for diff model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor diff model.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitGroupMemberCollection(this);
        }

        /// <summary>
        /// An extended visitor function for ODX220 model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor ODX220 model.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added collection exists only on the right side, so the visitor gets Right. Every
            // other result, including Unknown, goes to Left. If Left is null for such a result,
            // the visitor receives null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitGroupMemberCollection(this.Right);
            }
            else
            {
                visitor.VisitGroupMemberCollection(this.Left);                
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupMemberCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        public GroupMemberCollectionDiff(VGroupMemberCollection left, VGroupMemberCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// With no arguments this gives a diff with both sides null, result Unknown and an empty
        /// member list.
        /// </summary>
        private GroupMemberCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }


    /// <summary>
    /// A diff of <see cref="VHierarchyElementLinkCollection"/>.
    /// </summary>
    /// <seealso cref="VHierarchyElementLinkCollection"/>
    public class HierarchyElementLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Property (method) of the element are defined here.
        /// </summary>
        public DiffList<OdxElementDiff> HierarchyElementLink
        {
            get
            {
                IDiffElement property = null;
                // Null map, missing key or a value of another type all make the getter return
                // null.
                if (null != mProperties)
                    mProperties.TryGetValue("HierarchyElementLinkCollection", out property);
                return property as DiffList<OdxElementDiff>;
            }

            set
            {
                // There is no null guard here, while the getter has one.
                this.mProperties["HierarchyElementLinkCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the left value of the diff.
        /// </summary>
        public new VHierarchyElementLinkCollection Left
        {
            // This hides the base Left; a stored value of another type reads as null.
            get { return mLeft as VHierarchyElementLinkCollection; }
            set { this.mLeft = value; }
        }

        /// <summary>
        /// Gets or sets the right value of the diff.
        /// </summary>
        public new VHierarchyElementLinkCollection Right
        {
            get { return mRight as VHierarchyElementLinkCollection; }
            set { this.mRight = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchyElementLinkCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        /// <param name="result">The compare result.</param>
        public HierarchyElementLinkCollectionDiff(VHierarchyElementLinkCollection left, VHierarchyElementLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (null != left)
            {
                if (null != right)
                {
                    // With both sides present the larger count wins. For example, left 4 and right
                    // 2 gives 4.
                    count = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else if (null != right)
            {
                // Right only. Both sides null leave count at 0.
                count = right.Count();
            }

            // This key is shared with the HierarchyElementLink accessors and must stay identical
            // to them.
            mProperties["HierarchyElementLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        /// <summary>
        /// An extended visitor function for diff model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor diff model.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitHierarchyElementLinkCollection(this);
        }

        /// <summary>
        /// An extended visitor function for ODX220 model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor ODX220 model.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added uses Right because no left collection exists. All other results visit Left,
            // which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitHierarchyElementLinkCollection(this.Right);
            }
            else
            {
                visitor.VisitHierarchyElementLinkCollection(this.Left);                
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchyElementLinkCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        public HierarchyElementLinkCollectionDiff(VHierarchyElementLinkCollection left, VHierarchyElementLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// This builds an empty diff: both sides null, result Unknown, list size 0.
        /// </summary>
        private HierarchyElementLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }


    /// <summary>
    /// A diff of <see cref="VIdentDescCollection"/>.
    /// </summary>
    /// <seealso cref="VIdentDescCollection"/>
    public class IdentDescCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Property (method) of the element are defined here.
        /// </summary>
        public DiffList<OdxElementDiff> IdentDesc
        {
            get
            {
                IDiffElement property = null;
                // Yields null for a null map, an absent key, or a value that is not a DiffList of
                // OdxElementDiff.
                if (null != mProperties)
                    mProperties.TryGetValue("IdentDescCollection", out property);
                return property as DiffList<OdxElementDiff>;
            }

            set
            {
                // The write has no null check on mProperties, unlike the read.
                this.mProperties["IdentDescCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the left value of the diff.
        /// </summary>
        public new VIdentDescCollection Left
        {
            get { return mLeft as VIdentDescCollection; }
            set { this.mLeft = value; }
        }

        /// <summary>
        /// Gets or sets the right value of the diff.
        /// </summary>
        public new VIdentDescCollection Right
        {
            get { return mRight as VIdentDescCollection; }
            set { this.mRight = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentDescCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        /// <param name="result">The compare result.</param>
        public IdentDescCollectionDiff(VIdentDescCollection left, VIdentDescCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (null != left)
            {
                if (null != right)
                {
                    // Sized by the larger collection. For example, left 0 and right 7 gives 7.
                    count = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else if (null != right)
            {
                // Right only; if neither side exists, count remains 0.
                count = right.Count();
            }

            // The getter and setter of IdentDesc rely on this exact key.
            mProperties["IdentDescCollection"] = new DiffList<OdxElementDiff>(count);
        }

        /// <summary>
        /// An extended visitor function for diff model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor diff model.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitIdentDescCollection(this);
        }

        /// <summary>
        /// An extended visitor function for ODX220 model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor ODX220 model.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added reads from Right, since the left side is absent. Every other result reads Left
            // and may pass null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitIdentDescCollection(this.Right);
            }
            else
            {
                visitor.VisitIdentDescCollection(this.Left);                
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentDescCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        public IdentDescCollectionDiff(VIdentDescCollection left, VIdentDescCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Equivalent to passing two null collections with result Unknown.
        /// </summary>
        private IdentDescCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }


    /// <summary>
    /// A diff of <see cref="VIdentValueCollection"/>.
    /// </summary>
    /// <seealso cref="VIdentValueCollection"/>
    public class IdentValueCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Property (method) of the element are defined here.
        /// </summary>
        public DiffList<OdxElementDiff> IdentValue
        {
            get
            {
                IDiffElement property = null;
                // Returns null if the map is null, the key is missing, or the value has a
                // different type.
                if (null != mProperties)
                    mProperties.TryGetValue("IdentValueCollection", out property);
                return property as DiffList<OdxElementDiff>;
            }

            set
            {
                // Unguarded write: mProperties must be non-null here.
                this.mProperties["IdentValueCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the left value of the diff.
        /// </summary>
        public new VIdentValueCollection Left
        {
            get { return mLeft as VIdentValueCollection; }
            set { this.mLeft = value; }
        }

        /// <summary>
        /// Gets or sets the right value of the diff.
        /// </summary>
        public new VIdentValueCollection Right
        {
            get { return mRight as VIdentValueCollection; }
            set { this.mRight = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentValueCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        /// <param name="result">The compare result.</param>
        public IdentValueCollectionDiff(VIdentValueCollection left, VIdentValueCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (null != left)
            {
                if (null != right)
                {
                    // Takes the larger count. For example, left 6 and right 6 gives 6.
                    count = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else if (null != right)
            {
                // Right only. Both null keep count at 0.
                count = right.Count();
            }

            // This key must match the IdentValue accessors exactly.
            mProperties["IdentValueCollection"] = new DiffList<OdxElementDiff>(count);
        }

        /// <summary>
        /// An extended visitor function for diff model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor diff model.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitIdentValueCollection(this);
        }

        /// <summary>
        /// An extended visitor function for ODX220 model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor ODX220 model.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added diffs visit Right; all other results visit Left, which can be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitIdentValueCollection(this.Right);
            }
            else
            {
                visitor.VisitIdentValueCollection(this.Left);                
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentValueCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        public IdentValueCollectionDiff(VIdentValueCollection left, VIdentValueCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Gives both sides null, result Unknown and an empty list.
        /// </summary>
        private IdentValueCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }


    /// <summary>
    /// A diff of <see cref="VInfoComponentCollection"/>.
    /// </summary>
    /// <seealso cref="VInfoComponentCollection"/>
    public class InfoComponentCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Property (method) of the element are defined here.
        /// </summary>
        public DiffList<OdxElementDiff> InfoComponent
        {
            get
            {
                IDiffElement property = null;
                // Null map, absent key or a mismatched type all give null.
                if (null != mProperties)
                    mProperties.TryGetValue("InfoComponentCollection", out property);
                return property as DiffList<OdxElementDiff>;
            }

            set
            {
                // Writes without the null check that the getter performs.
                this.mProperties["InfoComponentCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the left value of the diff.
        /// </summary>
        public new VInfoComponentCollection Left
        {
            get { return mLeft as VInfoComponentCollection; }
            set { this.mLeft = value; }
        }

        /// <summary>
        /// Gets or sets the right value of the diff.
        /// </summary>
        public new VInfoComponentCollection Right
        {
            get { return mRight as VInfoComponentCollection; }
            set { this.mRight = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoComponentCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        /// <param name="result">The compare result.</param>
        public InfoComponentCollectionDiff(VInfoComponentCollection left, VInfoComponentCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (null != left)
            {
                if (null != right)
                {
                    // The larger count covers every index on either side. For example, left 2 and
                    // right 9 gives 9.
                    count = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else if (null != right)
            {
                // Right only; both null leave 0.
                count = right.Count();
            }

            // The InfoComponent getter and setter use this same key.
            mProperties["InfoComponentCollection"] = new DiffList<OdxElementDiff>(count);
        }

        /// <summary>
        /// An extended visitor function for diff model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor diff model.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInfoComponentCollection(this);
        }

        /// <summary>
        /// An extended visitor function for ODX220 model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor ODX220 model.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is used only for Added; any other result uses Left, possibly null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInfoComponentCollection(this.Right);
            }
            else
            {
                visitor.VisitInfoComponentCollection(this.Left);                
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoComponentCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        public InfoComponentCollectionDiff(VInfoComponentCollection left, VInfoComponentCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null, result Unknown, list size 0.
        /// </summary>
        private InfoComponentCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }


    /// <summary>
    /// A diff of <see cref="VInfoComponentLinkCollection"/>.
    /// </summary>
    /// <seealso cref="VInfoComponentLinkCollection"/>
    public class InfoComponentLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Property (method) of the element are defined here.
        /// </summary>
        public DiffList<OdxElementDiff> InfoComponentLink
        {
            get
            {
                IDiffElement property = null;
                // Null is returned for a null map, a missing key or a wrong value type.
                if (null != mProperties)
                    mProperties.TryGetValue("InfoComponentLinkCollection", out property);
                return property as DiffList<OdxElementDiff>;
            }

            set
            {
                // There is no null guard on mProperties here.
                this.mProperties["InfoComponentLinkCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the left value of the diff.
        /// </summary>
        public new VInfoComponentLinkCollection Left
        {
            get { return mLeft as VInfoComponentLinkCollection; }
            set { this.mLeft = value; }
        }

        /// <summary>
        /// Gets or sets the right value of the diff.
        /// </summary>
        public new VInfoComponentLinkCollection Right
        {
            get { return mRight as VInfoComponentLinkCollection; }
            set { this.mRight = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoComponentLinkCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        /// <param name="result">The compare result.</param>
        public InfoComponentLinkCollectionDiff(VInfoComponentLinkCollection left, VInfoComponentLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (null != left)
            {
                if (null != right)
                {
                    // The larger count wins. For example, left 5 and right 1 gives 5.
                    count = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else if (null != right)
            {
                // Right only; both null give 0.
                count = right.Count();
            }

            // This key is shared with the InfoComponentLink accessors.
            mProperties["InfoComponentLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        /// <summary>
        /// An extended visitor function for diff model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor diff model.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInfoComponentLinkCollection(this);
        }

        /// <summary>
        /// An extended visitor function for ODX220 model.
        /// </summary>
        /// <param name="visitor">The visitor want to visitor ODX220 model.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right; all other results visit Left, which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInfoComponentLinkCollection(this.Right);
            }
            else
            {
                visitor.VisitInfoComponentLinkCollection(this.Left);                
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoComponentLinkCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">The left object which used for compare.</param>
        /// <param name="right">The right object which used for compare.</param>
        public InfoComponentLinkCollectionDiff(VInfoComponentLinkCollection left, VInfoComponentLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null and result Unknown, so the list starts at size 0.
        /// </summary>
        private InfoComponentLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
