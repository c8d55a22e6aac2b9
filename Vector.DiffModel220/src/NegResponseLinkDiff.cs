/*
 * Compares a negative-response link between a left and a right model. Two nested diffs sit in the
 * mProperties dictionary: the link itself under "Link", typed only as ILinkDiff, and the
 * referenced negative response under "NegResponse" as a NegResponseDiff. Left and Right are typed
 * views over the base fields mLeft and mRight. Accept either visits this diff as a whole or,
 * depending on Result, one of the compared link objects.
 */
using System.Diagnostics;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class NegResponseLinkDiff : OdxElementDiff, IDiffElement
    {
        #region DiffModel-specific Properties

        #region Properties in Diff Class

        #region Link

        /// <summary>
        /// Any ILinkDiff implementation can be held here; the getter returns null for a missing
        /// dictionary, a missing key or an entry of another type.
        /// </summary>
        public ILinkDiff Link
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null) mProperties.TryGetValue("Link", out value);
                return value as ILinkDiff;
            }
            set
            {
                // The key string must match the getter's exactly, or the value is stored but never
                // read back through this property.
                mProperties["Link"] = value;
            }
        }

        #endregion

        #region NegResponse

        /// <summary>
        /// Same lookup as Link, keyed "NegResponse"; an entry that is not a NegResponseDiff reads
        /// as null.
        /// </summary>
        public NegResponseDiff NegResponse
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null) mProperties.TryGetValue("NegResponse", out value);
                return value as NegResponseDiff;
            }
            set
            {
                mProperties["NegResponse"] = value;
            }
        }

        #endregion

        #endregion



        #region Properties in Quasi-Diff Class

        #region Variant Diagnostic Layer OdxElement

        /// <summary>
        /// Typed view over the shared mLeft field; returns null if it holds another element type.
        /// </summary>
        public new VNegResponseLink Left
        {
            [DebuggerStepThrough]
            get { return mLeft as VNegResponseLink; }
            [DebuggerStepThrough]
            set { mLeft = value; }
        }

        public new VNegResponseLink Right
        {
            [DebuggerStepThrough]
            get { return mRight as VNegResponseLink; }
            [DebuggerStepThrough]
            set { mRight = value; }
        }
        #endregion

        #endregion

        #endregion

        #region Constructors

        [DebuggerStepThrough]
        public NegResponseLinkDiff(VNegResponseLink left, VNegResponseLink right, DiffResult result) : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown, so the VOdxElementVisitor overload visits
        /// Left for such a diff while the result stays Unknown.
        /// </summary>
        [DebuggerStepThrough]
        public NegResponseLinkDiff(VNegResponseLink left, VNegResponseLink right) : this(left, right, DiffResult.Unknown)
        {
        }

        [DebuggerStepThrough]
        private NegResponseLinkDiff() : this(null, null, DiffResult.Unknown)
        { }

        #endregion

        #region Visitors

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Double dispatch: the visitor receives the whole diff, with both sides and its nested
            // Link and NegResponse diffs.
            visitor.VisitNegResponseLink(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; any other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNegResponseLink(Right);
            }
            else
            {
                visitor.VisitNegResponseLink(Left);
            }
        }
        

        #endregion
    }
}
