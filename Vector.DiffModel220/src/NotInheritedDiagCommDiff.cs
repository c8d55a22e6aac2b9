/*
 * Compares a not-inherited diag-comm entry between a left and a right model. The diff of its
 * DiagCommSnref reference is a DiagCommLinkDiff kept in mProperties under "DiagCommSnref". Typed
 * Left and Right views read and write the base fields mLeft and mRight. Two Accept overloads
 * dispatch a visitor either to this diff or to the left or right element.
 */
using System.Diagnostics;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class NotInheritedDiagCommDiff : OdxElementDiff, IDiffElement
    {
        #region DiffModel-specific Properties

        #region Properties in Diff Class

        #region DiagCommSnref

        public DiagCommLinkDiff DiagCommSnref
        {
            get
            {
                IDiffElement value = null;
                // Returns null when no dictionary exists, the key is missing, or the entry is not
                // a DiagCommLinkDiff.
                if (mProperties != null) mProperties.TryGetValue("DiagCommSnref", out value);
                return value as DiagCommLinkDiff;
            }
            set
            {
                // Overwrites any previous entry stored for this key.
                mProperties["DiagCommSnref"] = value;
            }
        }

        #endregion

        #endregion



        #region Properties in Quasi-Diff Class

        #region Variant Diagnostic Layer OdxElement

        /// <summary>
        /// Typed view over mLeft; returns null when the stored element is not a
        /// VNotInheritedDiagComm.
        /// </summary>
        public new VNotInheritedDiagComm Left
        {
            [DebuggerStepThrough]
            get { return mLeft as VNotInheritedDiagComm; }
            [DebuggerStepThrough]
            set { mLeft = value; }
        }

        public new VNotInheritedDiagComm Right
        {
            [DebuggerStepThrough]
            get { return mRight as VNotInheritedDiagComm; }
            [DebuggerStepThrough]
            set { mRight = value; }
        }
        #endregion

        #endregion

        #endregion

        #region Constructors

        [DebuggerStepThrough]
        public NotInheritedDiagCommDiff(VNotInheritedDiagComm left, VNotInheritedDiagComm right, DiffResult result) : base(left, right, result)
        {
        }

        [DebuggerStepThrough]
        public NotInheritedDiagCommDiff(VNotInheritedDiagComm left, VNotInheritedDiagComm right) : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Leaves both sides null with an Unknown result; being private, code outside the class
        /// cannot create such an empty instance directly.
        /// </summary>
        [DebuggerStepThrough]
        private NotInheritedDiagCommDiff() : this(null, null, DiffResult.Unknown)
        { }

        #endregion

        #region Visitors

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedDiagComm(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; Unknown and every other result visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNotInheritedDiagComm(Right);
            }
            else
            {
                visitor.VisitNotInheritedDiagComm(Left);
            }
        }
        

        #endregion
    }
}
