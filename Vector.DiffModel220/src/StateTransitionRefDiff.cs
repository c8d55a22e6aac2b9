/*
 * Holds the diff between two VStateTransitionRef objects as an OdxlinkDiff. It stores the diffs of
 * the reference's Value string, its InParamIfLink and the referenced StateTransition as child
 * entries of mProperties. Each property reads through TryGetValue and an as-cast and writes
 * through the indexer, so the getter and setter of one property must use the same key string. The
 * two Accept overloads send either this diff or one compared reference to VisitStateTransitionRef.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class StateTransitionRefDiff : OdxlinkDiff, IDiffElement
    {
        #region automatically generated

        #region properties

        public PrimitiveTypeDiff<string> Value
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Value", out diff);
                }
                return diff as PrimitiveTypeDiff<string>; 
            }
            set { mProperties["Value"] = value; }
        }
        
        public InParamIfLinkDiff InParamIfLink
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("InParamIfLink", out diff);
                }
                return diff as InParamIfLinkDiff; 
            }
            set { mProperties["InParamIfLink"] = value; }
        }
        
        /// <summary>
        /// Returns the nested StateTransitionDiff, tying this reference diff to the diff of the
        /// transition it points at. It is null if none was stored.
        /// </summary>
        public StateTransitionDiff StateTransition
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StateTransition", out diff);
                }
                return diff as StateTransitionDiff; 
            }
            set { mProperties["StateTransition"] = value; }
        }
        
        public new VStateTransitionRef Left
        {
            get { return mLeft as VStateTransitionRef; }
            set { mLeft = value; }
        }

        public new VStateTransitionRef Right
        {
            get { return mRight as VStateTransitionRef; }
            set { mRight = value; }
        }

        #endregion properties

        /// <summary>
        /// The result goes unchanged to OdxlinkDiff along with both references.
        /// </summary>
        public StateTransitionRefDiff(VStateTransitionRef left, VStateTransitionRef right, DiffResult result)
            : base(left, right, result)
        { }

        /// <summary>
        /// With no result given, DiffResult.Unknown is passed on.
        /// </summary>
        public StateTransitionRefDiff(VStateTransitionRef left, VStateTransitionRef right)
            : this(left, right, DiffResult.Unknown)
        { }

        private StateTransitionRefDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStateTransitionRef(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; every other result, Unknown included, selects Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitStateTransitionRef(Right);
            }
            else
            {
                visitor.VisitStateTransitionRef(Left);
            }
        }
        #endregion automatically generated
    }
}
