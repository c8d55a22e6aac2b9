/*
 * Pairs two VDiagDataDictionarySpec elements with a DiffResult. The diff itself goes to diff-model
 * visitors, and the left or right spec goes to element visitors.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for diag data dictionary spec
    /// </summary>
    public class DiagDataDictionarySpecDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Null results when mLeft is unset or not a VDiagDataDictionarySpec.
        /// </summary>
        public new VDiagDataDictionarySpec Left
        {
            get { return mLeft as VDiagDataDictionarySpec; }
            set { mLeft = value; }
        }

        public new VDiagDataDictionarySpec Right
        {
            get { return mRight as VDiagDataDictionarySpec; }
            set { mRight = value; }
        }

        public DiagDataDictionarySpecDiff(VDiagDataDictionarySpec left, VDiagDataDictionarySpec right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The two-argument form leaves the result as DiffResult.Unknown.
        /// </summary>
        public DiagDataDictionarySpecDiff(VDiagDataDictionarySpec left, VDiagDataDictionarySpec right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagDataDictionarySpecDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagDataDictionarySpec(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added spec exists only on the right side and is visited from Right; removed,
            // changed and unknown results are visited from Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagDataDictionarySpec(Right);
            }
            else
            {
                visitor.VisitDiagDataDictionarySpec(Left);
            }
        }
    }
}
