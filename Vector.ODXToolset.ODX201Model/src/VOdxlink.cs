/*
 * Models an ODX link: an ID reference with an optional document reference, document type and
 * revision, bound at run time to a referencable target. Every instance adds itself to the root
 * element's link set on construction. A target is bound either by Resolve, which looks up the ID
 * reference in the root's ID-ref map, or by SetReferencable. SetReferencable also rewrites the ID
 * ref, docref and doctype from the target, following either the root's linking type or an explicit
 * link type. Binding deregisters the link from its old target and registers it with the new one,
 * and the target itself is not serialized.
 */
using System;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VOdxlink : VOdxElement, ILink
    {
        /// <summary>
        /// These are the link kinds SetReferencable accepts; endLinkType marks the end of the list,
        /// and any value other than the first two is handled as a local link.
        /// </summary>
        public enum VLinkType
        {
            LT_LayerBasedLink, // support for layer based refering
            LT_ContainerBasedLink, // support for container based refering
            LT_LocalLink, // support for local links

            endLinkType
        }

        public VOdxlink(VOdxElement iOdxElement) : base(iOdxElement)
        {
            mHasRevision = false;
            mHasDocref = false;
            mHasDoctype = false;
            // endDoctype stands for no doctype and is the value the linking code checks against.
            mDoctype = VDoctype.endDoctype;
            // Registration with the root's link set happens in every constructor, the copy
            // constructor included.
            iOdxElement.GetRootElement().OdxLinkSet().Add(this);
        }
        
        public VOdxlink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            mHasRevision = false;
            mHasDocref = false;
            mHasDoctype = false;
            mDoctype = VDoctype.endDoctype;
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            iOdxElement.GetRootElement().OdxLinkSet().Add(this);
        }
        
        // copy constructor
        public VOdxlink(VOdxlink iRhs, VOdxElement iParent) : base(iRhs, iParent) 
        {
            mIdRef = iRhs.GetIdRef();
            mHasDocref = iRhs.HasDocref();
            mDocref = iRhs.GetDocref();
            mHasDoctype = iRhs.HasDoctype();
            mDoctype = iRhs.GetDoctype();
            mHasRevision = iRhs.HasRevision();
            mRevision = iRhs.GetRevision();
            // The Referencable is not cloned, only its id and docref are copied, as well as (optional) its revision and doctype.
            iParent.GetRootElement().OdxLinkSet().Add(this);
        }

        public virtual VOdxlink Clone(VOdxElement iParent)
        {
            return new VOdxlink(this, iParent);
        }

        public ILink CloneLink(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public string GetRevision() { return mRevision; }

        public void SetRevision(string iRevision)
        {
            InnerSetRevision(iRevision);
            OnChanged();
        }

        /// <summary>
        /// Each Set marks its Has flag; the Inner variants skip OnChanged so that combined updates
        /// notify only once.
        /// </summary>
        private void InnerSetRevision(string iRevision)
        {
            mHasRevision = true;
            mRevision = iRevision;
        }
        
        public bool HasRevision() { return mHasRevision; }

        public VDoctype GetDoctype() { return mDoctype; }

        public void SetDoctype(VDoctype iDoctype)
        {
            InnerSetDoctype(iDoctype);
            OnChanged();
        }

        private void InnerSetDoctype(VDoctype iDoctype)
        {
            mHasDoctype = true;
            mDoctype = iDoctype;
        }
        
        public bool HasDoctype() { return mHasDoctype; }

        public void ResetDoctype()
        {
            InnerResetDoctype();
            OnChanged();
        }

        private void InnerResetDoctype()
        {
            // A reset restores endDoctype as well as the flag, since the linking code reads
            // mDoctype directly.
            mHasDoctype = false;
            mDoctype = VDoctype.endDoctype;
        }
        
        public string GetDocref() { return mDocref; }

        public void SetDocref(string iDocref)
        {
            InnerSetDocref(iDocref);
            OnChanged();
        }

        private void InnerSetDocref(string iDocref)
        {
            mHasDocref = true;
            mDocref = iDocref;
        }
        
        public bool HasDocref() { return mHasDocref; }

        public void ResetDocref()
        {
            InnerResetDocref();
            OnChanged();
        }

        private void InnerResetDocref()
        {
            mHasDocref = false;
            mDocref = null;
        }
        
        public string GetIdRef() { return mIdRef; }

        public void SetIdRef(string iIdRef)
        {
            InnerSetIdRef(iIdRef);
            OnChanged();
        }

        private void InnerSetIdRef(string iIdRef)
        {
            mIdRef = iIdRef;
        }
        
        public bool IsOdxlink() { return true; }

        public bool IsSnref() { return false; }
        
        // does not modify the file
        public bool HasReferencable()
        {
            return mReferencable != null;
        }

        public void SetReferencable(IReferencable iReferenced)
        {
            InnerSetReferencable(iReferenced);
            OnChanged();
        }

        private void InnerSetReferencable(IReferencable iReferenced)
        {
            // The old target, if any, drops this link before the new one registers it.
            if (mReferencable != null)
            {
                mReferencable.DeRegister(this);
            }
            mReferencable = iReferenced;
            mReferencable.Register(this);
            // Unlike the overload with a link type, this one always binds and then derives docref
            // and doctype from the root's linking type.
            UpdatePropertiesFromReferencable(iReferenced);
        }
        
        // returns false if linkType is not allowed
        public bool SetReferencable(IReferencable iReferenced, VLinkType linkType)
        {
            var result = InnerSetReferencable(iReferenced, linkType);
            OnChanged();
            return result;
        }

        /// <summary>
        /// Properties are computed first and the target is swapped only on success; on failure the
        /// old referencable stays registered.
        /// </summary>
        private bool InnerSetReferencable(IReferencable iReferenced, VLinkType linkType)
        {
            var success = InnerUpdatePropertiesFromReferencable(iReferenced, linkType);
            if (success)
            {
                if (mReferencable != null)
                {
                    mReferencable.DeRegister(this);
                }
                mReferencable = iReferenced;
                mReferencable.Register(this);
            }
            return success;
        }
        
        // does not modify the file
        public IReferencable GetReferencable()
        {
            return mReferencable;
        }

        public void ReferencableHasChanged()
        {
            // Called when the target changed: the ID ref and docref are refreshed, and in edit
            // mode the file is flagged as modified; OnChanged is not raised here.
            if (HasReferencable())
            {
                InnerUpdatePropertiesFromReferencable(GetReferencable());
                if (IsInEditMode)
                {
                    OdxFileInfo.IsModified = true;
                }
            }
        }

        public void UpdatePropertiesFromReferencable(IReferencable iReferencable)
        {
            InnerUpdatePropertiesFromReferencable(iReferencable);
            OnChanged();
        }

        private void InnerUpdatePropertiesFromReferencable(IReferencable iReferencable)
        {
            InnerSetIdRef(iReferencable.GetId());
            VOdxElement currentLayer = null;
            VOdxElement targetLayer = null;
            // && binds tighter than ||, so layer links are used when the root links by layer and a
            // doctype is set, or when linking is user defined and the doctype is already DO_Layer.
            // Example: user-defined linking with doctype DO_Flash skips this branch and takes the
            // container branch below.
            if ((GetRootElement().GetLinkingType() == VOdx.VLinkingType.LF_LayerBasedLinking) &&
                (mDoctype != VDoctype.endDoctype) ||
                (GetRootElement().GetLinkingType() == VOdx.VLinkingType.LF_UserDefinedLinking) &&
                (mDoctype == VDoctype.DO_Layer))
            {
                currentLayer = VOdxLinkUtil.GetLayer(this);
                targetLayer = VOdxLinkUtil.GetLayer(iReferencable.GetOdxElement());
                // If either element has no layer, docref and doctype keep their earlier values and
                // only the ID ref was updated.
                if ((currentLayer != null) && (targetLayer != null))
                {
                    SetLayerBasedLink(targetLayer);
                }
            }
            else if (
                (GetRootElement().GetLinkingType() == VOdx.VLinkingType.LF_ContainerBasedLinking)
                && (mDoctype != VDoctype.endDoctype) ||
                (GetRootElement().GetLinkingType() == VOdx.VLinkingType.LF_UserDefinedLinking) &&
                (mDoctype != VDoctype.DO_Layer) && (mDoctype != VDoctype.endDoctype))
            {
                // Container links need a doctype as well; with endDoctype, under any linking type,
                // neither branch runs and only the ID ref changes.
                currentLayer = VOdxLinkUtil.GetCategory(this);
                targetLayer = VOdxLinkUtil.GetCategory(iReferencable.GetOdxElement());
                if ((currentLayer != null) && (targetLayer != null))
                {
                    SetContainerBasedLink(targetLayer);
                }
            }
        }

        public bool UpdatePropertiesFromReferencable(IReferencable iReferencable, VLinkType linkType)
        {
            var result = InnerUpdatePropertiesFromReferencable(iReferencable, linkType);
            OnChanged();
            return result;
        }
        
        private bool InnerUpdatePropertiesFromReferencable(IReferencable iReferencable, VLinkType linkType)
        {
            VOdxElement currentLayer;
            // Container-based links always succeed; if the target has no category, only the ID ref
            // is set and docref and doctype keep their old values.
            if (linkType == VLinkType.LT_ContainerBasedLink)
            {
                currentLayer = VOdxLinkUtil.GetCategory(iReferencable.GetOdxElement());
                InnerSetIdRef(iReferencable.GetId());
                if (currentLayer != null)
                {
                    SetContainerBasedLink(currentLayer);
                }
                return true;
            }
            if (linkType == VLinkType.LT_LayerBasedLink)
            {
                var layer = VOdxLinkUtil.GetLayer(iReferencable.GetOdxElement());
                // The target's layer must be a diagnostic layer; otherwise nothing is changed and
                // false is returned.
                var diaglayer = layer as VDiagLayer;
                if (diaglayer != null)
                {
                    InnerSetIdRef(iReferencable.GetId());
                    SetLayerBasedLink(diaglayer);
                    return true;
                }
                return false;
            }
            else
            {
                VOdxElement sourceLayer = null;
                VOdxElement refLayer = null;

                // Local link, that is any other link type: source and target must share the same
                // non-null category, and then docref and doctype are cleared. Example: both in the
                // same container gives true, while a target in another container leaves the link
                // unchanged and returns false.
                sourceLayer = VOdxLinkUtil.GetCategory(this);
                refLayer = VOdxLinkUtil.GetCategory(iReferencable.GetOdxElement());

                if (sourceLayer == refLayer && refLayer != null && sourceLayer != null )
                {
                    InnerSetIdRef(iReferencable.GetId());
                    InnerResetDocref();
                    InnerResetDoctype();
                    return true;
                }
                return false;
            }
        }

        private void SetLayerBasedLink(VOdxElement containerTarget)
        {
            // The docref becomes the short name of the target layer and the doctype is always
            // DO_Layer.
            InnerSetDocref(VOdxLinkUtil.GetShortName(containerTarget));
            InnerSetDoctype(VDoctype.DO_Layer);
        }

        private void SetContainerBasedLink(VOdxElement containerTarget)
        {
            InnerSetDocref(VOdxLinkUtil.GetShortName(containerTarget));
            // Tags other than the five below keep the previous doctype, while the docref is still
            // replaced.
            switch (containerTarget.GetOdxTag())
            {
                case VOdxTagEnum.OT_ComparamSpec:
                    InnerSetDoctype(VDoctype.DO_ComparamSpec);
                    break;
                case VOdxTagEnum.OT_Flash:
                    InnerSetDoctype(VDoctype.DO_Flash);
                    break;
                case VOdxTagEnum.OT_MultipleEcuJobSpec:
                    InnerSetDoctype(VDoctype.DO_MultipleEcuJobSpec);
                    break;
                case VOdxTagEnum.OT_DiagLayerContainer:
                    InnerSetDoctype(VDoctype.DO_Container);
                    break;
                case VOdxTagEnum.OT_VehicleInfoSpec:
                    InnerSetDoctype(VDoctype.DO_VehicleInfoSpec);
                    break;
            }
        }

        public bool Resolve()
        {
            var idrefmap = GetRootElement().GetIdRefMap();
            // The lookup key is the ID ref together with docref and doctype, and this link is
            // passed along as context.
            var link = idrefmap.Find(mIdRef, mDocref, mDoctype, this);
            if (link != null)
            {
                // A found target is bound through the overload without a link type, which also
                // rewrites docref and doctype from the root's linking type.
                InnerSetReferencable(link);
                return true;
            }
            return false;
        }

        public bool IsSnpathref()
        {
            return false;
        }

        public VOdxlink GetAsOdxlink() { return this; }

        public VSnref GetAsSnref() { return null; }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitOdxlink(this);
        }


        private bool mHasRevision; // DE_Revision
        private bool mHasDocref;
        private bool mHasDoctype;
        private string mRevision; // DE_Revision
        private VDoctype mDoctype;
        private string mDocref;
        private string mIdRef;
        /// <summary>
        /// Not serialized: after deserialization the link stays unbound until Resolve or
        /// SetReferencable runs again.
        /// </summary>
        [NonSerialized]
        private IReferencable mReferencable = null;
    }
}
