/*
 * Compares a not-inherited DOP entry between a left and a right model. Its DopBaseSnref reference
 * diff is a DopBaseLinkDiff, the same type NegOutputParamDiff uses for DopBaseRef, stored in
 * mProperties under "DopBaseSnref". Typed Left and Right views share the base fields mLeft and
 * mRight. Accept dispatches a visitor either to this diff or to one compared element.
 */
using System.Diagnostics;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class NotInheritedDopDiff : OdxElementDiff, IDiffElement
    {
        #region DiffModel-specific Properties

        #region Properties in Diff Class

        #region DopBaseSnref

        public DopBaseLinkDiff DopBaseSnref
        {
            get
            {
                IDiffElement value = null;
                // Yields null for a missing dictionary, a missing key or an entry that is not a
                // DopBaseLinkDiff.
                if (mProperties != null) mProperties.TryGetValue("DopBaseSnref", out value);
                return value as DopBaseLinkDiff;
            }
            set
            {
                // Uses the same key string as the getter; any earlier entry is replaced.
                mProperties["DopBaseSnref"] = value;
            }
        }

        #endregion

        #endregion



        #region Properties in Quasi-Diff Class

        #region Variant Diagnostic Layer OdxElement

        /// <summary>
        /// Hides the base Left with a typed cast of mLeft; a non-matching element reads as null.
        /// </summary>
        public new VNotInheritedDop Left
        {
            [DebuggerStepThrough]
            get { return mLeft as VNotInheritedDop; }
            [DebuggerStepThrough]
            set { mLeft = value; }
        }

        public new VNotInheritedDop Right
        {
            [DebuggerStepThrough]
            get { return mRight as VNotInheritedDop; }
            [DebuggerStepThrough]
            set { mRight = value; }
        }
        #endregion

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Hands both sides and the result to OdxElementDiff; the two-argument overload supplies
        /// DiffResult.Unknown.
        /// </summary>
        [DebuggerStepThrough]
        public NotInheritedDopDiff(VNotInheritedDop left, VNotInheritedDop right, DiffResult result) : base(left, right, result)
        {
        }

        [DebuggerStepThrough]
        public NotInheritedDopDiff(VNotInheritedDop left, VNotInheritedDop right) : this(left, right, DiffResult.Unknown)
        {
        }

        [DebuggerStepThrough]
        private NotInheritedDopDiff() : this(null, null, DiffResult.Unknown)
        { }

        #endregion

        #region Visitors

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedDop(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added is visited through Right; everything else goes through Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNotInheritedDop(Right);
            }
            else
            {
                visitor.VisitNotInheritedDop(Left);
            }
        }
        

        #endregion
    }
}
