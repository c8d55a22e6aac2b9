/*
 * Describes how two VComplexComparam elements differ, keeping child diffs for the nested comparam
 * choices, the complex physical default value and the AllowMultipleValues flag in mProperties,
 * each read through a getter that tolerates a missing dictionary. The class also implements the
 * comparam/complex-comparam choice interface and always reports the complex branch, so code
 * holding only the interface can test the kind and then get the typed diff without a cast. Visitor
 * calls go either to this diff or, depending on Result, to the left or right model element.
 */
namespace Vector.DiffModel220
{
    /// <summary>
    /// Section 7.4.19 (ASAM MCD-2D V2.2.0)
    /// A complex comparam is used to define a compound structure of simple comparams or complex comparams. In the
    /// previous diagram COM parameters are shown, which are not only defined by a "primitive" parameter, but also by a
    /// "structure" parameter that contains other "primitive" parameters.
    /// </summary>
    public class ComplexComparamDiff : BaseComparamDiff, IComparamComplexComparamChoiceDiff
    {
        public ComparamComplexComparamChoiceCollectionDiff ComparamComplexComparamChoiceCollection
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ComparamComplexComparamChoiceCollection", out value);
                }
                return value as ComparamComplexComparamChoiceCollectionDiff;
            }
            set { mProperties["ComparamComplexComparamChoiceCollection"] = value; }
        }
        
        public ComplexPhysicalDefaultValueDiff ComplexPhysicalDefaultValue
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ComplexPhysicalDefaultValue", out value);
                }
                return value as ComplexPhysicalDefaultValueDiff;
            }
            set { mProperties["ComplexPhysicalDefaultValue"] = value; }
        }
        
        /// <summary>
        /// Returns null, not false, when no entry has been stored under "AllowMultipleValues".
        /// </summary>
        public PrimitiveTypeDiff<bool> AllowMultipleValues
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("AllowMultipleValues", out value);
                }
                return value as PrimitiveTypeDiff<bool>;
            }
            set { mProperties["AllowMultipleValues"] = value; }
        }
        
        public new ODXToolset.ODX220Model.VComplexComparam Left
        {
            get { return mLeft as ODXToolset.ODX220Model.VComplexComparam; }
            set { mLeft = value; }
        }
        
        public new ODXToolset.ODX220Model.VComplexComparam Right
        {
            get { return mRight as ODXToolset.ODX220Model.VComplexComparam; }
            set { mRight = value; }
        }

        public ComplexComparamDiff(ODXToolset.ODX220Model.VComplexComparam left, ODXToolset.ODX220Model.VComplexComparam right, DiffResult result) : base(left, right, result)
        {
        }
        
        public ComplexComparamDiff(ODXToolset.ODX220Model.VComplexComparam left, ODXToolset.ODX220Model.VComplexComparam right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Private, so only members of this class can build a diff with both sides null and the
        /// result Unknown.
        /// </summary>
        private ComplexComparamDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComplexComparam(this);
        }
        
        /// <summary>
        /// Added passes Right to the visitor's VisitComplexComparam, and any other Result passes
        /// Left.
        /// </summary>
        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if(Result == DiffResult.Added)
            {
                visitor.VisitComplexComparam(Right);
            }
            else
            {
                visitor.VisitComplexComparam(Left);
            }
        }
        
        /// <summary>
        /// For the choice queries this type answers false here and GetAsComparam returns null, so
        /// callers should test IsComparam or IsComplexComparam before using the matching GetAs
        /// method.
        /// </summary>
        public bool IsComparam()
        {
            return false;
        }
        
        public ComparamDiff GetAsComparam()
        {
            return null;
        }
        
        public bool IsComplexComparam()
        {
            return true;
        }
        
        /// <summary>
        /// Returns this same instance, not a copy, so changes made through the result affect this
        /// diff.
        /// </summary>
        public ComplexComparamDiff GetAsComplexComparam()
        {
            return this;
        }
    }
}
