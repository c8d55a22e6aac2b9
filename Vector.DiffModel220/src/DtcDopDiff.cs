/*
 * Compares two VDtcDop elements. On top of the inherited DopBaseDiff members it adds diffs for the
 * coded type, physical type, computation method, DTC proxy list, linked DTC-DOP list and
 * visibility. Each member is kept in the inherited mProperties map under a key equal to its
 * property name and is read back with an as-cast, so an absent or differently typed entry reads as
 * null. The Accept overloads send visitors either to this diff or to one of the two compared
 * elements.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DtcDopDiff : DopBaseDiff, IDiffElement
	{
        /// <summary>
        /// As in the other members, the getter returns null when mProperties is null, but the
        /// setter writes into the map and so needs it to exist.
        /// </summary>
        public DiagCodedTypeDiff DiagCodedType
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagCodedType", out ret);
                }
                return ret as DiagCodedTypeDiff;
            }
            set
            {
                mProperties["DiagCodedType"] = value;
            }
        }

        public PhysicalTypeDiff PhysicalType
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("PhysicalType", out ret);
                }
                return ret as PhysicalTypeDiff;
            }
            set
            {
                mProperties["PhysicalType"] = value;
            }
        }

        public CompuMethodDiff CompuMethod
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("CompuMethod", out ret);
                }
                return ret as CompuMethodDiff;
            }
            set
            {
                mProperties["CompuMethod"] = value;
            }
        }

        public DtcProxyCollectionDiff DtcProxyCollection
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DtcProxyCollection", out ret);
                }
                // A null here means no collection diff was recorded for the DTC proxies, which is
                // not the same as an empty collection diff.
                return ret as DtcProxyCollectionDiff;
            }
            set
            {
                mProperties["DtcProxyCollection"] = value;
            }
        }

        public LinkedDtcDopCollectionDiff LinkedDtcDopCollection
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("LinkedDtcDopCollection", out ret);
                }
                return ret as LinkedDtcDopCollectionDiff;
            }
            set
            {
                mProperties["LinkedDtcDopCollection"] = value;
            }
        }

        public PrimitiveTypeDiff<bool> IsVisible
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsVisible", out ret);
                }
                return ret as PrimitiveTypeDiff<System.Boolean>;
            }
            set
            {
                mProperties["IsVisible"] = value;
            }
        }



        /// <summary>
        /// Narrows the inherited side to VDtcDop by hiding the base property, not overriding it. A
        /// non-VDtcDop in mLeft reads as null.
        /// </summary>
        new public VDtcDop Left
        {
            get
            {
                return mLeft as VDtcDop;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VDtcDop Right
        {
            get
            {
                return mRight as VDtcDop;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        /// <summary>
        /// Either side may be null, as the parameterless constructor shows.
        /// </summary>
        public DtcDopDiff(VDtcDop left, VDtcDop right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DtcDopDiff(VDtcDop left, VDtcDop right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private: builds a diff with both sides null and DiffResult.Unknown.
        /// </summary>
        DtcDopDiff()
            : this(null, null)
        {
        }

        #endregion

        #region Accept

        /// <summary>
        /// Visits this diff itself through the visitor's DTC-DOP-specific method.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtcDop(this);
        }

        /// <summary>
        /// Hands over Right only when Result is Added, and Left in every other case.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtcDop(Right);
            }
            else
            {
                visitor.VisitDtcDop(Left);
            }
        }

        #endregion

    }
}
