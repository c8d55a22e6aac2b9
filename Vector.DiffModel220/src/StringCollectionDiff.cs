using System;
using System.Linq;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DiffModelGenerator", "1.0.0.0")]
    public class StringCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<PrimitiveTypeDiff<String>> String
        {
            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StringCollection", out tmp);
                }
                return tmp as DiffList<PrimitiveTypeDiff<String>>;
            }
            set
            {
                mProperties["StringCollection"] = value;
            }
        }
        
        public VStringCollection Left
        {
            get
            {
                return this.mLeft as VStringCollection;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        public VStringCollection Right
        {
            get
            {
                return this.mRight as VStringCollection;
            }
            set
            {
                this.mRight = value;
            }
        }
        
        public StringCollectionDiff(VStringCollection left, VStringCollection right, DiffResult result) :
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

            mProperties["StringCollection"] = new DiffList<PrimitiveTypeDiff<String>>(propertyCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStringCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            { 
                visitor.VisitStringCollection(this.Right);
            }
            else
            { 
                visitor.VisitStringCollection(this.Left);
            }
        }

        public StringCollectionDiff(VStringCollection left, VStringCollection right) :
            this(left, right, DiffResult.Unknown)
        {
        }

        private StringCollectionDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }

    }

}
