/*
 * Holds the diff between two VStateTransition objects. The source and target state links, the
 * external access method and the Id and Oid values are each kept as child diffs in the inherited
 * mProperties table, keyed by the property's own name. SourceSnref and TargetSnref return
 * StateLinkDiff nodes, so a transition diff nests link diffs, which in turn nest state diffs.
 * Accept dispatches to VisitStateTransition with either this diff or one of the compared
 * transitions.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class StateTransitionDiff : QualifiedDiff, IDiffElement
    {
        #region automatically generated

        #region properties

        public StateLinkDiff SourceSnref
        {
            get 
            {
                // A missing table or key leaves diff null, so the getter returns null instead of
                // throwing; a present entry of another type also gives null.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SourceSnref", out diff);
                }
                return diff as StateLinkDiff; 
            }
            // Source and target use distinct keys, so both links of one transition can sit in the
            // table at once.
            set { mProperties["SourceSnref"] = value; }
        }
        
        public StateLinkDiff TargetSnref
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("TargetSnref", out diff);
                }
                return diff as StateLinkDiff; 
            }
            set { mProperties["TargetSnref"] = value; }
        }
        
        public ExternalAccessMethodDiff ExternalAccessMethod
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ExternalAccessMethod", out diff);
                }
                return diff as ExternalAccessMethodDiff; 
            }
            set { mProperties["ExternalAccessMethod"] = value; }
        }
        
        public PrimitiveTypeDiff<string> Id
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out diff);
                }
                return diff as PrimitiveTypeDiff<string>; 
            }
            set { mProperties["Id"] = value; }
        }
        
        public PrimitiveTypeDiff<string> Oid
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out diff);
                }
                return diff as PrimitiveTypeDiff<string>; 
            }
            set { mProperties["Oid"] = value; }
        }
        
        public new VStateTransition Left
        {
            get { return mLeft as VStateTransition; }
            set { mLeft = value; }
        }

        public new VStateTransition Right
        {
            get { return mRight as VStateTransition; }
            set { mRight = value; }
        }

        #endregion properties

        /// <summary>
        /// The result is passed unchanged to QualifiedDiff together with both transitions.
        /// </summary>
        public StateTransitionDiff(VStateTransition left, VStateTransition right, DiffResult result)
            : base(left, right, result)
        { }

        /// <summary>
        /// With no result given, DiffResult.Unknown is passed on.
        /// </summary>
        public StateTransitionDiff(VStateTransition left, VStateTransition right)
            : this(left, right, DiffResult.Unknown)
        { }

        private StateTransitionDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStateTransition(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // For an Added result the visitor receives Right; for every other result, Unknown
            // included, it receives Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitStateTransition(Right);
            }
            else
            {
                visitor.VisitStateTransition(Left);
            }
        }
        #endregion automatically generated
    }
}
