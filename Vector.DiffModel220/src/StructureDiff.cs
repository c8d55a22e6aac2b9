/*
 * Holds the diff between two VStructure objects on top of BasicStructureDiff. It adds only a child
 * diff for the boolean IsVisible flag, kept in mProperties under "IsVisible". Accept sends this
 * diff or one compared structure to VisitStructure.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class StructureDiff : BasicStructureDiff, IDiffElement
    {
        #region automatically generated

        #region properties

        public PrimitiveTypeDiff<bool> IsVisible
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsVisible", out diff);
                }
                // Returns null when no IsVisible diff was stored, so callers must test for null
                // before reading it.
                return diff as PrimitiveTypeDiff<bool>; 
            }
            set { mProperties["IsVisible"] = value; }
        }
        
        public new VStructure Left
        {
            get { return mLeft as VStructure; }
            set { mLeft = value; }
        }

        public new VStructure Right
        {
            get { return mRight as VStructure; }
            set { mRight = value; }
        }

        #endregion properties

        public StructureDiff(VStructure left, VStructure right, DiffResult result)
            : base(left, right, result)
        { }

        public StructureDiff(VStructure left, VStructure right)
            : this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Because this constructor is private, only code inside this class can create an instance
        /// with both sides null and an Unknown result.
        /// </summary>
        private StructureDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStructure(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result sends the visitor to Right; other results send it to Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitStructure(Right);
            }
            else
            {
                visitor.VisitStructure(Left);
            }
        }
        #endregion automatically generated
    }
}
