/*
 * Records the difference between two VComparamSpecLink elements, a left one and a right one, and
 * exposes the compared link and comparam spec as child diffs kept in the inherited mProperties
 * dictionary under string keys. The properties read and write that dictionary, and visitors reach
 * either the diff itself or, depending on its Result, one of the two model elements.
 */
namespace Vector.DiffModel220
{
    public class ComparamSpecLinkDiff : OdxElementDiff
    {
        public ILinkDiff Link
        {
            get
            {
                // A missing dictionary, a missing key or an entry of another type all yield null,
                // because TryGetValue leaves value null and the as cast fails without an
                // exception.
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out value);
                }
                return value as ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }
        
        public ComparamSpecDiff ComparamSpec
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ComparamSpec", out value);
                }
                return value as ComparamSpecDiff;
            }
            set { mProperties["ComparamSpec"] = value; }
        }
        
        /// <summary>
        /// Hides the base Left with a typed view of mLeft, which reads back as null when the stored
        /// object is not a VComparamSpecLink.
        /// </summary>
        public new ODXToolset.ODX220Model.VComparamSpecLink Left
        {
            get { return mLeft as ODXToolset.ODX220Model.VComparamSpecLink; }
            set { mLeft = value; }
        }
        
        public new ODXToolset.ODX220Model.VComparamSpecLink Right
        {
            get { return mRight as ODXToolset.ODX220Model.VComparamSpecLink; }
            set { mRight = value; }
        }

        public ComparamSpecLinkDiff(ODXToolset.ODX220Model.VComparamSpecLink left, ODXToolset.ODX220Model.VComparamSpecLink right, DiffResult result) : base(left, right, result)
        {
        }
        
        public ComparamSpecLinkDiff(ODXToolset.ODX220Model.VComparamSpecLink left, ODXToolset.ODX220Model.VComparamSpecLink right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        private ComparamSpecLinkDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamSpecLink(this);
        }
        
        /// <summary>
        /// An Added diff visits Right; every other result, including Unknown, visits Left.
        /// </summary>
        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if(Result == DiffResult.Added)
            {
                visitor.VisitComparamSpecLink(Right);
            }
            else
            {
                visitor.VisitComparamSpecLink(Left);
            }
        }
    }
}
