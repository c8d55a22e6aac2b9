using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Difference of two DiagLayerContainer collections; the element differences are held in
    /// mProperties under the key "DiagLayerContainerCollection", which property and constructor
    /// must agree on.
    /// </summary>
    public class DiagLayerContainerCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// Data structure to manage array of element differences
        /// belonging to DiagLayerContainer
        /// </summary>
        public DiffList<OdxElementDiff> DiagLayerContainer
        {
            get
            {
                IDiffElement element = null;

                // Yields null if the storage is missing, the key is absent, or the stored value is
                // not a DiffList of OdxElementDiff.
                if (mProperties != null)
                {
                    // try to get element from internal storage
                    mProperties.TryGetValue("DiagLayerContainerCollection", out element);
                }

                /// mDiagLayerContainer may be null
                return element as DiffList<OdxElementDiff>;
            }

            set
            {
                // Null is stored unchanged, making the getter return null afterwards instead of
                // the constructed list.
                this.mProperties["DiagLayerContainerCollection"] = value;
            }
        }

        
        /// <summary>
        /// Left DiagLayerContainer 
        /// </summary>
        public Vector.ODXToolset.ODX201Model.VDiagLayerContainerCollection Left
        {
            get { return mLeft as Vector.ODXToolset.ODX201Model.VDiagLayerContainerCollection; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right DiagLayerContainer 
        /// </summary>
        public Vector.ODXToolset.ODX201Model.VDiagLayerContainerCollection Right
        {
            get { return mRight as Vector.ODXToolset.ODX201Model.VDiagLayerContainerCollection; }
            set { mRight = value; }
        }

        /// <summary>
        /// Instantiate <code>DiffElement</code> object to store difference of
        /// <code>ODXElements</code> objects
        /// </summary>
        /// <param name="left">Left ODX element to be compare</param>
        /// <param name="right">Right ODX element to be compare</param>
        /// <param name="result">check the result of differences</param>
        public DiagLayerContainerCollectionDiff(Vector.ODXToolset.ODX201Model.VDiagLayerContainerCollection left, Vector.ODXToolset.ODX201Model.VDiagLayerContainerCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;

            // The list is sized to the longer side since entries may come from only one side; 6
            // left and 1 right items give capacity 6, no sides give 0.
            if (left != null)
            {
                if (right != null)
                {
                    count = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    count = left.Count();
                }
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Always created, so a null from the getter means the setter replaced the list.
            mProperties["DiagLayerContainerCollection"] = new DiffList<OdxElementDiff>(count);
        }

        /// <summary>
        /// Accept delegate function to work with difference model
        /// </summary>
        /// <param name="visitor">Encapsulate difference algorithm</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerContainerCollection(this);
        }


        public override void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor)
        {
            // An added element has only a right original, so Right is visited; any other result,
            // Unknown included, visits Left, which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerContainerCollection(Right);
            }
            else
            {
                visitor.VisitDiagLayerContainerCollection(Left);
            }
            
        }

        /// <summary>
        /// Instantiate <code>DiffElement</code> object to store difference of
        /// <code>ODXElements</code> objects
        /// </summary>
        /// <param name="left">Left ODX element to be compare</param>
        /// <param name="right">Right ODX element to be compare</param>
        public DiagLayerContainerCollectionDiff(Vector.ODXToolset.ODX201Model.VDiagLayerContainerCollection left, Vector.ODXToolset.ODX201Model.VDiagLayerContainerCollection right) : this(left, right, DiffResult.Unknown) { }

        /// <summary>
        /// Parameterless constructor that leaves both sides null and an empty list of capacity 0.
        /// </summary>
        private DiagLayerContainerCollectionDiff() : this(null, null, DiffResult.Unknown) { }

    }
}
