using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff element for <see cref="VHierarchyElement"/>
    /// </summary>
    public abstract class HierarchyElementDiff : DiagLayerDiff, IDiffElement
    {
        /// <summary>
        /// Diff element for property <see cref="VHierarchyElement.ComparamRefCollection"/>
        /// </summary>
        public ComparamRefCollectionDiff ComparamRefCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ComparamRefCollection", out diffElement);
                }
                // Returns null when mProperties is null, the key is absent, or the entry is not a
                // ComparamRefCollectionDiff.
                return diffElement as ComparamRefCollectionDiff;
            }
            set
            {
                mProperties["ComparamRefCollection"] = value;
            }
        }

        /// <summary>
        /// Left VHierarchyElement-element.
        /// </summary>
        public VHierarchyElement Left
        {
            // Hides DiagLayerDiff.Left rather than overriding it. Both read the same mLeft, so a
            // caller holding the object as DiagLayerDiff sees the element typed as VDiagLayer.
            get { return mLeft as VHierarchyElement; }
            set { mLeft = value; }
        }
        /// <summary>
        /// Right VHierarchyElement-element.
        /// </summary>
        public VHierarchyElement Right
        {
            // The same hiding applies to Right over mRight.
            get { return mRight as VHierarchyElement; }
            set { mRight = value; }
        }
        /// <summary> 
        /// Creates a new HierarchyElementDiff.
        /// </summary>
        /// <param name="left"> The left VHierarchyElement being compared. </param>
        /// <param name="right"> The right VHierarchyElement being compared. </param>
        /// <param name="result"> The semantic DiffResult of the comparison. </param>
        public HierarchyElementDiff(VHierarchyElement left, VHierarchyElement right, DiffResult result)
            : base(left, right, result)
        {
        }
        /// <summary> 
        /// Creates a new HierarchyElementDiff.
        /// </summary>
        /// <param name="left"> The left VHierarchyElement being compared. </param>
        /// <param name="right"> The right VHierarchyElement being compared. </param>
        public HierarchyElementDiff(VHierarchyElement left, VHierarchyElement right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Callable only inside this class; both sides null, result Unknown.
        /// </summary>
        private HierarchyElementDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


    }
}
