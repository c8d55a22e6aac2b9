using System;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Holds the difference between two versions of a base function node collection: both sides, a
    /// result and a list of per-entry differences stored under the key
    /// "BaseFunctionNodeCollection".
    /// </summary>
    public class BaseFunctionNodeCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> BaseFunctionNode
        {
            get
            {
                // Stays null when the property map is missing or has no entry under this key, so
                // callers must handle a null list.
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BaseFunctionNodeCollection", out value);
                }
                // The "as" cast yields null, not an exception, if a different diff element was
                // stored under the key.
                return value as DiffList<OdxElementDiff>;
            }
            // Writes through to the property map without a null check, unlike the getter; the
            // constructor has already created the entry.
            set { mProperties["BaseFunctionNodeCollection"] = value; }
        }
        #region VBaseFunctionNodeCollection implementation

        public VBaseFunctionNodeCollection Left
        {
            // Returns null when the stored left element is not a base function node collection.
            get { return mLeft as VBaseFunctionNodeCollection; }
            set { mLeft = value; }
        }
        public VBaseFunctionNodeCollection Right
        {
            get { return mRight as VBaseFunctionNodeCollection; }
            set { mRight = value; }
        }
        #endregion VBaseFunctionNodeCollection implementation

        /// <summary>
        /// constructor, sets internal left element to the left parameter and internal right element to the right parameter, initializes the diff result
        /// and creates the internal diff list sized to the larger of both collections
        /// </summary>
        public BaseFunctionNodeCollectionDiff(VBaseFunctionNodeCollection left, VBaseFunctionNodeCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Presizes the list to the larger side so every entry of either version fits, e.g. 2
            // left and 4 right entries give a capacity of 4; with both sides null it stays 0.
            int maxCount = 0;
            if (left != null)
            {
                if (right != null)
                {
                    maxCount = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    maxCount = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    maxCount = right.Count();
                }
            }

            // Must use the same key as the BaseFunctionNode property, or the getter would return
            // null.
            mProperties["BaseFunctionNodeCollection"] = new DiffList<OdxElementDiff>(maxCount);
        }


        /// <summary>
        /// defines the method wich should be called when the instance should be visited by a visitor.
        /// the dynamic type of the instance determines which visitor 
        /// method is called which itself determines the type of the parameter (type safety).
        /// </summary>
        /// <param name="visitor">the visitor of the method</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitBaseFunctionNodeCollection(this);
        }

        /// <summary>
        /// defines the method wich should be called when the BaseFunctionNodeCollection instance should be visited by 
        /// a visitor. The dynamic type of the instance determines which visitor 
        /// method is called which itself determines the type of the parameter (type safety).
        /// This method distinguishes between DIFF_ADD or DIFF_DELETE object cases by calling the visit method of the 
        /// visitor with its Right or Left property.
        /// </summary>
        /// <param name="visitor">the visitor of the method</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added collection exists only on the right, so that side is visited; every other
            // result, including Unknown, visits the left side.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitBaseFunctionNodeCollection(this.Right);
            }
            else
            {
                visitor.VisitBaseFunctionNodeCollection(this.Left);
            }
        }

        #region Constructors
        /// <summary>
        /// constructor, sets internal left element to the left parameter and internal right element 
        /// to the right parameter and assigns DiffResult.Unknown to the result
        /// </summary>
        public BaseFunctionNodeCollectionDiff(VBaseFunctionNodeCollection left, VBaseFunctionNodeCollection right)
            :
            this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor, leaves both elements empty and assigns DiffResult.Unknown to the result
        /// </summary>
        BaseFunctionNodeCollectionDiff()
            :
            this(null, null, DiffResult.Unknown)
        {
        }
        #endregion     
   
    } // class BaseFunctionNodeCollectionDiff

} // namespace Vector.DiffModel220
