using System;
using System.Linq;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DiffModelGenerator", "1.0.0.0")]
    public class StateTransitionCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> StateTransition
        {
            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StateTransitionCollection", out tmp);
                }
                return tmp as DiffList<OdxElementDiff>;
            }
            set
            {
                mProperties["StateTransitionCollection"] = value;
            }
        }
        
        public VStateTransitionCollection Left
        {
            get
            {
                return this.mLeft as VStateTransitionCollection;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        public VStateTransitionCollection Right
        {
            get
            {
                return this.mRight as VStateTransitionCollection;
            }
            set
            {
                this.mRight = value;
            }
        }
        
        public StateTransitionCollectionDiff(VStateTransitionCollection left, VStateTransitionCollection right, DiffResult result) :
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

            mProperties["StateTransitionCollection"] = new DiffList<OdxElementDiff>(propertyCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStateTransitionCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            { 
                visitor.VisitStateTransitionCollection(this.Right);
            }
            else
            { 
                visitor.VisitStateTransitionCollection(this.Left);
            }
        }

        public StateTransitionCollectionDiff(VStateTransitionCollection left, VStateTransitionCollection right) :
            this(left, right, DiffResult.Unknown)
        {
        }

        private StateTransitionCollectionDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }

    }

}
