/*
 * Compares a not-inherited global negative response between a left and a right model. The diff of
 * its GlobalNegResponseSnref reference is a GlobalNegResponseLinkDiff held in mProperties under
 * "GlobalNegResponseSnref". Left and Right are typed views over the base fields mLeft and mRight.
 * One Accept overload hands the visitor this diff; the other hands it the right element for Added
 * results and the left element otherwise.
 */
using System.Diagnostics;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class NotInheritedGlobalNegResponseDiff : OdxElementDiff, IDiffElement
    {
        #region DiffModel-specific Properties

        #region Properties in Diff Class

        #region GlobalNegResponseSnref

        public GlobalNegResponseLinkDiff GlobalNegResponseSnref
        {
            get
            {
                IDiffElement value = null;
                // Returns null when the dictionary is absent, the key is missing, or the entry is
                // of another type than GlobalNegResponseLinkDiff.
                if (mProperties != null) mProperties.TryGetValue("GlobalNegResponseSnref", out value);
                return value as GlobalNegResponseLinkDiff;
            }
            set
            {
                // Replaces any earlier entry under this key; the key text must match the getter's.
                mProperties["GlobalNegResponseSnref"] = value;
            }
        }

        #endregion

        #endregion



        #region Properties in Quasi-Diff Class

        #region Variant Diagnostic Layer OdxElement

        /// <summary>
        /// Typed view over mLeft; a stored object of another element type reads as null.
        /// </summary>
        public new VNotInheritedGlobalNegResponse Left
        {
            [DebuggerStepThrough]
            get { return mLeft as VNotInheritedGlobalNegResponse; }
            [DebuggerStepThrough]
            set { mLeft = value; }
        }

        /// <summary>
        /// Writing Right also changes what the base class sees, since both use mRight.
        /// </summary>
        public new VNotInheritedGlobalNegResponse Right
        {
            [DebuggerStepThrough]
            get { return mRight as VNotInheritedGlobalNegResponse; }
            [DebuggerStepThrough]
            set { mRight = value; }
        }
        #endregion

        #endregion

        #endregion

        #region Constructors

        [DebuggerStepThrough]
        public NotInheritedGlobalNegResponseDiff(VNotInheritedGlobalNegResponse left, VNotInheritedGlobalNegResponse right, DiffResult result) : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown, which makes the VOdxElementVisitor overload
        /// visit Left.
        /// </summary>
        [DebuggerStepThrough]
        public NotInheritedGlobalNegResponseDiff(VNotInheritedGlobalNegResponse left, VNotInheritedGlobalNegResponse right) : this(left, right, DiffResult.Unknown)
        {
        }

        [DebuggerStepThrough]
        private NotInheritedGlobalNegResponseDiff() : this(null, null, DiffResult.Unknown)
        { }

        #endregion

        #region Visitors

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedGlobalNegResponse(this);
        }
        
                /// <summary>
                /// Added visits Right; Unknown and every other result visit Left.
                /// </summary>
                public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitNotInheritedGlobalNegResponse(Right);
            }
            else
            {
                visitor.VisitNotInheritedGlobalNegResponse(Left);
            }
        }
        

        #endregion
    }
}
