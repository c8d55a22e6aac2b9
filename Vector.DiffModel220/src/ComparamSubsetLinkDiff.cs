/*
 * Holds the compared pair of VComparamSubsetLink elements together with two child diffs, one for
 * the link and one for the comparam subset, stored in mProperties under the keys "Link" and
 * "ComparamSubset". The getters tolerate an absent dictionary, the setters overwrite the entry,
 * and the two Accept overloads hand either this diff or one of its model elements to a visitor.
 */
namespace Vector.DiffModel220
{
    public class ComparamSubsetLinkDiff : OdxElementDiff
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out value);
                }
                return value as ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }
        
        public ComparamSubsetDiff ComparamSubset
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ComparamSubset", out value);
                }
                return value as ComparamSubsetDiff;
            }
            // The getter and setter must use the same key string, or values written here are never
            // read back.
            set { mProperties["ComparamSubset"] = value; }
        }
        
        public new ODXToolset.ODX220Model.VComparamSubsetLink Left
        {
            get { return mLeft as ODXToolset.ODX220Model.VComparamSubsetLink; }
            set { mLeft = value; }
        }
        
        public new ODXToolset.ODX220Model.VComparamSubsetLink Right
        {
            get { return mRight as ODXToolset.ODX220Model.VComparamSubsetLink; }
            set { mRight = value; }
        }

        public ComparamSubsetLinkDiff(ODXToolset.ODX220Model.VComparamSubsetLink left, ODXToolset.ODX220Model.VComparamSubsetLink right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Sets the result to DiffResult.Unknown, so with this constructor Accept on a
        /// VOdxElementVisitor visits Left.
        /// </summary>
        public ComparamSubsetLinkDiff(ODXToolset.ODX220Model.VComparamSubsetLink left, ODXToolset.ODX220Model.VComparamSubsetLink right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        private ComparamSubsetLinkDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamSubsetLink(this);
        }
        
        /// <summary>
        /// Picks the model element by Result: Added sends Right to the visitor, and every other
        /// value sends Left.
        /// </summary>
        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if(Result == DiffResult.Added)
            {
                visitor.VisitComparamSubsetLink(Right);
            }
            else
            {
                visitor.VisitComparamSubsetLink(Left);
            }
        }
    }
}
