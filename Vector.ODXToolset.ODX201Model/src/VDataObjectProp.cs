/*
 * Holds the parts of a data object property: computation method, coded type, physical type,
 * internal constraint and unit reference. Each part is an optional child that is null when absent.
 * Parsing reaches it through HandleTag, which passes each recognized child to the matching setter
 * after the base class has had first try. Most setters keep an edit-mode order: the outgoing child
 * is visited with an IdRefMapRemover, then OnChanged fires, then the incoming child goes to
 * InvokeIdRefMapAdderAndLinkResolver. The unit reference instead detaches its old ODX link from
 * the target's reference list. Cloning copies each present child with the new object as its
 * parent.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDataObjectProp : VDopBase
    {
        #region Construction and Destruction

        /// <summary>
        /// Builds an element with every child null until HandleTag or a setter fills it. The root
        /// element is taken from the given element, and the setters pass GetRootElement to
        /// IdRefMapRemover.
        /// </summary>
        public VDataObjectProp(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Copies each child present on iRhs, cloned with this new object as parent, and stores it
        /// straight into the field. No setter runs here, so there is no OnChanged and no edit-mode
        /// map update. Absent children stay null. The coded type is copied with CloneDiagCodedType
        /// rather than Clone.
        /// </summary>
        public VDataObjectProp(VDataObjectProp iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            if (iRhs.HasCompuMethod())
            {
                VCompuMethod compuMethod = iRhs.GetCompuMethod().Clone(this);
                mCompuMethod = compuMethod;
            }
            if (iRhs.HasDiagCodedType())
            {
                VDiagCodedType diagCodedType = iRhs.GetDiagCodedType().CloneDiagCodedType(this);
                mDiagCodedType = diagCodedType;
            }
            if (iRhs.HasPhysicalType())
            {
                VPhysicalType physicalType = iRhs.GetPhysicalType().Clone(this);
                mPhysicalType = physicalType;
            }
            if (iRhs.HasInternalConstr())
            {
                VInternalConstr internalConstr = iRhs.GetInternalConstr().Clone(this);
                mInternalConstr = internalConstr;
            }
            if (iRhs.HasUnitRef())
            {
                VUnitLink unitRef = iRhs.GetUnitRef().Clone(this);
                mUnitRef = unitRef;
            }
        }

        #endregion

        public VDataObjectProp Clone(VOdxElement iParent)
        {
            return new VDataObjectProp(this, iParent);
        }

        /// <summary>
        /// Code holding only a VDopBase can copy through this and still get a full VDataObjectProp
        /// with all its children.
        /// </summary>
        public override VDopBase CloneDopBase(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public VCompuMethod GetCompuMethod()
        {
            return mCompuMethod;
        }

        /// <summary>
        /// The old method is removed while this field still reaches it, and the new one is
        /// registered only after it is stored; both steps run only in edit mode. Passing null
        /// clears the child without registering anything. OnChanged fires in every case, even when
        /// the same object is set again.
        /// </summary>
        public void SetCompuMethod(VCompuMethod iCompuMethod)
        {
            if (mCompuMethod != null && IsInEditMode)
            {
                mCompuMethod.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCompuMethod = iCompuMethod;
            OnChanged();
            if (iCompuMethod != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iCompuMethod);
            }
        }

        public bool HasCompuMethod()
        {
            return mCompuMethod != null;
        }

        public VDiagCodedType GetDiagCodedType()
        {
            return mDiagCodedType;
        }

        /// <summary>
        /// Uses the same removal, OnChanged and registration order as SetCompuMethod, applied to
        /// the coded type.
        /// </summary>
        public void SetDiagCodedType(VDiagCodedType iDiagCodedType)
        {
            if (mDiagCodedType != null && IsInEditMode)
            {
                mDiagCodedType.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mDiagCodedType = iDiagCodedType;
            OnChanged();
            if (iDiagCodedType != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iDiagCodedType);
            }
        }

        public bool HasDiagCodedType()
        {
            return mDiagCodedType != null;
        }

        public VInternalConstr GetInternalConstr()
        {
            return mInternalConstr;
        }

        /// <summary>
        /// Uses the same edit-mode remove, OnChanged, register order as SetCompuMethod.
        /// </summary>
        public void SetInternalConstr(VInternalConstr iInternalConstr)
        {
            if (mInternalConstr != null && IsInEditMode)
            {
                mInternalConstr.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mInternalConstr = iInternalConstr;
            OnChanged();
            if (iInternalConstr != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iInternalConstr);
            }
        }

        public bool HasInternalConstr()
        {
            return mInternalConstr != null;
        }

        public VPhysicalType GetPhysicalType()
        {
            return mPhysicalType;
        }

        /// <summary>
        /// Uses the same edit-mode remove, OnChanged, register order as SetCompuMethod.
        /// </summary>
        public void SetPhysicalType(VPhysicalType iPhysicalType)
        {
            if (mPhysicalType != null && IsInEditMode)
            {
                mPhysicalType.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mPhysicalType = iPhysicalType;
            OnChanged();
            if (iPhysicalType != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iPhysicalType);
            }
        }

        public bool HasPhysicalType()
        {
            return mPhysicalType != null;
        }

        public VUnitLink GetUnitRef()
        {
            return mUnitRef;
        }

        /// <summary>
        /// This setter does not check edit mode and calls no IdRefMap visitor. When the old
        /// reference holds an ODX link that already has a referencable target, that link is taken
        /// out of the target's References list. Then the field is replaced. A link of another kind,
        /// or one with no target, is dropped without that step. The new reference is stored as
        /// given.
        /// </summary>
        public void SetUnitRef(VUnitLink iUnitRef)
        {
            if (mUnitRef != null && mUnitRef.HasLink() && mUnitRef.GetLink().IsOdxlink())
            {
                VOdxlink odxlinkNew = mUnitRef.GetLink().GetAsOdxlink();
                if (mUnitRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referencableNew = mUnitRef.GetLink().GetAsOdxlink().GetReferencable();
                    referencableNew.References().Remove(odxlinkNew);
                }
            }
            mUnitRef = iUnitRef;
            OnChanged();
        }

        public bool HasUnitRef()
        {
            return mUnitRef != null;
        }

        #region VOdxElement MemberFunctions

        public override void Accept(VDopBaseVisitor visitor)
        {
            visitor.VisitDataObjectProp(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDataObjectProp(this);
        }

        /// <summary>
        /// Returns true when the child was taken. The base class gets first try, so tags it accepts
        /// never reach this switch. A known tag whose element has the wrong type returns false
        /// rather than throwing, and so does any unlisted tag.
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
                case VOdxTagEnum.OT_CompuMethod:
                    {
                        VCompuMethod compuMethod = iElement as VCompuMethod;
                        if (compuMethod == null)
                        { return false; }
                        SetCompuMethod(compuMethod);
                    }
                    break;
                // All four length-type tags fill the same field, so a later one replaces an
                // earlier one through SetDiagCodedType.
                case VOdxTagEnum.OT_LeadingLengthInfoType:
                case VOdxTagEnum.OT_MinMaxLengthType:
                case VOdxTagEnum.OT_ParamLengthInfoType:
                case VOdxTagEnum.OT_StandardLengthType:
                    {
                        VDiagCodedType diagCodedType = iElement as VDiagCodedType;
                        if (diagCodedType == null)
                        { return false; }
                        SetDiagCodedType(diagCodedType);
                    }
                    break;
                case VOdxTagEnum.OT_PhysicalType:
                    {
                        VPhysicalType physicalType = iElement as VPhysicalType;
                        if (physicalType == null)
                        { return false; }
                        SetPhysicalType(physicalType);
                    }
                    break;
                case VOdxTagEnum.OT_InternalConstr:
                    {
                        VInternalConstr internalConstr = iElement as VInternalConstr;
                        if (internalConstr == null)
                        { return false; }
                        SetInternalConstr(internalConstr);
                    }
                    break;
                case VOdxTagEnum.OT_UnitRef:
                    {
                        VUnitLink unitRef = iElement as VUnitLink;
                        if (unitRef == null)
                        { return false; }
                        SetUnitRef(unitRef);
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Null in any of these fields means the child is absent; each Has method tests exactly
        /// that.
        /// </summary>
        protected VCompuMethod mCompuMethod;
        protected VDiagCodedType mDiagCodedType;
        protected VInternalConstr mInternalConstr;
        protected VPhysicalType mPhysicalType;
        protected VUnitLink mUnitRef;
    }
}
