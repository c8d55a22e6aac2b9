/*
 * Describes how two comparam ref elements differ, building on OdxlinkDiff for the stored sides and
 * result. The typed Left and Right cast the base fields back to VComparamRef. The two Accept
 * overloads route visitors either to this diff or to one reference element.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for comparam ref
    /// </summary>
    public class ComparamRefDiff : OdxlinkDiff, IDiffElement
    {
        public new VComparamRef Left
        {
            get { return mLeft as VComparamRef; }
            set { mLeft = value; }
        }

        public new VComparamRef Right
        {
            // A value stored through the setter below is a VComparamRef or null, so this cast
            // hands it back unchanged.
            get { return mRight as VComparamRef; }
            set { mRight = value; }
        }

        /// <summary>
        /// Omitting the result, as the next constructor does, leaves it as DiffResult.Unknown.
        /// </summary>
        public ComparamRefDiff(VComparamRef left, VComparamRef right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ComparamRefDiff(VComparamRef left, VComparamRef right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ComparamRefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamRef(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; an Unknown result still visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitComparamRef(Right);
            }
            else
            {
                visitor.VisitComparamRef(Left);
            }
        }
    }
}
