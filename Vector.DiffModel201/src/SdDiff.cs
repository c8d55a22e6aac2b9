/*
 * Compares a left and a right sd and also implements the sd/sdg choice interface. It reports
 * itself as the sd kind, so code walking a mixed list of choices can branch without a type test.
 * Left and Right retype the base fields, and Accept routes to a visitor either this diff or the
 * compared element picked by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for sd
    /// </summary>
    public class SdDiff : OdxElementDiff, ISdgSdChoiceDiff, IDiffElement
    {
        /// <summary>
        /// Returns null through the "as" cast when mLeft is not a VSd; the setter writes the shared
        /// base field.
        /// </summary>
        public new VSd Left
        {
            get { return mLeft as VSd; }
            set { mLeft = value; }
        }

        public new VSd Right
        {
            get { return mRight as VSd; }
            set { mRight = value; }
        }

        public SdDiff(VSd left, VSd right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SdDiff(VSd left, VSd right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SdDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSd(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for Added; otherwise Left is visited, even if it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSd(Right);
            }
            else
            {
                visitor.VisitSd(Left);
            }
        }

        /// <summary>
        /// The choice members work in pairs: IsSd is true and GetAsSd returns this object, while
        /// IsSdg is false and GetAsSdg returns null. Callers should check the Is method before
        /// using the GetAs result.
        /// </summary>
        public bool IsSdg()
        {
            return false;
        }

        public SdgDiff GetAsSdg()
        {
            return null;
        }

        public bool IsSd()
        {
            return true;
        }

        public SdDiff GetAsSd()
        {
            return this;
        }
    }
}
