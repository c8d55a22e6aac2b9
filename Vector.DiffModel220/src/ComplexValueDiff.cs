/*
 * Records the difference between two VComplexValue elements, whose content is a nested collection
 * of simple-or-complex value choices held in mProperties. The class implements the simple/complex
 * value choice interface with fixed answers that mark it as the complex branch, so a consumer
 * walking a mixed collection can branch on IsSimpleValue or IsComplexValue and obtain the typed
 * diff. Visitors receive either this diff directly or, depending on Result, one of the two model
 * elements.
 */
namespace Vector.DiffModel220
{
    /// <summary>
    /// Section 7.3.9 (ASAM MCD-2D V2.2.0)
    /// When a more complex value object is needed, the COMPLEX-VALUE object is used. Its use is further specified
    /// under "COMPLEX-VALUE object". A complex structured value type allows to contain a hierarchical mixture of
    /// simple values object or complex values object.
    /// </summary>
    public class ComplexValueDiff : BaseValueDiff, ISimpleValueComplexValueChoiceDiff
    {
        /// <summary>
        /// Returns null when no entry is stored or when the entry is of another type, and callers
        /// that descend into nested values must allow for this.
        /// </summary>
        public SimpleValueComplexValueChoiceCollectionDiff SimpleValueComplexValueChoiceCollection
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SimpleValueComplexValueChoiceCollection", out value);
                }
                return value as SimpleValueComplexValueChoiceCollectionDiff;
            }
            set { mProperties["SimpleValueComplexValueChoiceCollection"] = value; }
        }
        
        public new ODXToolset.ODX220Model.VComplexValue Left
        {
            get { return mLeft as ODXToolset.ODX220Model.VComplexValue; }
            set { mLeft = value; }
        }
        
        public new ODXToolset.ODX220Model.VComplexValue Right
        {
            get { return mRight as ODXToolset.ODX220Model.VComplexValue; }
            set { mRight = value; }
        }

        public ComplexValueDiff(ODXToolset.ODX220Model.VComplexValue left, ODXToolset.ODX220Model.VComplexValue right, DiffResult result) : base(left, right, result)
        {
        }
        
        public ComplexValueDiff(ODXToolset.ODX220Model.VComplexValue left, ODXToolset.ODX220Model.VComplexValue right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        private ComplexValueDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComplexValue(this);
        }
        
        /// <summary>
        /// Added visits Right; every other result, including the Unknown set by the two-argument
        /// constructor, visits Left.
        /// </summary>
        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if(Result == DiffResult.Added)
            {
                visitor.VisitComplexValue(Right);
            }
            else
            {
                visitor.VisitComplexValue(Left);
            }
        }
        
        public bool IsSimpleValue()
        {
            return false;
        }
        
        /// <summary>
        /// Always returns null here, because this class stands only for the complex branch of the
        /// choice.
        /// </summary>
        public SimpleValueDiff GetAsSimpleValue()
        {
            return null;
        }
        
        public bool IsComplexValue()
        {
            return true;
        }
        
        /// <summary>
        /// Returns this same instance as the typed complex-value diff.
        /// </summary>
        public ComplexValueDiff GetAsComplexValue()
        {
            return this;
        }
    }
}
