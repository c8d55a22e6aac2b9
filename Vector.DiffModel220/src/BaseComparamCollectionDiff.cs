using System;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Holds the difference between two versions of a base comparam collection: both sides, a
    /// result and a list of per-entry differences stored under the key "BaseComparamCollection".
    /// </summary>
    public class BaseComparamCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> BaseComparam
        {
            get
            {
                // Stays null when the property map is missing or has no entry under this key, so
                // callers must handle a null list.
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BaseComparamCollection", out value);
                }
                // The "as" cast yields null, not an exception, if a different diff element was
                // stored under the key.
                return value as DiffList<OdxElementDiff>;
            }
            // Writes through to the property map without a null check, unlike the getter; the
            // constructor has already created the entry.
            set { mProperties["BaseComparamCollection"] = value; }
        }
        #region VBaseComparamCollection implementation

        public VBaseComparamCollection Left
        {
            // Returns null when the stored left element is not a base comparam collection.
            get { return mLeft as VBaseComparamCollection; }
            set { mLeft = value; }
        }
        public VBaseComparamCollection Right
        {
            get { return mRight as VBaseComparamCollection; }
            set { mRight = value; }
        }
        #endregion VBaseComparamCollection implementation

        /// <summary>
        /// constructor, sets internal left element to the left parameter and internal right element to the right parameter, initializes the diff result
        /// and creates the internal diff list sized to the larger of both collections
        /// </summary>
        public BaseComparamCollectionDiff(VBaseComparamCollection left, VBaseComparamCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Presizes the list to the larger side so every entry of either version fits, e.g. 3
            // left and 5 right entries give a capacity of 5; with both sides null it stays 0.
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

            // Must use the same key as the BaseComparam property, or the getter would return null.
            mProperties["BaseComparamCollection"] = new DiffList<OdxElementDiff>(maxCount);
        }


        /// <summary>
        /// defines the method wich should be called when the instance should be visited by a visitor.
        /// the dynamic type of the instance determines which visitor 
        /// method is called which itself determines the type of the parameter (type safety).
        /// </summary>
        /// <param name="visitor">the visitor of the method</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitBaseComparamCollection(this);
        }

        /// <summary>
        /// defines the method wich should be called when the BaseComparamCollection instance should be visited by 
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
                visitor.VisitBaseComparamCollection(this.Right);
            }
            else
            {
                visitor.VisitBaseComparamCollection(this.Left);
            }
        }

        #region Constructors
        /// <summary>
        /// constructor, sets internal left element to the left parameter and internal right element 
        /// to the right parameter and assigns DiffResult.Unknown to the result
        /// </summary>
        public BaseComparamCollectionDiff(VBaseComparamCollection left, VBaseComparamCollection right)
            :
            this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor, leaves both elements empty and assigns DiffResult.Unknown to the result
        /// </summary>
        BaseComparamCollectionDiff()
            :
            this(null, null, DiffResult.Unknown)
        {
        }
        #endregion     
   
    } // class BaseComparamCollectionDiff

} // namespace Vector.DiffModel220
