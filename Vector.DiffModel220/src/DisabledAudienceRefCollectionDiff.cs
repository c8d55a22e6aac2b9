/*
 * Diffs two VDisabledAudienceRefCollection objects and serves as the disabled branch of an
 * enabled/disabled audience-ref choice. Unlike diffs that use the inherited property map, it keeps
 * its AdditionalAudienceLinkDiff children in a private list field, which the constructor creates
 * empty and sizes to the larger input collection. The four choice helpers let callers test and
 * cast through the interface without type checks. The two Accept overloads hand a visitor either
 * this diff or one of the compared collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff class of VDisabledAudienceRefCollection
    /// </summary>
    [Serializable]
    public class DisabledAudienceRefCollectionDiff : OdxElementDiff, IEnabledAudienceRefsDisabledAudienceRefsChoiceDiff
    {
        #region Child Accessors

        /// <summary>
        /// Child diffs live here instead of in the inherited property map, and the setter replaces
        /// the whole list, null included.
        /// </summary>
        private List<AdditionalAudienceLinkDiff> mAdditionalAudienceRefCollection;

        /// <summary>
        /// standard specified value _AdditionalAudienceRefCollection_ of Type ODXTYPE::_AdditionalAudienceLink_ inside a VDisabledAudienceRefCollection
        /// </summary>
        public List<AdditionalAudienceLinkDiff> AdditionalAudienceRef
        {
            set
            {
                mAdditionalAudienceRefCollection = value;
            }
            get
            {
                return mAdditionalAudienceRefCollection;
            }
        }

        #endregion

        /// <summary>
        /// constructor of _DisabledAudienceRefCollectionDiff_
        /// </summary>
        public DisabledAudienceRefCollectionDiff(VDisabledAudienceRefCollection left, VDisabledAudienceRefCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Example: left with 2 refs and right with 6 gives capacity 6. A null side contributes
            // nothing, and both null give 0.
            int iCapacity = 0;
            if (null != left)
            {
                if (null != right)
                {
                    iCapacity = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    iCapacity = left.Count();
                }
            }
            else if (null != right)
            {
                iCapacity = right.Count();
            }

            // The list always exists after construction, even when both inputs are null.
            mAdditionalAudienceRefCollection = new List<AdditionalAudienceLinkDiff>(iCapacity);

        }

        /// <summary>
        /// constructor of _DisabledAudienceRefCollectionDiff_
        /// </summary>
        public DisabledAudienceRefCollectionDiff(VDisabledAudienceRefCollection left, VDisabledAudienceRefCollection right)
            : this( left, right , DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor of _DisabledAudienceRefCollectionDiff_
        /// </summary>
        private DisabledAudienceRefCollectionDiff()
            : this((VDisabledAudienceRefCollection)null, (VDisabledAudienceRefCollection)null, DiffResult.Unknown)
        {
            /* no-op */
        }

        /// <summary>
        /// helper method - returns false
        /// </summary>
        public bool IsEnabledAudienceRefs()
        {
            // These are fixed answers of the choice interface: this type is always the disabled
            // branch, so the enabled test is false and the enabled cast returns null.
            return false;
        }

        /// <summary>
        /// helper method - returns true
        /// </summary>
        public bool IsDisabledAudienceRefs()
        {
            return true;
        }

        /// <summary>
        /// helper method - returns null
        /// </summary>
        public EnabledAudienceRefCollectionDiff GetAsEnabledAudienceRefs()
        {
            return null;
        }


        /// <summary>
        /// helper method - returns this
        /// </summary>
        public DisabledAudienceRefCollectionDiff GetAsDisabledAudienceRefs()
        {
            // Returning this lets callers move from the choice interface to the concrete type
            // without a cast.
            return this;
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The diff-model visitor method is named for link collections, while the element
            // visitor below uses the ref-collection name.
            visitor.VisitDisabledAudienceLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Left and Right here are the inherited members, so the as-cast yields null if the
            // stored object is not a VDisabledAudienceRefCollection. Every result other than
            // Added, Unknown included, visits the left side.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDisabledAudienceRefCollection(Right as VDisabledAudienceRefCollection);
                return;
            }

            //DiffResult.Removed || DiffResult.Unchanged || DiffResult.Changed
            visitor.VisitDisabledAudienceRefCollection(Left as VDisabledAudienceRefCollection);

        }

    }


}
