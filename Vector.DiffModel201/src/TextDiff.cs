/*
 * Compares a text element through two string PrimitiveTypeDiff entries, BaseMember and Ti, stored
 * in the inherited mProperties map under keys matching their property names. Left and Right read
 * the inherited fields as VText, and the Accept overloads send a visitor either this diff or the
 * compared text picked by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class TextDiff : OdxElementDiff
    {
        public PrimitiveTypeDiff<string> BaseMember
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("BaseMember", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["BaseMember"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Ti
        {
            get
            {
                // Ti is read under the literal key Ti; changing the key string in only the getter
                // or only the setter would make stored values unreadable.
                IDiffElement ch = null;
                mProperties?.TryGetValue("Ti", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Ti"] = value;
            }
        }

        public VText Left
        {
            get
            {
                return mLeft as VText;
            }
            set
            {
                mLeft = value;
            }
        }

        public VText Right
        {
            get
            {
                return mRight as VText;
            }
            set
            {
                mRight = value;
            }
        }


        public TextDiff(VText left, VText right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public TextDiff(VText left, VText right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        private TextDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitText(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for DiffResult.Added; all other results visit Left.
            if (Result == DiffResult.Added)
                visitor.VisitText(Right);
            else
                visitor.VisitText(Left);
        }
    }
}
