/*
 * Models one COMM-RELATION: an optional description, a diagnostic communication link, a link
 * choice typed IInParamIfLinkOutParamIfLinkChoice, a free relation type string and an optional
 * value type. The value type enum ends in UNDEFINED, which also serves as the unset value, and a
 * separate flag records whether a value was set explicitly. Cloning passes the three object
 * children through CloneChild after the base class has cloned its own.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// One COMM-RELATION.
    /// </summary>
    public class VCommRelation : VOdxElement
    {
        /// <summary>
        /// Value type of a COMM-RELATION; UNDEFINED means none is set.
        /// </summary>
        public enum VCommRelationValueType
        {
            CR_Current,
            CR_Stored,
            CR_Static,
            CR_Substituted,
            UNDEFINED
        }

        protected VDescription mDesc;
        protected VDiagCommLink mDiagCommLink;
        protected IInParamIfLinkOutParamIfLinkChoice mInParamIfLinkOutParamIfLinkChoice;
        protected string mRelationType;
        protected VCommRelationValueType mValueType;
        /// <summary>
        /// HasValueType reads this flag, not the enum. So SetValueType(UNDEFINED) makes
        /// HasValueType true even though the stored value equals the unset marker.
        /// </summary>
        protected bool mHasValueType;

        public VCommRelation(VOdxElement iParent)
            : base(iParent)
        {
            // Starts unset, with UNDEFINED and the flag false; this is the same state
            // ResetValueType restores.
            mValueType = VCommRelationValueType.UNDEFINED;
        }

        public VDescription GetDesc() { return mDesc; }
        public void SetDesc(VDescription iDesc) { mDesc = iDesc; }

        public VDiagCommLink GetDiagCommLink() { return mDiagCommLink; }
        public void SetDiagCommLink(VDiagCommLink iDiagCommLink) { mDiagCommLink = iDiagCommLink; }

        public IInParamIfLinkOutParamIfLinkChoice GetInParamIfLinkOutParamIfLinkChoice() { return mInParamIfLinkOutParamIfLinkChoice; }
        public void SetInParamIfLinkOutParamIfLinkChoice(IInParamIfLinkOutParamIfLinkChoice iInParamIfLinkOutParamIfLinkChoice) { mInParamIfLinkOutParamIfLinkChoice = iInParamIfLinkOutParamIfLinkChoice; }

        public string GetRelationType() { return mRelationType; }
        public void SetRelationType(string iRelationType) { mRelationType = iRelationType; }

        public VCommRelationValueType GetValueType() { return mValueType; }
        public void SetValueType(VCommRelationValueType iValueType) { mValueType = iValueType; mHasValueType = true; }
        public bool HasValueType() { return mHasValueType; }
        public void ResetValueType() { mHasValueType = false; mValueType = VCommRelationValueType.UNDEFINED; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCommRelation(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDesc = CloneChild(mDesc);
            mDiagCommLink = CloneChild(mDiagCommLink);
            mInParamIfLinkOutParamIfLinkChoice = CloneChild(mInParamIfLinkOutParamIfLinkChoice);
        }
    }
}
