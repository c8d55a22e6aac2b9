using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Difference of two DiagLayer collections; the element differences live in mProperties under
    /// the key "DiagLayerCollection", shared by the property and the constructor.
    /// </summary>
    public class DiagLayerCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Data structure to manage array of element differences
        /// belonging to DiagLayer
        /// </summary>
        public DiffList<OdxElementDiff> DiagLayer
        {
            get
            {
                IDiffElement element = null;

                // Returns null when the storage is missing, the key is absent, or the stored value
                // is not a DiffList of OdxElementDiff.
                if (mProperties != null)
                {
                    // try to get element from internal storage
                    mProperties.TryGetValue("DiagLayerCollection", out element);
                }

                /// mDiagLayer may be null
                return element as DiffList<OdxElementDiff>;
            }

            set
            {
                // A null value is stored as it is, so the getter returns null afterwards.
                this.mProperties["DiagLayerCollection"] = value;
            }
        }

        
        
        /// <summary>
        /// Left DiagLayer 
        /// </summary>
        public Vector.ODXToolset.ODX201Model.VDiagLayerCollection Left
        {
            get { return mLeft as Vector.ODXToolset.ODX201Model.VDiagLayerCollection; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right DiagLayer 
        /// </summary>
        public Vector.ODXToolset.ODX201Model.VDiagLayerCollection Right
        {
            get { return mRight as Vector.ODXToolset.ODX201Model.VDiagLayerCollection; }
            set { mRight = value; }
        }

        /// <summary>
        /// Instantiate <code>DiffElement</code> object to store difference of
        /// <code>ODXElements</code> objects
        /// </summary>
        /// <param name="left">Left ODX element to be compare</param>
        /// <param name="right">Right ODX element to be compare</param>
        /// <param name="result">check the result of differences</param>
        public DiagLayerCollectionDiff(Vector.ODXToolset.ODX201Model.VDiagLayerCollection left, Vector.ODXToolset.ODX201Model.VDiagLayerCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;

            // Capacity follows the longer side because an element may exist on one side only; 2
            // left and 4 right items give 4, two null sides give 0.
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
            // Created in every case, so the list is only null when the setter replaced it.
            mProperties["DiagLayerCollection"] = new DiffList<OdxElementDiff>(count);
        }

        /// <summary>
        /// Accept delegate function to work with difference model
        /// </summary>
        /// <param name="visitor">Encapsulate difference algorithm</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerCollection(this);
        }


        public override void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor)
        {
            // Added elements exist only on the right, so visitors of the original model receive
            // Right; all other results, Unknown included, receive Left, which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerCollection(Right);
            }
            else
            {
                visitor.VisitDiagLayerCollection(Left);
            }
            
        }

        /// <summary>
        /// Instantiate <code>DiffElement</code> object to store difference of
        /// <code>ODXElements</code> objects
        /// </summary>
        /// <param name="left">Left ODX element to be compare</param>
        /// <param name="right">Right ODX element to be compare</param>
        public DiagLayerCollectionDiff(Vector.ODXToolset.ODX201Model.VDiagLayerCollection left, Vector.ODXToolset.ODX201Model.VDiagLayerCollection right) : this(left, right, DiffResult.Unknown) { }

        /// <summary>
        /// Parameterless constructor; both sides null, empty list of capacity 0.
        /// </summary>
        private DiagLayerCollectionDiff() : this(null, null, DiffResult.Unknown) { }

        

    }
}
