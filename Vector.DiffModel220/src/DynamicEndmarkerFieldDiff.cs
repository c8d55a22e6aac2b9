/*
 * Compares two VDynamicEndmarkerField elements, adding one entry to the FieldDiff members: the
 * diff of its data object property reference. That entry is typed as DynEndDopRefDiff, whose own
 * members hold the termination value and referenced DOP diffs. Readers therefore reach those
 * values in two steps.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DynamicEndmarkerFieldDiff : FieldDiff, IDiffElement
	{
        public DynEndDopRefDiff DataObjectPropRef
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DataObjectPropRef", out ret);
                }
                // Returns null unless the stored entry is a DynEndDopRefDiff, including when
                // mProperties itself is null.
                return ret as DynEndDopRefDiff;
            }
            set
            {
                mProperties["DataObjectPropRef"] = value;
            }
        }



        /// <summary>
        /// Hides FieldDiff's VField-typed Left with a narrower VDynamicEndmarkerField view of the
        /// same mLeft field.
        /// </summary>
        new public VDynamicEndmarkerField Left
        {
            get
            {
                return mLeft as VDynamicEndmarkerField;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VDynamicEndmarkerField Right
        {
            get
            {
                return mRight as VDynamicEndmarkerField;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        public DynamicEndmarkerFieldDiff(VDynamicEndmarkerField left, VDynamicEndmarkerField right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DynamicEndmarkerFieldDiff(VDynamicEndmarkerField left, VDynamicEndmarkerField right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        DynamicEndmarkerFieldDiff()
            : this(null, null)
        {
        }

        #endregion

        #region Accept

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynamicEndmarkerField(this);
        }

        /// <summary>
        /// Passes Right to the visitor for an Added diff and Left for every other result.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynamicEndmarkerField(Right);
            }
            else
            {
                visitor.VisitDynamicEndmarkerField(Left);
            }
        }

        #endregion

    }
}
