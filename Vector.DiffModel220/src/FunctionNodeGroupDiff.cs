/*
 * Compares two VFunctionNodeGroup objects and keeps two child diffs in the inherited mProperties
 * map, keyed by property name. One child is for the group's function node links and the other is
 * for its nested groups. Left and Right cast the inherited sides to VFunctionNodeGroup. Accept
 * hands a diff visitor this node, and hands an element visitor the right side when Result is Added
 * and the left side otherwise.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class FunctionNodeGroupDiff : BaseFunctionNodeDiff, IDiffElement
    {
        #region DiffNode Elements
        public FunctionNodeLinkCollectionDiff FunctionNodeLinkCollection
        {
            get
            {
               // The getter returns null for an absent map, a missing key, or an entry of another
               // diff type.
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("FunctionNodeLinkCollection", out lResult);
               return lResult as FunctionNodeLinkCollectionDiff;
            }
            // Writing replaces any earlier entry under this key; the getter reads the same key.
            set { mProperties["FunctionNodeLinkCollection"] = value; }
        }
        public FunctionNodeGroupCollectionDiff FunctionNodeGroupCollection
        {
            get
            {
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("FunctionNodeGroupCollection", out lResult);
               return lResult as FunctionNodeGroupCollectionDiff;
            }
            set { mProperties["FunctionNodeGroupCollection"] = value; }
        }
        #endregion

        #region VIdentifiable Elements
        public Vector.ODXToolset.ODX220Model.VFunctionNodeGroup Left
        {
            get
            {
                return mLeft as Vector.ODXToolset.ODX220Model.VFunctionNodeGroup;
            }
            set
            {
                // The value is stored through VBaseFunctionNode, and the getter casts it back to
                // VFunctionNodeGroup.
                mLeft = value as Vector.ODXToolset.ODX220Model.VBaseFunctionNode;
            }
        }
        public Vector.ODXToolset.ODX220Model.VFunctionNodeGroup Right
        {
            get
            {
                return mRight as Vector.ODXToolset.ODX220Model.VFunctionNodeGroup;
            }
            set
            {
                mRight = value as Vector.ODXToolset.ODX220Model.VBaseFunctionNode;
            }
        }
        #endregion

        #region VIdentifiable Constructors
        public FunctionNodeGroupDiff(Vector.ODXToolset.ODX220Model.VFunctionNodeGroup left,
            Vector.ODXToolset.ODX220Model.VFunctionNodeGroup right, DiffResult result)
            : base(left, right, result) { }

        /// <summary>
        /// Defaults the result to Unknown.
        /// </summary>
        public FunctionNodeGroupDiff(Vector.ODXToolset.ODX220Model.VFunctionNodeGroup left,
            Vector.ODXToolset.ODX220Model.VFunctionNodeGroup right)
            : this(left, right, DiffResult.Unknown) { }

        private FunctionNodeGroupDiff() : this(null,null,DiffResult.Unknown) { }
        #endregion

        #region Accept Methods
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctionNodeGroup(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Example: a diff built with the two-argument constructor has Result Unknown, so Left
            // is visited.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctionNodeGroup(this.Right);
            }
            else
            {
                visitor.VisitFunctionNodeGroup(this.Left);
            }
        }
        #endregion
    }
}
