/*
 * Compares two VDtcDopLink elements. The link diff and the diff of the linked DTC-DOP are kept as
 * separate entries in the inherited mProperties map. The Link entry is typed only by the ILinkDiff
 * interface, so any diff implementing it can be stored there, while DtcDop must be a DtcDopDiff or
 * it reads back as null. Visitors receive either this diff or the compared element chosen by the
 * Added check.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DtcDopLinkDiff : OdxElementDiff, IDiffElement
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

        public DtcDopDiff DtcDop
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DtcDop", out ret);
                }
                // A DtcDopDiff stored here is a full diff of the linked DTC-DOP, with its own
                // members and Accept methods.
                return ret as DtcDopDiff;
            }
            set
            {
                mProperties["DtcDop"] = value;
            }
        }



        new public VDtcDopLink Left
        {
            get
            {
                return mLeft as VDtcDopLink;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VDtcDopLink Right
        {
            get
            {
                return mRight as VDtcDopLink;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        public DtcDopLinkDiff(VDtcDopLink left, VDtcDopLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DtcDopLinkDiff(VDtcDopLink left, VDtcDopLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        DtcDopLinkDiff()
            : this(null, null)
        {
        }

        #endregion

        #region Accept

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtcDopLink(this);
        }

        /// <summary>
        /// Gives the visitor Right for an Added diff and Left for any other result.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtcDopLink(Right);
            }
            else
            {
                visitor.VisitDtcDopLink(Left);
            }
        }

        #endregion

    }
}
