/*
 * Three diff nodes pair a left and a right ECU link collection (proxy, shared-data and variant
 * links) with a comparison result. Each node keeps its per-item child diffs in a DiffList stored
 * in the inherited mProperties map under a fixed key, and its typed list property reads and writes
 * that same key. The constructor builds that list from the sizes of the two inputs. Accept either
 * hands the node itself to a diff-model visitor or hands one side of the pair to an element
 * visitor, choosing the side by Result.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    #region Ecu Proxy Link Collection

    /// <summary>
    /// Diff node for a pair of VEcuProxyLinkCollection values; Left and Right cast the untyped base
    /// fields, so they return null when the stored object is another type.
    /// </summary>
    public class EcuProxyLinkCollectionDiff
        : OdxElementDiff
        , IDiffElement
    {
        /// <summary>
        /// Child diffs live under the key "EcuProxyLinkCollection", which the constructor also
        /// uses, so renaming the key in one place alone would make this getter return null.
        /// </summary>
        public DiffList<OdxElementDiff> EcuProxyLink
        {
            get
            {
                IDiffElement lColl = null;

                // If mProperties is null the lookup is skipped and the getter returns null.
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuProxyLinkCollection", out lColl);
                }

                // The cast returns null when the key is missing or holds something other than a
                // DiffList<OdxElementDiff>.
                return lColl as DiffList<OdxElementDiff>;
            }
            set
            {
                // A value that does not implement IDiffElement is stored as null under the key.
                mProperties["EcuProxyLinkCollection"] = value as IDiffElement;
            }
        }


        public VEcuProxyLinkCollection Left { get { return mLeft as VEcuProxyLinkCollection; } set { mLeft = value; } }

        public VEcuProxyLinkCollection Right { get { return mRight as VEcuProxyLinkCollection; } set { mRight = value; } }


        public EcuProxyLinkCollectionDiff(VEcuProxyLinkCollection left, VEcuProxyLinkCollection right, DiffResult result)
          : base(left, right, result)
        {
            // tmpMax is the larger count when both sides exist, otherwise the count of the side
            // that is present. For example, left 3 and right 5 give 5, left null and right 4 give
            // 4, and both null give 0.
            int tmpMax = 0;

            if (left != null)
            {
                if (right != null)
                {
                    tmpMax = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    tmpMax = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    tmpMax = right.Count();
                }
            }

            // Creates the list before any child diff can be added, so the getter finds a list
            // straight after construction.
            mProperties["EcuProxyLinkCollection"] = new DiffList<OdxElementDiff>(tmpMax);
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuProxyLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result visits the right-hand collection. Every other result, Unknown
            // included, visits Left, which is null when no left side was given.
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuProxyLinkCollection(Right);
            }
            else
            {
                visitor.VisitEcuProxyLinkCollection(Left);
            }
        }


        /// <summary>
        /// Same as the main constructor with the result left as Unknown.
        /// </summary>
        public EcuProxyLinkCollectionDiff(VEcuProxyLinkCollection left, VEcuProxyLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {

        }

        /// <summary>
        /// Builds an empty node with both sides null and a list created from a count of 0.
        /// </summary>
        private EcuProxyLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {

        }
    }

    #endregion

    #region Ecu Shared Data Link Collection

    /// <summary>
    /// Same structure as the proxy-link diff, for VEcuSharedDataLinkCollection, with the key
    /// "EcuSharedDataLinkCollection".
    /// </summary>
    public class EcuSharedDataLinkCollectionDiff
        : OdxElementDiff
        , IDiffElement
    {
        public DiffList<OdxElementDiff> EcuSharedDataLink
        {
            get
            {
                IDiffElement lColl = null;

                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuSharedDataLinkCollection", out lColl);
                }

                return lColl as DiffList<OdxElementDiff>;
            }
            set
            {
                mProperties["EcuSharedDataLinkCollection"] = value as IDiffElement;
            }
        }


        public VEcuSharedDataLinkCollection Left { get { return mLeft as VEcuSharedDataLinkCollection; } set { mLeft = value; } }

        public VEcuSharedDataLinkCollection Right { get { return mRight as VEcuSharedDataLinkCollection; } set { mRight = value; } }


        public EcuSharedDataLinkCollectionDiff(VEcuSharedDataLinkCollection left, VEcuSharedDataLinkCollection right, DiffResult result)
          : base(left, right, result)
        {
            int tmpMax = 0;

            // Sizes the list the same way: the larger count if both sides exist, otherwise the
            // present side's count, otherwise 0.
            if (left != null)
            {
                if (right != null)
                {
                    tmpMax = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    tmpMax = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    tmpMax = right.Count();
                }
            }

            mProperties["EcuSharedDataLinkCollection"] = new DiffList<OdxElementDiff>(tmpMax);
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuSharedDataLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuSharedDataLinkCollection(Right);
            }
            else
            {
                visitor.VisitEcuSharedDataLinkCollection(Left);
            }
        }


        public EcuSharedDataLinkCollectionDiff(VEcuSharedDataLinkCollection left, VEcuSharedDataLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {

        }

        private EcuSharedDataLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {

        }
    }

    #endregion

    #region Ecu Variant Link Collection

    /// <summary>
    /// Same structure again, for VEcuVariantLinkCollection, with the key "EcuVariantLinkCollection"
    /// shared by the constructor and the EcuVariantLink property.
    /// </summary>
    public class EcuVariantLinkCollectionDiff
        : OdxElementDiff
        , IDiffElement
    {
        public DiffList<OdxElementDiff> EcuVariantLink
        {
            get
            {
                IDiffElement lColl = null;

                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuVariantLinkCollection", out lColl);
                }

                return lColl as DiffList<OdxElementDiff>;
            }
            set
            {
                mProperties["EcuVariantLinkCollection"] = value as IDiffElement;
            }
        }


        public VEcuVariantLinkCollection Left { get { return mLeft as VEcuVariantLinkCollection; } set { mLeft = value; } }

        public VEcuVariantLinkCollection Right { get { return mRight as VEcuVariantLinkCollection; } set { mRight = value; } }


        public EcuVariantLinkCollectionDiff(VEcuVariantLinkCollection left, VEcuVariantLinkCollection right, DiffResult result)
          : base(left, right, result)
        {
            int tmpMax = 0;

            // With left at 2 and right null, tmpMax becomes 2. With both sides present, Math.Max
            // picks the larger count.
            if (left != null)
            {
                if (right != null)
                {
                    tmpMax = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    tmpMax = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    tmpMax = right.Count();
                }
            }

            mProperties["EcuVariantLinkCollection"] = new DiffList<OdxElementDiff>(tmpMax);
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuVariantLinkCollection(this);
        }

        /// <summary>
        /// The element visitor gets a single collection, not the pair. Added maps to Right and
        /// everything else maps to Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuVariantLinkCollection(Right);
            }
            else
            {
                visitor.VisitEcuVariantLinkCollection(Left);
            }
        }


        public EcuVariantLinkCollectionDiff(VEcuVariantLinkCollection left, VEcuVariantLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {

        }

        /// <summary>
        /// Parameterless constructor chaining to the main one with null sides and an Unknown
        /// result.
        /// </summary>
        private EcuVariantLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {

        }
    }

    #endregion
}
