/*
 * Records the comparison of two enabled-audience reference collections, keeping the additional
 * audience link diffs in its own list field instead of the inherited property map. It is the
 * enabled branch of a choice between enabled and disabled audience references, so its choice
 * methods always answer for that branch. The constructor sizes the list from the larger side. The
 * two Accept overloads dispatch either this diff or the model element of the side that exists.
 */
using System;
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    [Serializable]
    public class EnabledAudienceRefCollectionDiff 
        : OdxElementDiff
        , IEnabledAudienceRefsDisabledAudienceRefsChoiceDiff
    {
        #region Child Properties

        /// <summary>
        /// The constructor creates this list empty but with capacity; the setter replaces it
        /// outright and accepts any value, null included.
        /// </summary>
        private List<AdditionalAudienceLinkDiff> mAdditionalAudienceRefCollection;
        /// <summary>
        /// Gets or sets the additional audience reference diffs
        /// </summary>
        public List<AdditionalAudienceLinkDiff> AdditionalAudienceRef
        {
            get { return this.mAdditionalAudienceRefCollection; }
            set { this.mAdditionalAudienceRefCollection = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EnabledAudienceRefCollectionDiff"/> class.
        /// </summary>
        /// <param name="left">
        /// The left.
        /// </param>
        /// <param name="right">
        /// The right.
        /// </param>
        /// <param name="result">
        /// The diff result.
        /// </param>
        public EnabledAudienceRefCollectionDiff(VEnabledAudienceRefCollection left, VEnabledAudienceRefCollection right, DiffResult result)
           : base(left, right, result)
        {
            // Sizing works as in the sibling collection diffs: left 2 and right 6 gives 6, a
            // single non-null side gives its own count, and both null gives 0.
            int capacity = 0;

            if (left != null)
            {
                if (right != null)
                {
                    capacity = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    capacity = left.Count();
                }
            }
            else if (right != null)
            {
                capacity = right.Count();
            }

            this.mAdditionalAudienceRefCollection = new List<AdditionalAudienceLinkDiff>(capacity);
        }

        public EnabledAudienceRefCollectionDiff(VEnabledAudienceRefCollection left, VEnabledAudienceRefCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Produces an empty link list and an Unknown result.
        /// </summary>
        private EnabledAudienceRefCollectionDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        #endregion

        #region IEnabledAudienceRefsDisabledAudienceRefsChoiceDiff Members

        /// <summary>
        /// A caller holding the choice interface can test this and then call
        /// GetAsEnabledAudienceRefs, which returns this object, while GetAsDisabledAudienceRefs
        /// returns null.
        /// </summary>
        public Boolean IsEnabledAudienceRefs()
        {
            return true;
        }

        public Boolean IsDisabledAudienceRefs()
        {
            return false;
        }

        public EnabledAudienceRefCollectionDiff GetAsEnabledAudienceRefs()
        {
            return this;
        }

        public DisabledAudienceRefCollectionDiff GetAsDisabledAudienceRefs()
        {
            return null;
        }

        #endregion

        #region OdxElementDiff Members
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The diff visitor receives this object through its audience link collection method,
            // while the element visitor below is sent to the ref collection method.
            visitor.VisitEnabledAudienceLinkCollection(this);
        }


        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added means only the right side exists; the as casts hand the visitor null when the
            // stored side is not a VEnabledAudienceRefCollection.
            if(this.Result == DiffResult.Added)
            {
                visitor.VisitEnabledAudienceRefCollection(this.Right as VEnabledAudienceRefCollection);
            }
            else
            {
                visitor.VisitEnabledAudienceRefCollection(this.Left as VEnabledAudienceRefCollection);
            }
        }
        #endregion

    }
}
