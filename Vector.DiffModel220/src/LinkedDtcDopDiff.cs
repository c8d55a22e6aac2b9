/*
 * Represents the comparison of two VLinkedDtcDop elements with two nested sub-diffs, one for a
 * collection of DTC links and one for DtcDopRef, both held in the inherited keyed property store.
 * Getters return null for missing or mistyped entries, and the Accept overloads route this diff or
 * one of the compared elements to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// diffs <see cref="VLinkedDtcDop"/>.
    /// </summary>
    public class LinkedDtcDopDiff : OdxElementDiff
    {
        /// <summary>
        /// Stores a DtcLinkCollectionDiff, a diff of a whole collection rather than of a single
        /// value, under the key "DtcLinkCollection".
        /// </summary>
        public DtcLinkCollectionDiff DtcLinkCollection
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("DtcLinkCollection", out result);
                }
                return result as DtcLinkCollectionDiff;
            }
            set
            {
                mProperties["DtcLinkCollection"] = value;
            }
        }
        /// <summary>
        /// The property name DtcDopRef and its key differ from the returned type DtcDopLinkDiff;
        /// the getter and the setter must agree on the key string, not on the type name.
        /// </summary>
        public DtcDopLinkDiff DtcDopRef
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("DtcDopRef", out result);
                }
                return result as DtcDopLinkDiff;
            }
            set
            {
                mProperties["DtcDopRef"] = value;
            }
        }
        public VLinkedDtcDop Left { get { return mLeft as VLinkedDtcDop; } set { mLeft = value; } }
        public VLinkedDtcDop Right { get { return mRight as VLinkedDtcDop; } set { mRight = value; } }

        /// <summary>
        /// Creates a new LinkedDtcDopDiff object.
        /// </summary>
        public LinkedDtcDopDiff(VLinkedDtcDop left, VLinkedDtcDop right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// Creates a LinkedDtcDopDiff element that has a diff state DiffResult.Unknown
        /// </summary>
        public LinkedDtcDopDiff(VLinkedDtcDop left, VLinkedDtcDop right)
            : this(left, right, DiffResult.Unknown)
        {

        }

        private LinkedDtcDopDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Accepts an Odx diff model visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLinkedDtcDop(this);
        }

        /// <summary>
        /// Accepts an Odx element visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; all other results select Left.
            if(Result == DiffResult.Added)
            {
                visitor.VisitLinkedDtcDop(Right);
            }
            else
            {
                visitor.VisitLinkedDtcDop(Left);
            }
        }
    }
}
