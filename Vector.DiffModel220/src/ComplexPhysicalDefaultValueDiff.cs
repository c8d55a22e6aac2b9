/*
 * Compares two VComplexPhysicalDefaultValue elements and carries a single child diff, the complex
 * value collection, in mProperties under the key "ComplexValueCollection". The getter returns null
 * when nothing has been stored, and the visitor overloads hand either this diff or the left or
 * right model element, chosen by Result, to the visitor.
 */
namespace Vector.DiffModel220
{
    public class ComplexPhysicalDefaultValueDiff : OdxElementDiff
    {
        public ComplexValueCollectionDiff ComplexValueCollection
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ComplexValueCollection", out value);
                }
                return value as ComplexValueCollectionDiff;
            }
            set { mProperties["ComplexValueCollection"] = value; }
        }
        
        /// <summary>
        /// Typed view of mLeft through an as cast: a stored object of another type reads back as
        /// null, and the setter accepts only this element type.
        /// </summary>
        public new ODXToolset.ODX220Model.VComplexPhysicalDefaultValue Left
        {
            get { return mLeft as ODXToolset.ODX220Model.VComplexPhysicalDefaultValue; }
            set { mLeft = value; }
        }
        
        public new ODXToolset.ODX220Model.VComplexPhysicalDefaultValue Right
        {
            get { return mRight as ODXToolset.ODX220Model.VComplexPhysicalDefaultValue; }
            set { mRight = value; }
        }

        public ComplexPhysicalDefaultValueDiff(ODXToolset.ODX220Model.VComplexPhysicalDefaultValue left, ODXToolset.ODX220Model.VComplexPhysicalDefaultValue right, DiffResult result) : base(left, right, result)
        {
        }
        
        public ComplexPhysicalDefaultValueDiff(ODXToolset.ODX220Model.VComplexPhysicalDefaultValue left, ODXToolset.ODX220Model.VComplexPhysicalDefaultValue right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// This parameterless form can only be reached inside the class, and it leaves both sides
        /// null with the result Unknown.
        /// </summary>
        private ComplexPhysicalDefaultValueDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComplexPhysicalDefaultValue(this);
        }
        
        /// <summary>
        /// Only an Added result visits Right; all other results visit Left.
        /// </summary>
        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if(Result == DiffResult.Added)
            {
                visitor.VisitComplexPhysicalDefaultValue(Right);
            }
            else
            {
                visitor.VisitComplexPhysicalDefaultValue(Left);
            }
        }
    }
}
