/*
 * Records how two VProgCodeCollection instances compare, as an OdxElementDiff node. Construction
 * passes both sides and the result to the base class and places a DiffList, sized from the
 * collections, under the "ProgCodeCollection" key of mProperties. The ProgCode property is the
 * typed access to that entry. Left and Right hide the base members and cast the shared fields back
 * to VProgCodeCollection, and the Accept overloads hand this diff, or the collection on the
 * relevant side, to a visitor.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff class for the comparison of VProgCodeCollection instances
    /// </summary>
    public class ProgCodeCollectionDiff : OdxElementDiff
    {
        public ProgCodeCollectionDiff(VProgCodeCollection left, VProgCodeCollection right,
                                             DiffResult result)
            : base(left, right, result)
        {
            // prefill the diff list with possible values.
            int maxElements = 0;

            // if two lists are given for comparison
            if (left != null && right != null)
            {
                // With both sides present the longer count wins, so counts of 2 and 4 give 4.
                maxElements = Math.Max(left.Count(), right.Count());
            }

            // list contains only items of the given list 
            else if (left != null)
            {
                maxElements = left.Count();
            }
            else if (right != null)
            {
                maxElements = right.Count();
            }

            mProperties["ProgCodeCollection"] = new DiffList<OdxElementDiff>(maxElements);
        }

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public ProgCodeCollectionDiff(VProgCodeCollection left, VProgCodeCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with two nulls, so the result is Unknown and the list is created with 0.
        /// </summary>
        private ProgCodeCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public DiffList<OdxElementDiff> ProgCode
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ProgCodeCollection", out value);
                }
                // The as cast yields null rather than throwing if the entry holds something other
                // than a DiffList<OdxElementDiff>.
                return value as DiffList<OdxElementDiff>;
            }
            set { mProperties["ProgCodeCollection"] = value; }
        }

        public new VProgCodeCollection Left
        {
            // The setter writes the shared base field, so the base Left sees the same object; this
            // getter gives null if that object is not a VProgCodeCollection.
            get { return mLeft as VProgCodeCollection; }
            set { mLeft = value; }
        }

        public new VProgCodeCollection Right
        {
            get { return mRight as VProgCodeCollection; }
            set { mRight = value; }
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProgCodeCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitProgCodeCollection(Right);
            }
            else
            {
                visitor.VisitProgCodeCollection(Left);
            }
        }
    }
}
