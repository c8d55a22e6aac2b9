/*
 * Describes the differences between two program-code elements of compared ODX models. It holds
 * five string-valued child diffs in the inherited mProperties map, each under a key equal to its
 * property name, plus typed access to both compared elements. It also answers the
 * ICompuScalesProgCodeChoiceDiff choice by reporting the program-code alternative, so code holding
 * only the interface can branch on IsProgCode and then call GetAsProgCode. Accept passes either
 * the diff to a diff-model visitor or one side's VProgCode to an element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for several kinds of objects:
    /// Gen: ProgCodeDiff (VProgCode, VProgCode)
    /// </summary>
    public class ProgCodeDiff : OdxElementDiff, ICompuScalesProgCodeChoiceDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> CodeFile
        {
            get 
            {
                IDiffElement diff = null;
                // Each getter returns null when the map is absent, the key was never set, or the
                // stored entry is not a PrimitiveTypeDiff<string>.
                if (mProperties != null)
                {
                    mProperties.TryGetValue("CodeFile", out diff);
                }
                
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                // Writing requires mProperties to be non-null. The key must match the one the
                // getter reads, or values set here would never be found.
                mProperties["CodeFile"] = value;	
            }
        }
        
        public PrimitiveTypeDiff<string> Encryption
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Encryption", out diff);
                }
                
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Encryption"] = value;	
            }
        }
        
        public PrimitiveTypeDiff<string> Syntax
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Syntax", out diff);
                }
                
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Syntax"] = value;	
            }
        }
        
        public PrimitiveTypeDiff<string> Revision
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Revision", out diff);
                }
                
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Revision"] = value;	
            }
        }
        
        public PrimitiveTypeDiff<string> Entrypoint
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Entrypoint", out diff);
                }
                
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Entrypoint"] = value;	
            }
        }

        public new VProgCode Left
        {
            get
            {
                // Yields null instead of throwing when the inherited slot holds a non-VProgCode
                // object.
                return mLeft as VProgCode;
            }
            set
            {
                mLeft = value;
            }
        }
		
		public new VProgCode Right
        {
            get
            {
                return mRight as VProgCode;
            }
            set
            {
                mRight = value;
            }
        }
		
        /// <summary>
        /// Creates a new instance for ProgCodeDiff
        /// </summary>
        public ProgCodeDiff(VProgCode left,
                                     VProgCode right,
                                     DiffResult result)
            :base(left, right, result)
        {

        }

        public ProgCodeDiff(VProgCode left,
                                     VProgCode right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Gives an empty diff with both sides null and Result Unknown; being private, it can only
        /// be called from inside this class.
        /// </summary>
        private ProgCodeDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProgCode(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added picks Right; every other result, including the Unknown set by the shorter
            // constructors, picks Left.
            if (DiffResult.Added == this.Result)
            {
                visitor.VisitProgCode(this.Right);
            }
            else
            {
                visitor.VisitProgCode(this.Left);
            }
        }

        /// <summary>
        /// This class is the program-code branch of the choice, so the compu-scales members answer
        /// false and null and the program-code members answer true and this.
        /// </summary>
        public bool IsCompuScales()
        {
            return false;
	    }
        
	    public CompuScaleCollectionDiff GetAsCompuScales()
	    {
            return null;
	    }
        
	    public bool IsProgCode()
	    {
		    return true;
	    }
        
	    public ProgCodeDiff GetAsProgCode()
	    {
		    return this;
	    }
    }
}
