/*
 * Represents the comparison of a left and a right VState as one node of a diff tree. Each compared
 * attribute is a child diff in the inherited mProperties table under a fixed string key, and Id
 * and Oid read and write those entries. Accept gives a visitor either the diff itself or one of
 * the two compared states, so a caller can walk either the diff tree or the model.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class StateDiff : QualifiedDiff, IDiffElement
    {
        #region automatically generated

        #region properties

        public PrimitiveTypeDiff<string> Id
        {
            get 
            {
                // The getter returns null when the table is missing, when the key is absent, or
                // when the stored entry is not a PrimitiveTypeDiff<string>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out diff);
                }
                return diff as PrimitiveTypeDiff<string>; 
            }
            set { mProperties["Id"] = value; }
        }
        
        public PrimitiveTypeDiff<string> Oid
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out diff);
                }
                return diff as PrimitiveTypeDiff<string>; 
            }
            set { mProperties["Oid"] = value; }
        }
        
        public new VState Left
        {
            get { return mLeft as VState; }
            set { mLeft = value; }
        }

        public new VState Right
        {
            get { return mRight as VState; }
            set { mRight = value; }
        }

        #endregion properties

        public StateDiff(VState left, VState right, DiffResult result)
            : base(left, right, result)
        { }

        public StateDiff(VState left, VState right)
            : this(left, right, DiffResult.Unknown)
        { }

        private StateDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitState(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right; every other result, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitState(Right);
            }
            else
            {
                visitor.VisitState(Left);
            }
        }
        #endregion automatically generated
    }
}
