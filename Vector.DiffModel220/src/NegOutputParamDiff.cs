/*
 * Represents the comparison of one negative output parameter between a left and a right ODX model,
 * keeping both compared objects and a DiffResult. The nested diff for the parameter's DOP
 * reference lives in the shared mProperties dictionary under the key "DopBaseRef". The typed Left
 * and Right views read and write the base fields mLeft and mRight. Two Accept overloads send a
 * visitor either to this diff or to one of the compared parameters.
 */
using System.Diagnostics;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class NegOutputParamDiff : QualifiedDiff, IDiffElement
    {
        #region DiffModel-specific Properties

        #region Properties in Diff Class

        #region DopBaseRef

        public DopBaseLinkDiff DopBaseRef
        {
            get
            {
                IDiffElement value = null;
                // Yields null when no property dictionary exists, when the key is absent, or when
                // the stored entry is not a DopBaseLinkDiff.
                if (mProperties != null) mProperties.TryGetValue("DopBaseRef", out value);
                return value as DopBaseLinkDiff;
            }
            set
            {
                // Writes under the same key the getter reads, replacing any earlier entry; a
                // stored null reads back as null.
                mProperties["DopBaseRef"] = value;
            }
        }

        #endregion

        #endregion



        #region Properties in Quasi-Diff Class

        #region Variant Diagnostic Layer OdxElement

        /// <summary>
        /// Hides the base Left with a typed view over mLeft; if the stored object is not a
        /// VNegOutputParam the getter returns null instead of throwing.
        /// </summary>
        public new VNegOutputParam Left
        {
            [DebuggerStepThrough]
            get { return mLeft as VNegOutputParam; }
            [DebuggerStepThrough]
            set { mLeft = value; }
        }

        public new VNegOutputParam Right
        {
            [DebuggerStepThrough]
            get { return mRight as VNegOutputParam; }
            [DebuggerStepThrough]
            set { mRight = value; }
        }
        #endregion

        #endregion

        #endregion

        #region Constructors

        [DebuggerStepThrough]
        public NegOutputParamDiff(VNegOutputParam left, VNegOutputParam right, DiffResult result) : base(left, right, result)
        {
        }

        [DebuggerStepThrough]
        public NegOutputParamDiff(VNegOutputParam left, VNegOutputParam right) : this(left, right, DiffResult.Unknown)
        {
        }

        [DebuggerStepThrough]
        private NegOutputParamDiff() : this(null, null, DiffResult.Unknown)
        { }

        #endregion

        #region Visitors

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNegOutputParam(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result is visited through Right; every other result, Unknown included,
            // goes through Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNegOutputParam(Right);
            }
            else
            {
                visitor.VisitNegOutputParam(Left);
            }
        }
        

        #endregion
    }
}
