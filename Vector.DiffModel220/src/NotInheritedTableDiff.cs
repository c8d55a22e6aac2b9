/*
 * Compares a not-inherited table entry between a left and a right model. The diff of its
 * TableSnref reference is a TableLinkDiff stored in mProperties under "TableSnref". Typed Left and
 * Right views read and write the base fields mLeft and mRight. The two Accept overloads route a
 * visitor either to this diff or to the compared left or right element.
 */
using System.Diagnostics;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class NotInheritedTableDiff : OdxElementDiff, IDiffElement
    {
        #region DiffModel-specific Properties

        #region Properties in Diff Class

        #region TableSnref

        public TableLinkDiff TableSnref
        {
            get
            {
                IDiffElement value = null;
                // Yields null when no dictionary exists, the key is absent, or the entry is not a
                // TableLinkDiff.
                if (mProperties != null) mProperties.TryGetValue("TableSnref", out value);
                return value as TableLinkDiff;
            }
            set
            {
                // Overwrites any previous entry under the same key the getter reads.
                mProperties["TableSnref"] = value;
            }
        }

        #endregion

        #endregion



        #region Properties in Quasi-Diff Class

        #region Variant Diagnostic Layer OdxElement

        /// <summary>
        /// Hides the base Left with a typed cast of mLeft; returns null on a type mismatch.
        /// </summary>
        public new VNotInheritedTable Left
        {
            [DebuggerStepThrough]
            get { return mLeft as VNotInheritedTable; }
            [DebuggerStepThrough]
            set { mLeft = value; }
        }

        public new VNotInheritedTable Right
        {
            [DebuggerStepThrough]
            get { return mRight as VNotInheritedTable; }
            [DebuggerStepThrough]
            set { mRight = value; }
        }
        #endregion

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Passes both sides and the result to OdxElementDiff; the two-argument overload uses
        /// DiffResult.Unknown.
        /// </summary>
        [DebuggerStepThrough]
        public NotInheritedTableDiff(VNotInheritedTable left, VNotInheritedTable right, DiffResult result) : base(left, right, result)
        {
        }

        [DebuggerStepThrough]
        public NotInheritedTableDiff(VNotInheritedTable left, VNotInheritedTable right) : this(left, right, DiffResult.Unknown)
        {
        }

        [DebuggerStepThrough]
        private NotInheritedTableDiff() : this(null, null, DiffResult.Unknown)
        { }

        #endregion

        #region Visitors

        /// <summary>
        /// Double dispatch: the visitor gets the whole diff, including its TableSnref diff.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedTable(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; any other result, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNotInheritedTable(Right);
            }
            else
            {
                visitor.VisitNotInheritedTable(Left);
            }
        }
        
        #endregion
    }
}
