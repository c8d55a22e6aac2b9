using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Difference of two DiagLayerLink collections; the element differences are kept in mProperties
    /// under the key "DiagLayerLinkCollection", used by both property and constructor.
    /// </summary>
    public class DiagLayerLinkCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// Data structure to manage array of element differences
        /// belonging to DiagLayerLink
        /// </summary>
        public DiffList<OdxElementDiff> DiagLayerLink
        {
            get
            {
                IDiffElement element = null;

                // Gives null when the storage is missing, the key is absent, or the stored value
                // is not a DiffList of OdxElementDiff.
                if (mProperties != null)
                {
                    // try to get element from internal storage
                    mProperties.TryGetValue("DiagLayerLinkCollection", out element);
                }

                /// mDiagLayerLink may be null
                return element as DiffList<OdxElementDiff>;
            }

            set
            {
                // Null is stored as given, so the getter then returns null.
                this.mProperties["DiagLayerLinkCollection"] = value;
            }
        }

        
        
        /// <summary>
        /// Left DiagLayerLink 
        /// </summary>
        public Vector.ODXToolset.ODX201Model.VDiagLayerLinkCollection Left
        {
            get { return mLeft as Vector.ODXToolset.ODX201Model.VDiagLayerLinkCollection; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right DiagLayerLink 
        /// </summary>
        public Vector.ODXToolset.ODX201Model.VDiagLayerLinkCollection Right
        {
            get { return mRight as Vector.ODXToolset.ODX201Model.VDiagLayerLinkCollection; }
            set { mRight = value; }
        }

        /// <summary>
        /// Instantiate <code>DiffElement</code> object to store difference of
        /// <code>ODXElements</code> objects
        /// </summary>
        /// <param name="left">Left ODX element to be compare</param>
        /// <param name="right">Right ODX element to be compare</param>
        /// <param name="result">check the result of differences</param>
        public DiagLayerLinkCollectionDiff(Vector.ODXToolset.ODX201Model.VDiagLayerLinkCollection left, Vector.ODXToolset.ODX201Model.VDiagLayerLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;

            // Capacity matches the longer side because a link may appear on one side only; 4 left
            // and 0 right items give 4, two null sides give 0.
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
            // Always created here, so the getter returns null only after the setter replaced the
            // list.
            mProperties["DiagLayerLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        /// <summary>
        /// Accept delegate function to work with difference model
        /// </summary>
        /// <param name="visitor">Encapsulate difference algorithm</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagLayerLinkCollection(this);
        }


        public override void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor)
        {
            // Added elements have no left original, so Right goes to the visitor; every other
            // result, Unknown included, passes Left, which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagLayerLinkCollection(Right);
            }
            else
            {
                visitor.VisitDiagLayerLinkCollection(Left);
            }
            
        }

        /// <summary>
        /// Instantiate <code>DiffElement</code> object to store difference of
        /// <code>ODXElements</code> objects
        /// </summary>
        /// <param name="left">Left ODX element to be compare</param>
        /// <param name="right">Right ODX element to be compare</param>
        public DiagLayerLinkCollectionDiff(Vector.ODXToolset.ODX201Model.VDiagLayerLinkCollection left, Vector.ODXToolset.ODX201Model.VDiagLayerLinkCollection right) : this(left, right, DiffResult.Unknown) { }

        /// <summary>
        /// Parameterless constructor with null sides and an empty list of capacity 0.
        /// </summary>
        private DiagLayerLinkCollectionDiff() : this(null, null, DiffResult.Unknown) { }

    }
}
