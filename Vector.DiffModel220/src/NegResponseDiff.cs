/*
 * Represents the comparison of a negative response between a left and a right model, building on
 * ResponseDiff and adding no diff properties of its own. The typed Left and Right views share
 * storage with the base through mLeft and mRight. The two Accept overloads send a visitor either
 * to this diff or to one of the compared responses.
 */
using System.Diagnostics;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class NegResponseDiff : ResponseDiff, IDiffElement
    {
        #region DiffModel-specific Properties

        #region Properties in Diff Class

        #endregion



        #region Properties in Quasi-Diff Class

        #region Variant Diagnostic Layer OdxElement

        /// <summary>
        /// Reinterprets the shared mLeft field and returns null when it holds something other than
        /// a VNegResponse.
        /// </summary>
        public new VNegResponse Left
        {
            [DebuggerStepThrough]
            get { return mLeft as VNegResponse; }
            [DebuggerStepThrough]
            set { mLeft = value; }
        }

        public new VNegResponse Right
        {
            [DebuggerStepThrough]
            get { return mRight as VNegResponse; }
            [DebuggerStepThrough]
            set { mRight = value; }
        }
        #endregion

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// The result goes straight to ResponseDiff; the two-argument overload below passes
        /// DiffResult.Unknown.
        /// </summary>
        [DebuggerStepThrough]
        public NegResponseDiff(VNegResponse left, VNegResponse right, DiffResult result) : base(left, right, result)
        {
        }

        [DebuggerStepThrough]
        public NegResponseDiff(VNegResponse left, VNegResponse right) : this(left, right, DiffResult.Unknown)
        {
        }

        [DebuggerStepThrough]
        private NegResponseDiff() : this(null, null, DiffResult.Unknown)
        { }

        #endregion

        #region Visitors

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNegResponse(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; Unknown and every other result visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNegResponse(Right);
            }
            else
            {
                visitor.VisitNegResponse(Left);
            }
        }
        

        #endregion
    }
}
