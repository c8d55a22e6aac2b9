/*
 * Compares two VDtcLink elements, storing the link diff and the diff of the target DTC in the
 * inherited mProperties map. Through IDtcProxyDiff it reports itself as a reference, the
 * counterpart of DtcDiff. Code that walks mixed proxies can therefore branch on IsDtcRef or IsDtc.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DtcLinkDiff : OdxElementDiff, IDtcProxyDiff, IDiffElement
	{
        public ILinkDiff Link
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out ret);
                }
                return ret as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }

        public DtcDiff Dtc
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Dtc", out ret);
                }
                // The target DTC's diff is held as a DtcDiff, so a caller reaches the same member
                // diffs as for a direct DTC.
                return ret as DtcDiff;
            }
            set
            {
                mProperties["Dtc"] = value;
            }
        }



        new public VDtcLink Left
        {
            get
            {
                return mLeft as VDtcLink;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VDtcLink Right
        {
            get
            {
                return mRight as VDtcLink;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        public DtcLinkDiff(VDtcLink left, VDtcLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DtcLinkDiff(VDtcLink left, VDtcLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        DtcLinkDiff()
            : this(null, null)
        {
        }

        #endregion

        #region Accept

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtcLink(this);
        }

        /// <summary>
        /// Chooses the right element only when Result is Added; any other result passes the left
        /// element.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtcLink(Right);
            }
            else
            {
                visitor.VisitDtcLink(Left);
            }
        }

        #endregion

        #region IDtcProxyDiff

        /// <summary>
        /// The answers mirror DtcDiff's: this type takes the reference role and GetAsDtc returns
        /// null, so callers should test IsDtc before calling it.
        /// </summary>
        public bool IsDtcRef()
        {
            return true;
        }

        public DtcLinkDiff GetAsDtcRef()
        {
            // Returns this same instance rather than a new wrapper.
            return this;
        }

        public bool IsDtc()
        {
            return false;
        }

        public DtcDiff GetAsDtc()
        {
            return null;
        }

        #endregion

    }
}
