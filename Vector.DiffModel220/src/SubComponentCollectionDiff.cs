using System;
using System.Linq;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DiffModelGenerator", "1.0.0.0")]
    public class SubComponentCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> SubComponent
        {
            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SubComponentCollection", out tmp);
                }
                return tmp as DiffList<OdxElementDiff>;
            }
            set
            {
                mProperties["SubComponentCollection"] = value;
            }
        }
        
        public VSubComponentCollection Left
        {
            get
            {
                return this.mLeft as VSubComponentCollection;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        public VSubComponentCollection Right
        {
            get
            {
                return this.mRight as VSubComponentCollection;
            }
            set
            {
                this.mRight = value;
            }
        }
        
        public SubComponentCollectionDiff(VSubComponentCollection left, VSubComponentCollection right, DiffResult result) :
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

            mProperties["SubComponentCollection"] = new DiffList<OdxElementDiff>(propertyCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSubComponentCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            { 
                visitor.VisitSubComponentCollection(this.Right);
            }
            else
            { 
                visitor.VisitSubComponentCollection(this.Left);
            }
        }

        public SubComponentCollectionDiff(VSubComponentCollection left, VSubComponentCollection right) :
            this(left, right, DiffResult.Unknown)
        {
        }

        private SubComponentCollectionDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }

    }

}
