using System;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff class of VDopBaseLink
    /// </summary>
    public class DopBaseLinkDiff : OdxElementDiff
    {
        /// <summary>
        /// standard specified value _Link_ of Type _VOdxElement_ inside a VDopBaseLink
        /// </summary>
        public ILinkDiff Link
        {
            set
            {
                // The link and the DopBase diff are kept under separate keys and set
                // independently.
                mProperties["Link"] = value;
            }

            get
            {
                // The constructor stores no keys, so this stays null until the compare sets it.
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out tmp);
                }
                // The cast gives null when the stored value does not implement ILinkDiff.
                return tmp as ILinkDiff;
            }
        }

        /// <summary>
        /// standard specified value _DopBase_ of Type _VDopBase_ inside a VDopBaseLink
        /// </summary>
        public DopBaseDiff DopBase
        {
            set
            {
                mProperties["DopBase"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DopBase", out tmp);
                }
                // Null when the key is absent or holds another diff type.
                return tmp as DopBaseDiff;
            }
        }

        /// <summary>
        /// left odx64 object
        /// </summary>
        public VDopBaseLink Left
        {
            set
            {
                mLeft = value;
            }
            get
            {
                // Null when the base field is empty or holds another element type.
                return mLeft as VDopBaseLink;
            }
        }

        /// <summary>
        /// right odx64 object
        /// </summary>
        public VDopBaseLink Right
        {
            set
            {
                mRight = value;
            }
            get
            {
                return mRight as VDopBaseLink;
            }
        }


        /// <summary>
        /// constructor of _DopBaseLinkDiff_
        /// </summary>
        public DopBaseLinkDiff(VDopBaseLink left, VDopBaseLink right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// constructor of _DopBaseLinkDiff_
        /// </summary>
        public DopBaseLinkDiff(VDopBaseLink left, VDopBaseLink right)
            : this( left, right , DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor of _DopBaseLinkDiff_
        /// </summary>
        private DopBaseLinkDiff()
            : this((VDopBaseLink)null, (VDopBaseLink)null, DiffResult.Unknown)
        {
            /* no-op */
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDopBaseLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added link exists only on the right, so Right is visited. Any other result,
            // Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDopBaseLink(Right);
                return;
            }

            //DiffResult.Removed || DiffResult.Unchanged || DiffResult.Changed
            visitor.VisitDopBaseLink(Left);

        }
    }


}
