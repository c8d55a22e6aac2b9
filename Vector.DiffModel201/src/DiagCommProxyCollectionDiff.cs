using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Difference of two DiagCommProxy collections; the element differences live in mProperties
    /// under the key "DiagCommProxyCollection", which the property and the constructor must both
    /// use.
    /// </summary>
    public class DiagCommProxyCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// Data structure to manage array of element differences
        /// belonging to DiagCommProxy
        /// </summary>
        public DiffList<IDiffElement> DiagCommProxy
        {
            get
            {
                IDiffElement element = null;

                // Returns null when the storage is missing, the key is absent, or the stored value
                // is not a DiffList of IDiffElement.
                if (mProperties != null)
                {
                    // try to get element from internal storage
                    mProperties.TryGetValue("DiagCommProxyCollection", out element);
                }

                /// mDiagCommProxy may be null
                return element as DiffList<IDiffElement>;
            }

            set
            {
                // Stores the value even when null, so the getter then returns null rather than the
                // list made by the constructor.
                this.mProperties["DiagCommProxyCollection"] = value;
            }
        }

        
        /// <summary>
        /// Left DiagCommProxy 
        /// </summary>
        public Vector.ODXToolset.ODX201Model.VDiagCommProxyCollection Left
        {
            get { return mLeft as Vector.ODXToolset.ODX201Model.VDiagCommProxyCollection; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right DiagCommProxy 
        /// </summary>
        public Vector.ODXToolset.ODX201Model.VDiagCommProxyCollection Right
        {
            get { return mRight as Vector.ODXToolset.ODX201Model.VDiagCommProxyCollection; }
            set { mRight = value; }
        }

        /// <summary>
        /// Instantiate <code>DiffElement</code> object to store difference of
        /// <code>ODXElements</code> objects
        /// </summary>
        /// <param name="left">Left ODX element to be compare</param>
        /// <param name="right">Right ODX element to be compare</param>
        /// <param name="result">check the result of differences</param>
        public DiagCommProxyCollectionDiff(Vector.ODXToolset.ODX201Model.VDiagCommProxyCollection left, Vector.ODXToolset.ODX201Model.VDiagCommProxyCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;

            // The list gets room for the longer side, since each position may hold an element
            // present on only one side; for 3 left and 5 right items the capacity is 5, and with
            // both sides null it is 0.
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
            // The list is always created here, so after construction the getter only returns null
            // if the setter replaced it.
            mProperties["DiagCommProxyCollection"] = new DiffList<IDiffElement>(count);
        }

        /// <summary>
        /// Accept delegate function to work with difference model
        /// </summary>
        /// <param name="visitor">Encapsulate difference algorithm</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagCommProxyCollection(this);
        }


        public override void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor)
        {
            // An added element has no left original, so visitors of the original model get the
            // right side; every other result, including Unknown, uses the left side, which may be
            // null for such a result.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagCommProxyCollection(Right);
            }
            else
            {
                visitor.VisitDiagCommProxyCollection(Left);
            }
            
        }

        /// <summary>
        /// Instantiate <code>DiffElement</code> object to store difference of
        /// <code>ODXElements</code> objects
        /// </summary>
        /// <param name="left">Left ODX element to be compare</param>
        /// <param name="right">Right ODX element to be compare</param>
        public DiagCommProxyCollectionDiff(Vector.ODXToolset.ODX201Model.VDiagCommProxyCollection left, Vector.ODXToolset.ODX201Model.VDiagCommProxyCollection right) : this(left, right, DiffResult.Unknown) { }

        /// <summary>
        /// Parameterless constructor with both sides null and an empty list of capacity 0.
        /// </summary>
        private DiagCommProxyCollectionDiff() : this(null, null, DiffResult.Unknown) { }

    }
}
