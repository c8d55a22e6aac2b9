/*
 * Compares two VDynEndDopRef elements. Unlike most diffs here it derives from OdxlinkDiff, so it
 * carries whatever link members that base provides plus two of its own. It stores the termination
 * value as a string diff and the referenced DOP as a DopBaseDiff, both in the inherited
 * mProperties map under keys equal to the property names.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DynEndDopRefDiff : OdxlinkDiff, IDiffElement
	{
        public PrimitiveTypeDiff<string> TerminationValue
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("TerminationValue", out ret);
                }
                return ret as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["TerminationValue"] = value;
            }
        }

        public DopBaseDiff DopBase
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DopBase", out ret);
                }
                // Declared as the base DopBaseDiff type, so a subclass such as DtcDopDiff can be
                // stored here; an entry that is not a DopBaseDiff reads as null.
                return ret as DopBaseDiff;
            }
            set
            {
                mProperties["DopBase"] = value;
            }
        }



        new public VDynEndDopRef Left
        {
            get
            {
                return mLeft as VDynEndDopRef;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VDynEndDopRef Right
        {
            get
            {
                return mRight as VDynEndDopRef;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        /// <summary>
        /// Both sides go unchanged to the OdxlinkDiff constructor together with the result.
        /// </summary>
        public DynEndDopRefDiff(VDynEndDopRef left, VDynEndDopRef right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DynEndDopRefDiff(VDynEndDopRef left, VDynEndDopRef right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        DynEndDopRefDiff()
            : this(null, null)
        {
        }

        #endregion

        #region Accept

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynEndDopRef(this);
        }

        /// <summary>
        /// Visits Right for an Added diff and Left otherwise.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynEndDopRef(Right);
            }
            else
            {
                visitor.VisitDynEndDopRef(Left);
            }
        }

        #endregion

    }
}
