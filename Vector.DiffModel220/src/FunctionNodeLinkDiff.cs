/*
 * Compares two VFunctionNodeLink objects and keeps two child diffs in the inherited mProperties
 * map: the link itself, held as any ILinkDiff, and the function node it points to. Left and Right
 * cast the inherited sides to VFunctionNodeLink. The two Accept overloads send a diff visitor to
 * this node, or send an element visitor to one compared side chosen by Result.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class FunctionNodeLinkDiff : OdxElementDiff, IDiffElement
    {
        #region DiffNode Elements
        /// <summary>
        /// Because the type is the ILinkDiff interface, any entry implementing it is returned; the
        /// getter gives null only for an absent map or key, or an entry that does not implement it.
        /// </summary>
        public ILinkDiff Link
        {
            get
            {
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("Link", out lResult);
               return lResult as ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }
        /// <summary>
        /// Holds a FunctionNodeDiff under the key FunctionNode, so a full node diff can hang below
        /// a link diff.
        /// </summary>
        public FunctionNodeDiff FunctionNode
        {
            get
            {
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("FunctionNode", out lResult);
               return lResult as FunctionNodeDiff;
            }
            set { mProperties["FunctionNode"] = value; }
        }
        #endregion

        #region VIdentifiable Elements
        public Vector.ODXToolset.ODX220Model.VFunctionNodeLink Left
        {
            get
            {
                return mLeft as Vector.ODXToolset.ODX220Model.VFunctionNodeLink;
            }
            set
            {
                // The value is stored as VOdxElement, and the getter casts it back to
                // VFunctionNodeLink.
                mLeft = value as Vector.ODXToolset.ODX220Model.VOdxElement;
            }
        }
        public Vector.ODXToolset.ODX220Model.VFunctionNodeLink Right
        {
            get
            {
                return mRight as Vector.ODXToolset.ODX220Model.VFunctionNodeLink;
            }
            set
            {
                mRight = value as Vector.ODXToolset.ODX220Model.VOdxElement;
            }
        }
        #endregion

        #region VIdentifiable Constructors
        public FunctionNodeLinkDiff(Vector.ODXToolset.ODX220Model.VFunctionNodeLink left,
            Vector.ODXToolset.ODX220Model.VFunctionNodeLink right, DiffResult result)
            : base(left, right, result) { }

        public FunctionNodeLinkDiff(Vector.ODXToolset.ODX220Model.VFunctionNodeLink left,
            Vector.ODXToolset.ODX220Model.VFunctionNodeLink right)
            : this(left, right, DiffResult.Unknown) { }

        /// <summary>
        /// Builds an empty diff with null sides and an Unknown result.
        /// </summary>
        private FunctionNodeLinkDiff() : this(null,null,DiffResult.Unknown) { }
        #endregion

        #region Accept Methods
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctionNodeLink(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added selects Right, and every other result selects Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctionNodeLink(this.Right);
            }
            else
            {
                visitor.VisitFunctionNodeLink(this.Left);
            }
        }
        #endregion
    }
}
