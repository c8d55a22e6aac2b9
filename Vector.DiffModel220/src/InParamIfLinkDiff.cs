/*
 * Records how two VInParamIfLink elements differ, keeping each compared sub-part as a diff element
 * in the inherited mProperties table under a fixed string key. Link and Inparamif read from that
 * table, and Left and Right narrow the inherited mLeft and mRight to the link type. One Accept
 * overload walks the diff tree and the other walks the underlying model element. The Is/GetAs
 * pairs answer the in-or-out choice interface.
 */
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    public class InParamIfLinkDiff: OdxElementDiff, IInParamIfLinkOutParamIfLinkChoiceDiff
    {
        public ILinkDiff Link
        {
            get
            {
                // The result stays null when mProperties is null or has no "Link" entry, and the
                // as cast also gives null if the stored entry is not an ILinkDiff.
                IDiffElement result = null;
                mProperties?.TryGetValue("Link", out result);
                return result as ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }

        public IInParamIfDiff Inparamif
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("Inparamif", out result);
                return result as IInParamIfDiff;
            }
            set { mProperties["Inparamif"] = value; }
        }

        public VInParamIfLink Left
        {
            get { return mLeft as VInParamIfLink; }
            set { mLeft = value; }
        }

        public VInParamIfLink Right
        {
            get { return mRight as VInParamIfLink; }
            set { mRight = value; }
        }

        public InParamIfLinkDiff(VInParamIfLink left, VInParamIfLink right, DiffResult result) : base(left, right, result) { }
        public InParamIfLinkDiff(VInParamIfLink left, VInParamIfLink right) : this(left, right, DiffResult.Unknown) { }
        private InParamIfLinkDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInParamIfLink(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an added element is visited through Right; every other result, Unknown
            // included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInParamIfLink(Right);
            }
            else
            {
                visitor.VisitInParamIfLink(Left);
            }
        }

        public bool IsInParamIfSnref()
        {
            // Without a Link diff this returns false instead of throwing.
            return ((Link != null) && (Link.IsSnref()));
        }

        public InParamIfLinkDiff GetAsInParamIfSnref()
        {
            return IsInParamIfSnref() ? this : null;
        }

        public bool IsInParamIfSnpathref()
        {
            return ((Link != null) && (Link.IsSnpathref()));
        }

        public InParamIfLinkDiff GetAsInParamIfSnpathref()
        {
            return IsInParamIfSnpathref() ? this : null;
        }

        public bool IsOutParamIfSnref()
        {
            // This and the other out-parameter members below are fixed at false or null, because
            // this type only stands for the in-parameter branch of the choice.
            return false;
        }

        public OutParamIfLinkDiff GetAsOutParamIfSnref()
        {
            return null;
        }

        public bool IsOutParamIfSnpathref()
        {
            return false;
        }

        public OutParamIfLinkDiff GetAsOutParamIfSnpathref()
        {
            return null;
        }
    }

}
