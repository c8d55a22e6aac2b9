/*
 * Represents the comparison of two VLinkComparamRef elements, building on OdxlinkDiff rather than
 * OdxElementDiff. Three sub-diffs sit in the inherited keyed store: a choice between a simple and
 * a complex value, a description, and a base comparam diff. Each getter casts its entry to the
 * declared type and returns null when the key is absent or the type does not match. The Accept
 * overloads hand this diff or one compared element to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class LinkComparamRefDiff : OdxlinkDiff
    {
        /// <summary>
        /// Declared as an interface type, so whichever implementing diff is stored under this key
        /// is returned, whatever its concrete class.
        /// </summary>
        public ISimpleValueComplexValueChoiceDiff SimpleValueComplexValueChoice
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("SimpleValueComplexValueChoice", out result);
                }
                return result as ISimpleValueComplexValueChoiceDiff;
            }
            set
            {
                mProperties["SimpleValueComplexValueChoice"] = value;
            }
        }
        public DescriptionDiff Desc
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Desc", out result);
                }
                return result as DescriptionDiff;
            }
            set
            {
                mProperties["Desc"] = value;
            }
        }
        /// <summary>
        /// Nests a BaseComparamDiff as a child element under the key "BaseComparam".
        /// </summary>
        public BaseComparamDiff BaseComparam
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("BaseComparam", out result);
                }
                return result as BaseComparamDiff;
            }
            set
            {
                mProperties["BaseComparam"] = value;
            }
        }
        /// <summary>
        /// Casts the base fields to VLinkComparamRef; a different element type stored there reads
        /// as null.
        /// </summary>
        public VLinkComparamRef Left { get { return mLeft as VLinkComparamRef; } set { mLeft = value; } }
        public VLinkComparamRef Right { get { return mRight as VLinkComparamRef; } set { mRight = value; } }

        /// <summary>
        /// Creates a new LinkComparamRefDiff object.
        /// </summary>
        public LinkComparamRefDiff(VLinkComparamRef left, VLinkComparamRef right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// Creates a LinkComparamRefDiff element that has a diff state DiffResult.Unknown
        /// </summary>
        public LinkComparamRefDiff(VLinkComparamRef left, VLinkComparamRef right)
            : this(left, right, DiffResult.Unknown)
        {

        }

        private LinkComparamRefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Accepts an Odx diff model visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLinkComparamRef(this);
        }

        /// <summary>
        /// Accepts an Odx element visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right; any other Result, Unknown included, visits Left.
            if(Result == DiffResult.Added)
            {
                visitor.VisitLinkComparamRef(Right);
            }
            else
            {
                visitor.VisitLinkComparamRef(Left);
            }
        }
    }
}
