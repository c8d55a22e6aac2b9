/*
 * Compares two VDynDefinedSpec elements and holds one member diff in the inherited mProperties
 * map: the collection diff for the DynIdDefModeInfo entries. Its getter returns null when the map
 * or the entry is missing, or when the entry is not a DynIdDefModeInfoCollectionDiff. Its setter
 * needs the map to exist.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DynDefinedSpecDiff : OdxElementDiff, IDiffElement
	{
        public DynIdDefModeInfoCollectionDiff DynIdDefModeInfoCollection
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DynIdDefModeInfoCollection", out ret);
                }
                return ret as DynIdDefModeInfoCollectionDiff;
            }
            set
            {
                mProperties["DynIdDefModeInfoCollection"] = value;
            }
        }



        /// <summary>
        /// Hides the base Left with a VDynDefinedSpec view; the value read comes from mLeft, which
        /// the base also uses.
        /// </summary>
        new public VDynDefinedSpec Left
        {
            get
            {
                return mLeft as VDynDefinedSpec;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VDynDefinedSpec Right
        {
            get
            {
                return mRight as VDynDefinedSpec;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        public DynDefinedSpecDiff(VDynDefinedSpec left, VDynDefinedSpec right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DynDefinedSpecDiff(VDynDefinedSpec left, VDynDefinedSpec right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private parameterless constructor; it yields a diff with null sides and an Unknown
        /// result.
        /// </summary>
        DynDefinedSpecDiff()
            : this(null, null)
        {
        }

        #endregion

        #region Accept

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynDefinedSpec(this);
        }

        /// <summary>
        /// Added diffs pass Right to the visitor and all others pass Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynDefinedSpec(Right);
            }
            else
            {
                visitor.VisitDynDefinedSpec(Left);
            }
        }

        #endregion

    }
}
