/*
 * Compares two VDynamicLengthField elements, adding to the FieldDiff members an Offset value diff
 * and a diff of the item-count determination. Both live in the inherited mProperties map, keyed by
 * property name. Getters return null on a missing map, a missing key or a type mismatch, and
 * setters need the map to exist. The Accept overloads route visitors to the field-specific
 * methods.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DynamicLengthFieldDiff : FieldDiff, IDiffElement
	{
        public PrimitiveTypeDiff<uint> Offset
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Offset", out ret);
                }
                // The cast must name UInt32 exactly; a stored PrimitiveTypeDiff over another
                // numeric type reads back as null.
                return ret as PrimitiveTypeDiff<System.UInt32>;
            }
            set
            {
                mProperties["Offset"] = value;
            }
        }

        public DetermineNumberOfItemsDiff DetermineNumberOfItems
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DetermineNumberOfItems", out ret);
                }
                return ret as DetermineNumberOfItemsDiff;
            }
            set
            {
                mProperties["DetermineNumberOfItems"] = value;
            }
        }



        /// <summary>
        /// Hides FieldDiff.Left, so code holding this object as a FieldDiff sees the VField view
        /// instead, though both read mLeft.
        /// </summary>
        new public VDynamicLengthField Left
        {
            get
            {
                return mLeft as VDynamicLengthField;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VDynamicLengthField Right
        {
            get
            {
                return mRight as VDynamicLengthField;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        /// <summary>
        /// Forwards to the FieldDiff constructor, which passes the same values on to its own base.
        /// </summary>
        public DynamicLengthFieldDiff(VDynamicLengthField left, VDynamicLengthField right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DynamicLengthFieldDiff(VDynamicLengthField left, VDynamicLengthField right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        DynamicLengthFieldDiff()
            : this(null, null)
        {
        }

        #endregion

        #region Accept

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynamicLengthField(this);
        }

        /// <summary>
        /// Added diffs hand Right to the visitor; all other results hand Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynamicLengthField(Right);
            }
            else
            {
                visitor.VisitDynamicLengthField(Left);
            }
        }

        #endregion

    }
}
