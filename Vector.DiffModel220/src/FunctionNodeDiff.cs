/*
 * Compares two VFunctionNode objects and keeps the diff of their nested function node collection
 * in the inherited mProperties map under the key FunctionNodeCollection. Left and Right expose the
 * inherited sides typed as VFunctionNode. Accept either passes this diff to a diff visitor, or
 * passes one compared node, chosen by Result, to an element visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class FunctionNodeDiff : BaseFunctionNodeDiff, IDiffElement
    {
        #region DiffNode Elements
        public FunctionNodeCollectionDiff FunctionNodeCollection
        {
            get
            {
               // Null comes back when the map is absent, the key is unset, or the stored entry is
               // not a FunctionNodeCollectionDiff.
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("FunctionNodeCollection", out lResult);
               return lResult as FunctionNodeCollectionDiff;
            }
            set { mProperties["FunctionNodeCollection"] = value; }
        }
        #endregion

        #region VIdentifiable Elements
        public Vector.ODXToolset.ODX220Model.VFunctionNode Left
        {
            get
            {
                return mLeft as Vector.ODXToolset.ODX220Model.VFunctionNode;
            }
            set
            {
                // The value is stored as VBaseFunctionNode, and the getter casts it back to
                // VFunctionNode.
                mLeft = value as Vector.ODXToolset.ODX220Model.VBaseFunctionNode;
            }
        }
        public Vector.ODXToolset.ODX220Model.VFunctionNode Right
        {
            get
            {
                return mRight as Vector.ODXToolset.ODX220Model.VFunctionNode;
            }
            set
            {
                mRight = value as Vector.ODXToolset.ODX220Model.VBaseFunctionNode;
            }
        }
        #endregion

        #region VIdentifiable Constructors
        public FunctionNodeDiff(Vector.ODXToolset.ODX220Model.VFunctionNode left,
            Vector.ODXToolset.ODX220Model.VFunctionNode right, DiffResult result)
            : base(left, right, result) { }

        public FunctionNodeDiff(Vector.ODXToolset.ODX220Model.VFunctionNode left,
            Vector.ODXToolset.ODX220Model.VFunctionNode right)
            : this(left, right, DiffResult.Unknown) { }

        /// <summary>
        /// Creates an empty diff with both sides null and the result set to Unknown.
        /// </summary>
        private FunctionNodeDiff() : this(null,null,DiffResult.Unknown) { }
        #endregion

        #region Accept Methods
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctionNode(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // When Result is Added the right node is visited; for any other result the left node
            // is visited.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctionNode(this.Right);
            }
            else
            {
                visitor.VisitFunctionNode(this.Left);
            }
        }
        #endregion
    }
}
