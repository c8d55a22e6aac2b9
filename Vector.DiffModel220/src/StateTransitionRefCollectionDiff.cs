using System;
using System.Linq;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DiffModelGenerator", "1.0.0.0")]
    public class StateTransitionRefCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> StateTransitionRef
        {
            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StateTransitionRefCollection", out tmp);
                }
                return tmp as DiffList<OdxElementDiff>;
            }
            set
            {
                mProperties["StateTransitionRefCollection"] = value;
            }
        }
        
        public VStateTransitionRefCollection Left
        {
            get
            {
                return this.mLeft as VStateTransitionRefCollection;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        public VStateTransitionRefCollection Right
        {
            get
            {
                return this.mRight as VStateTransitionRefCollection;
            }
            set
            {
                this.mRight = value;
            }
        }
        
        public StateTransitionRefCollectionDiff(VStateTransitionRefCollection left, VStateTransitionRefCollection right, DiffResult result) :
            base(left, right, result)
        {
            int propertyCount = 0;
            
            if (left != null)
            {
                if (right != null)
                    propertyCount = Math.Max(left.Count(), right.Count());
                else
                    propertyCount = left.Count();
            }
            else
            {
                if (right != null)
                    propertyCount = right.Count();
            }

            mProperties["StateTransitionRefCollection"] = new DiffList<OdxElementDiff>(propertyCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStateTransitionRefCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            { 
                visitor.VisitStateTransitionRefCollection(this.Right);
            }
            else
            { 
                visitor.VisitStateTransitionRefCollection(this.Left);
            }
        }

        public StateTransitionRefCollectionDiff(VStateTransitionRefCollection left, VStateTransitionRefCollection right) :
            this(left, right, DiffResult.Unknown)
        {
        }

        private StateTransitionRefCollectionDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }

    }

}
