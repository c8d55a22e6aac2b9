/*
 * Models a default case: a qualified element that may hold a reference to a structure, stored as a
 * VStructureLink that is null when absent. HandleTag lets the VQualified base handle its tags
 * first, then accepts only the structure reference. Replacing the reference detaches the old ODX
 * link from its referencable target. Cloning copies the link with the new case as its parent.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDefaultCase : VQualified
    {
        #region Construction and Destruction

        public VDefaultCase(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// The structure link, if present, is cloned with the new case as parent and stored
        /// directly, so no OnChanged fires.
        /// </summary>
        public VDefaultCase(VDefaultCase iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            if (iRhs.HasStructureRef())
            {
                VStructureLink structureRef = iRhs.GetStructureRef().Clone(this);
                mStructureRef = structureRef;
            }
        }

        #endregion

        public VDefaultCase Clone(VOdxElement iParent)
        {
            return new VDefaultCase(this, iParent);
        }

        public VStructureLink GetStructureRef()
        {
            return mStructureRef;
        }

        /// <summary>
        /// If the old reference carries an ODX link with a referencable target, that link is
        /// removed from the target's References before the field is replaced. A null old reference,
        /// or another kind of link, skips this step. No edit-mode check is made, and the new link
        /// is stored as given.
        /// </summary>
        public void SetStructureRef(VStructureLink iStructureRef)
        {
            if (mStructureRef != null && mStructureRef.HasLink() && mStructureRef.GetLink().IsOdxlink())
            {
                VOdxlink odxlinkNew = mStructureRef.GetLink().GetAsOdxlink();
                if (mStructureRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referencableNew = mStructureRef.GetLink().GetAsOdxlink().GetReferencable();
                    referencableNew.References().Remove(odxlinkNew);
                }
            }
            mStructureRef = iStructureRef;
            OnChanged();
        }

        public bool HasStructureRef()
        {
            return mStructureRef != null;
        }

        #region VOdxElement MemberFunctions

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDefaultCase(this);
        }

        /// <summary>
        /// The base class gets first try. After that, only OT_StructureRef with a VStructureLink
        /// element is taken; anything else returns false.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum,
         VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_StructureRef:
                    VStructureLink structureRef = iElement as VStructureLink;
                    if (structureRef == null)
                    { return false; }
                    SetStructureRef(structureRef);
                    break;
                default:
                    return false;
            }
            return true;
        }

        #endregion

        protected VStructureLink mStructureRef;
    }
}
