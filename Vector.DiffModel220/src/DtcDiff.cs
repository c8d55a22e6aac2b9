/*
 * Stores the comparison of two VDtc elements, a left and a right side, along with a breakdown per
 * member. Each member diff is kept in the inherited mProperties map under a key string equal to
 * its property name. A getter looks up its key and casts the entry, so a missing map, an unset key
 * or an entry of another diff type all read back as null. The Accept overloads give a visitor
 * either this diff or one of the compared elements. The IDtcProxyDiff members mark this object as
 * a direct DTC rather than a DTC reference.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DtcDiff : OdxElementDiff, IDtcProxyDiff, IDiffElement
	{
        /// <summary>
        /// Every member property below follows one pattern: its getter and setter share one key
        /// string. Renaming the key in only one of them would leave the stored value unreachable
        /// through the property.
        /// </summary>
        public PrimitiveTypeDiff<string> ShortName
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ShortName", out ret);
                }
                // The as-cast gives null instead of throwing when the entry under this key has
                // another diff type.
                return ret as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                // Adds the entry or replaces an earlier one under the same key. Unlike the getter,
                // the setter needs mProperties to be non-null.
                mProperties["ShortName"] = value;
            }
        }

        public PrimitiveTypeDiff<uint> TroubleCode
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("TroubleCode", out ret);
                }
                return ret as PrimitiveTypeDiff<System.UInt32>;
            }
            set
            {
                mProperties["TroubleCode"] = value;
            }
        }

        public PrimitiveTypeDiff<string> DisplayTroubleCode
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DisplayTroubleCode", out ret);
                }
                return ret as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["DisplayTroubleCode"] = value;
            }
        }

        public TextDiff Text
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Text", out ret);
                }
                return ret as TextDiff;
            }
            set
            {
                mProperties["Text"] = value;
            }
        }

        public PrimitiveTypeDiff<byte> Level
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Level", out ret);
                }
                return ret as PrimitiveTypeDiff<System.Byte>;
            }
            set
            {
                mProperties["Level"] = value;
            }
        }

        public SdgCollectionDiff SdgCollection
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SdgCollection", out ret);
                }
                return ret as SdgCollectionDiff;
            }
            set
            {
                mProperties["SdgCollection"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out ret);
                }
                return ret as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out ret);
                }
                return ret as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }

        public PrimitiveTypeDiff<bool> IsTemporary
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsTemporary", out ret);
                }
                return ret as PrimitiveTypeDiff<System.Boolean>;
            }
            set
            {
                mProperties["IsTemporary"] = value;
            }
        }



        /// <summary>
        /// Hides the inherited Left with a VDtc-typed view of mLeft. Which property runs depends on
        /// the static type of the reference, and an element of another type in mLeft reads as null.
        /// </summary>
        new public VDtc Left
        {
            get
            {
                return mLeft as VDtc;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VDtc Right
        {
            get
            {
                return mRight as VDtc;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        /// <summary>
        /// Passes both sides and the known outcome to the base constructor. A null side is
        /// accepted, since the parameterless constructor passes two nulls.
        /// </summary>
        public DtcDiff(VDtc left, VDtc right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DtcDiff(VDtc left, VDtc right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private, so only code in this class can build an empty diff; it ends with null sides and
        /// an Unknown result.
        /// </summary>
        DtcDiff()
            : this(null, null)
        {
        }

        #endregion

        #region Accept

        /// <summary>
        /// Calls the visitor's DTC-specific method with the diff itself, so the visitor can read
        /// the member diffs above.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtc(this);
        }

        /// <summary>
        /// Hands over a model element instead of the diff: Right when Result is Added, and Left for
        /// every other result, Unknown included.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtc(Right);
            }
            else
            {
                visitor.VisitDtc(Left);
            }
        }

        #endregion

        #region IDtcProxyDiff

        /// <summary>
        /// These four members let a caller holding an IDtcProxyDiff tell which concrete kind it has
        /// without a type test. DtcLinkDiff gives the opposite answers.
        /// </summary>
        public bool IsDtcRef()
        {
            return false;
        }

        public DtcLinkDiff GetAsDtcRef()
        {
            // Null because this is not a reference; callers should check IsDtcRef before using the
            // result.
            return null;
        }

        public bool IsDtc()
        {
            return true;
        }

        public DtcDiff GetAsDtc()
        {
            return this;
        }

        #endregion

    }
}
