/*
 * Compares two VPreConditionStateRef elements as an OdxlinkDiff, with three child diffs held in
 * the inherited mProperties dictionary: a string primitive diff under "Value", an
 * InParamIfLinkDiff under "InParamIfLink" and a StateDiff under "State". Typed properties read and
 * write these entries by key, Left and Right narrow the inherited sides, and the two Accept
 * overloads dispatch to VisitPreConditionStateRef.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class PreConditionStateRefDiff : OdxlinkDiff, IDiffElement
    {
        public PrimitiveTypeDiff<System.String> Value
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("Value", out child);
                }

                // The string type argument matters: a PrimitiveTypeDiff with another type argument
                // stored under "Value" reads back as null.
                return child as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["Value"] = value;
            }
        }
        public InParamIfLinkDiff InParamIfLink
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("InParamIfLink", out child);
                }

                // Null when no such child was stored or the stored one is not an
                // InParamIfLinkDiff.
                return child as InParamIfLinkDiff;
            }
            set
            {
                mProperties["InParamIfLink"] = value;
            }
        }
        public StateDiff State
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("State", out child);
                }

                return child as StateDiff;
            }
            set
            {
                mProperties["State"] = value;
            }
        }
        /// <summary>
        /// Because of new, this property hides the base Left only for callers typed as
        /// PreConditionStateRefDiff; both views share mLeft.
        /// </summary>
        public new VPreConditionStateRef Left
        {
            get{return mLeft as VPreConditionStateRef;}
            set{mLeft = value;}
        }
        public new VPreConditionStateRef Right
        {
            get{return mRight as VPreConditionStateRef;}
            set{mRight = value;}
        }
        public PreConditionStateRefDiff(VPreConditionStateRef left, VPreConditionStateRef right, DiffResult result) : base(left, right, result)
        {
        }
        public PreConditionStateRefDiff(VPreConditionStateRef left, VPreConditionStateRef right) :
            this(left, right, DiffResult.Unknown)
        {
        }	
        private PreConditionStateRefDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPreConditionStateRef(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result visits Right and all others visit Left; for example, a diff built
            // with Result Unknown hands Left to VisitPreConditionStateRef.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPreConditionStateRef(this.Right);
            }
            else
            {
                visitor.VisitPreConditionStateRef(this.Left);
            }
        }
    }
}
