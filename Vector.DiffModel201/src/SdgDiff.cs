/*
 * Compares a left and a right sdg and implements the sd/sdg choice interface as the sdg kind, the
 * mirror of the sd diff. Left and Right retype the base fields. Accept sends this diff to a
 * diff-model visitor, or sends to an element visitor the right sdg for Added and the left one
 * otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for sdg
    /// </summary>
    public class SdgDiff : OdxElementDiff, ISdgSdChoiceDiff, IDiffElement
    {
        /// <summary>
        /// The "as" cast turns any non-VSdg value in mLeft into null. The setter stores into that
        /// same field.
        /// </summary>
        public new VSdg Left
        {
            get { return mLeft as VSdg; }
            set { mLeft = value; }
        }

        public new VSdg Right
        {
            get { return mRight as VSdg; }
            set { mRight = value; }
        }

        public SdgDiff(VSdg left, VSdg right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SdgDiff(VSdg left, VSdg right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SdgDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSdg(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An element visitor gets Right only when Result is Added; for Unknown, Removed and
            // anything else it gets Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSdg(Right);
            }
            else
            {
                visitor.VisitSdg(Left);
            }
        }

        /// <summary>
        /// IsSdg is true and GetAsSdg returns this object. IsSd is false and GetAsSd returns null,
        /// so the GetAs result is only usable after the matching Is check.
        /// </summary>
        public bool IsSdg()
        {
            return true;
        }

        public SdgDiff GetAsSdg()
        {
            return this;
        }

        public bool IsSd()
        {
            return false;
        }

        public SdDiff GetAsSd()
        {
            return null;
        }
    }
}
