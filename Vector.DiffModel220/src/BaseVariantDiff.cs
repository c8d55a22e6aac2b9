using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff element for <see cref="VBaseVariant"/>
    /// </summary>
    public class BaseVariantDiff : HierarchyElementDiff, IDiffElement
    {
        /// <summary>
        /// Diff element for property <see cref="VBaseVariant.DiagVariableProxyCollection"/>
        /// </summary>
        public DiagVariableProxyCollectionDiff DiagVariableProxyCollection
        {
            // Returns null when mProperties is null, the key is absent, or the entry is not a
            // DiagVariableProxyCollectionDiff.
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagVariableProxyCollection", out diffElement);
                }
                return diffElement as DiagVariableProxyCollectionDiff;
            }
            set
            {
                // mProperties must already exist. A second assignment under the same key takes the
                // place of the first.
                mProperties["DiagVariableProxyCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseVariant.VariableGroupCollection"/>
        /// </summary>
        public VariableGroupCollectionDiff VariableGroupCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("VariableGroupCollection", out diffElement);
                }
                return diffElement as VariableGroupCollectionDiff;
            }
            set
            {
                mProperties["VariableGroupCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseVariant.DynDefinedSpec"/>
        /// </summary>
        public DynDefinedSpecDiff DynDefinedSpec
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DynDefinedSpec", out diffElement);
                }
                return diffElement as DynDefinedSpecDiff;
            }
            set
            {
                mProperties["DynDefinedSpec"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseVariant.BaseVariantPattern"/>
        /// </summary>
        public BaseVariantPatternDiff BaseVariantPattern
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BaseVariantPattern", out diffElement);
                }
                return diffElement as BaseVariantPatternDiff;
            }
            set
            {
                mProperties["BaseVariantPattern"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseVariant.ParentRefCollection"/>
        /// </summary>
        public ParentRefCollectionDiff ParentRefCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ParentRefCollection", out diffElement);
                }
                return diffElement as ParentRefCollectionDiff;
            }
            set
            {
                mProperties["ParentRefCollection"] = value;
            }
        }

        /// <summary>
        /// Left VBaseVariant-element.
        /// </summary>
        public VBaseVariant Left
        {
            // Hides HierarchyElementDiff.Left. Every level shares mLeft, so the typed view a
            // caller gets depends on the static type it holds.
            get { return mLeft as VBaseVariant; }
            set { mLeft = value; }
        }
        /// <summary>
        /// Right VBaseVariant-element.
        /// </summary>
        public VBaseVariant Right
        {
            // Same hiding for Right over mRight.
            get { return mRight as VBaseVariant; }
            set { mRight = value; }
        }
        /// <summary> 
        /// Creates a new BaseVariantDiff.
        /// </summary>
        /// <param name="left"> The left VBaseVariant being compared. </param>
        /// <param name="right"> The right VBaseVariant being compared. </param>
        /// <param name="result"> The semantic DiffResult of the comparison. </param>
        public BaseVariantDiff(VBaseVariant left, VBaseVariant right, DiffResult result)
            : base(left, right, result)
        {
        }
        /// <summary> 
        /// Creates a new BaseVariantDiff.
        /// </summary>
        /// <param name="left"> The left VBaseVariant being compared. </param>
        /// <param name="right"> The right VBaseVariant being compared. </param>
        public BaseVariantDiff(VBaseVariant left, VBaseVariant right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Callable only inside this class; both sides null and the result Unknown.
        /// </summary>
        private BaseVariantDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


        #region IDiffElement Members
        /// <summary>
        /// Apply a OdxDiffModelVisitor to this element.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes the diff itself, so the visitor sees both sides and the result rather than a
            // single element.
            visitor.VisitBaseVariant(this);
        }

        /// <summary>
        /// Apply a VOdxElementVisitor to this element.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right. Every other result, Unknown included, visits Left, which
            // is null if it was never set or is not a VBaseVariant.
            if (Result == DiffResult.Added)
                visitor.VisitBaseVariant(this.Right);
            else
                visitor.VisitBaseVariant(this.Left);
        }
        #endregion
    }
}
